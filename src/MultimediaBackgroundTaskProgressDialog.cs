/*
 * Progress dialog with a description label, a progress bar and an abort button that closes it with
 * DialogResult.Abort and is also the accept button for Enter. The window class gets no close
 * button, so the user cannot dismiss it from the title bar.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Vector.CANoe.Multimedia
{
    public class MultimediaBackgroundTaskProgressDialog : Form
    {
        // Do not close progress dialog by user
        private const int CP_NOCLOSE_BUTTON = 0x200;

        #region Member

        private IContainer components;
        private Button mAbortTasks;
        private Label mLabelDescription;
        private ProgressBar mProgress;
        #endregion
        
        #region Interface Methods

        public MultimediaBackgroundTaskProgressDialog()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Params = base.CreateParams;
                // OR-ing the flag into the class style keeps whatever styles the base form already
                // set.
                Params.ClassStyle |= CP_NOCLOSE_BUTTON;
                return Params;
            }
        }

        public void SetProgress(int progress)
        {
            // Out-of-range input is clamped rather than rejected: 150 becomes 100 and -5 becomes
            // 0.
            if (progress > 100)
            {
                progress = 100;
            }
            if (progress < 0)
            {
                progress = 0;
            }

            // Returns early when the clamped value equals the current one, leaving the bar
            // untouched.
            if (progress == mProgress.Value)
            {
                return;
            }

            mProgress.Value = progress;
        }

        #endregion

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultimediaBackgroundTaskProgressDialog));
            this.mAbortTasks = new System.Windows.Forms.Button();
            this.mLabelDescription = new System.Windows.Forms.Label();
            this.mProgress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // mAbortTasks
            // 
            this.mAbortTasks.DialogResult = System.Windows.Forms.DialogResult.Abort;
            resources.ApplyResources(this.mAbortTasks, "mAbortTasks");
            this.mAbortTasks.Name = "mAbortTasks";
            this.mAbortTasks.UseVisualStyleBackColor = true;
            // 
            // mLabelDescription
            // 
            resources.ApplyResources(this.mLabelDescription, "mLabelDescription");
            this.mLabelDescription.Name = "mLabelDescription";
            this.mLabelDescription.UseCompatibleTextRendering = true;
            // 
            // mProgress
            // 
            resources.ApplyResources(this.mProgress, "mProgress");
            this.mProgress.Name = "mProgress";
            // 
            // MultimediaBackgroundTaskProgressDialog
            // 
            this.AcceptButton = this.mAbortTasks;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mProgress);
            this.Controls.Add(this.mLabelDescription);
            this.Controls.Add(this.mAbortTasks);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultimediaBackgroundTaskProgressDialog";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
