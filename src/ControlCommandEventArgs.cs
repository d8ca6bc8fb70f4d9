using System;

namespace Vector.CANoe.Multimedia
{
    /// <summary>
    /// Carries the clicked control command, fixed at construction.
    /// </summary>
    public partial class ControlCommandEventArgs : EventArgs
    {
        private ControlCommand mItemID;

        internal ControlCommandEventArgs(ControlCommand itemID)
            : this(itemID, null)
        {
        }

        public ControlCommand ControlCommand
        {
            get
            {
                return mItemID;
            }
        }
    }
}
