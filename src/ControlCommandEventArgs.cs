/*
 * Event arguments carrying the clicked ControlCommand; the one-argument constructor delegates to
 * the two-argument one, passing null as the second value.
 */
using System;

namespace Vector.CANoe.Multimedia
{
    public partial class ControlCommandEventArgs : EventArgs
    {
        private ControlCommand mControlCommand;

        internal ControlCommandEventArgs(ControlCommand controlCommand)
            : this(controlCommand, null)
        {
        }

        public ControlCommand ControlCommand
        {
            get
            {
                return mControlCommand;
            }
        }
    }
}
