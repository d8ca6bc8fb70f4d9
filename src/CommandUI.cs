/*
 * Carries the UI state of one ControlCommand, which handlers set through Checked and Enabled;
 * these start false and true, and only code in this assembly can create instances.
 */
namespace Vector.CANoe.Multimedia
{
    public class CommandUI
    {
        private ControlCommand mCommand;
        private bool mChecked;
        private bool mEnabled = true;

        internal CommandUI(ControlCommand cmd)
        {
            mCommand = cmd;
        }

        public ControlCommand ControlCommand
        {
            get { return mCommand; }
        }

        public bool Checked
        {
            get { return mChecked;  }
            set { mChecked = value; }
        }

        public bool Enabled
        {
            get { return mEnabled; }
            set { mEnabled = value; }
        }
    }
}
