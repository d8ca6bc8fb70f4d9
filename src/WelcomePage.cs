using System;
using System.Windows.Forms;

namespace Vector.CANoe.Multimedia
{
    /// <summary>
    /// Info dialog displayed when CANoe Multimedia block will be opened.
    /// </summary>
    public partial class WelcomePage : UserControl
    {
        #region Member

        #region Events
        /// <summary>
        /// The MultimediaWindowCreating event is fired when the CANoe Multimedia welcome
        /// dialog's link label is clicked.
        /// </summary>
        public event EventHandler<EventArgs> MultimediaWindowCreating;
        #endregion Events
        #endregion Member

        /// <summary>
        /// Constructor.
        /// </summary>
        public WelcomePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The event handler for the link label in the user control. Fires the MultimediaWindowCreating event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnLinkLabel1LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Nothing is raised without subscribers. The link's event arguments are passed on
            // unchanged as the EventArgs.
            if (MultimediaWindowCreating != null)
            {
                // CreateMultimediaWindow
                this.MultimediaWindowCreating(this, e);
            }
        }

        /// <summary>
        /// To restrict using of post-execution video share, the link label is hidden.
        /// </summary>
        internal void RestrictPex()
        {
            // disable the full PC share for PEX
            linkLabel1.Visible = false;
        }
    }
}
