/*
 * Holds the multimedia window configurations in a bindable list that starts empty, plus the
 * initial video directory, the selected window and a maximum window count fixed at construction.
 */
using System.ComponentModel;

namespace Vector.CANoe.Multimedia
{
    public class MultimediaSettings
    {
        public BindingList<MultimediaWindowConfig> MultimediaWindows { get; set; }

        public string InitialVideoDirectory { get; set; }

        public int SelectedWindow { get; set; }

        internal int MaxWindowsNumber { get; private set; }

        public MultimediaSettings(int maxWinNumber)
        {
            MultimediaWindows = new BindingList<MultimediaWindowConfig>();
            MaxWindowsNumber = maxWinNumber;
        }
    }
}
