using System;

namespace Vector.CANoe.Multimedia
{
    /// <summary>
    /// Carries the clicked control command, fixed at construction.
    /// </summary>
    public class ControlCommandEventArgs : EventArgs
    {
        private ControlCommand mItemID;

        internal ControlCommandEventArgs(ControlCommand itemID)
        {
            mItemID = itemID;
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
