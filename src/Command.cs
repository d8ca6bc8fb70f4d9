/*
 * Wraps one ControlCommand, fixed at construction and exposed read-only through the ControlCommand
 * property.
 */
namespace Vector.CANoe.Multimedia
{
    public class Command
    {
        private ControlCommand mCommand;

        public Command(ControlCommand cmd)
        {
            mCommand = cmd;
        }

        public ControlCommand ControlCommand
        {
            get { return mCommand; }
        }
    }
}
