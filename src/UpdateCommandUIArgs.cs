/*
 * Turns an array of commands into one CommandUI each, in the same order, all starting unchecked
 * and enabled; handlers change these shared objects, and CommandUIs returns the list itself.
 */
using System;
using System.Collections.Generic;

namespace Vector.CANoe.Multimedia
{
    public class UpdateCommandUIArgs : EventArgs
    {
        private List<CommandUI> mCommandUIs;

        internal UpdateCommandUIArgs(ControlCommand[] commands)
        {
            mCommandUIs = new List<CommandUI>(commands.Length);
            foreach (ControlCommand cmd in commands)
            {
                mCommandUIs.Add(new CommandUI(cmd));
            }
        }

        public IList<CommandUI> CommandUIs
        {
            get
            {
                return mCommandUIs;
            }
        }
    }
}
