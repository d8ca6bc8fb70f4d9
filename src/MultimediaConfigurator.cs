/*
 * A dialog lists the configured multimedia windows on the left and edits the selected one on the
 * right, where the right panel shows either a welcome page or a shared settings page. Selection
 * changes are not handled at once: the list view handler only records an IdleAction, and the
 * Application.Idle handler carries it out on the next idle pass. Before the dialog leaves the
 * settings page, CanCloseActivePage asks that page whether its content may be left; if not, an
 * error is shown and the previous item is reselected. Device, codec and logging block lists are
 * fetched once and copied into the settings page on each selection. The dialog bounds are kept in
 * a static field, so they carry over to later instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Vector.Common;
using Vector.Common.Forms;
using Vector.CANalyzer;
using System.Windows.Forms;
using Vector.Common.Utilities;
using Vector.CANoe.Multimedia.Resources;
using System.Linq;

namespace Vector.CANoe.Multimedia
{
    public class MultimediaConfigurator : DialogBaseForm
    {
        /// <summary>
        /// List entry tied to one window config; its text and tooltip are rebuilt from that config
        /// by UpdateDisplayName.
        /// </summary>
        internal class MultimediaListItem : ListViewItem
        {
            internal MultimediaWindowConfig MultimediaWindowConfig { private set; get; }

            internal MultimediaListItem(MultimediaWindowConfig multimediaWindow)
            {
                MultimediaWindowConfig = multimediaWindow;
                UpdateDisplayName();
            }

            /// <summary>
            /// For a window "Video1" with source "Cam" the text becomes "Video1 - Cam"; a null or
            /// empty source leaves just "Video1".
            /// </summary>
            internal void UpdateDisplayName()
            {
                var displayName = MultimediaWindowConfig.WindowName;

                var sourceName = MultimediaWindowConfig.OnlineSourceName;
                if (!string.IsNullOrEmpty(sourceName))
                {
                    displayName = displayName + " - " + sourceName;
                }

                Text = displayName;
                ToolTipText = displayName;
            }
        }

        /// <summary>
        /// Work to do on the next idle pass, set by event handlers and cleared by Application_Idle
        /// after each pass.
        /// </summary>
        private enum IdleAction
        {
            None,
            InvalidPageContent,
            SwitchToNewPage
        }

        internal const int cHelpID = 32233;

        private const string MMWConfiguratorName = "Configuration.IOHardwareVideo";

        /// <summary>
        /// Static, so it is shared by every instance; it stays empty until a dialog closes, then
        /// holds the bounds saved in OnFormClosing.
        /// </summary>
        private static Rectangle mDialogPosition = new Rectangle(0, 0, 0, 0);

        private IdleAction mIdleAction;

        private IApplication mApplication;

        private IMultimediaConfigurator mConfigurator;

        private MultimediaSettings mSettings;

        private MultimediaSettingsPage mMultimediaSettingsPage;

        /// <summary>
        /// True only while SelectActiveListViewItem changes the selection in code, so the selection
        /// handler does not schedule a page switch for it.
        /// </summary>
        private bool mUpdateLock;

        /// <summary>
        /// Caches filled once by GetAvailableVideoDevicesAndLoggingBlocks and copied into the
        /// settings page on each selection.
        /// </summary>
        private Dictionary<int, string> mVideoDevices = new Dictionary<int, string>();

        private Dictionary<int, string> mAudioDevices = new Dictionary<int, string>();

        private Dictionary<int, string> mCodecs = new Dictionary<int, string>();

        private List<LoggingBlockData> mLoggingBlocks = new List<LoggingBlockData>();

        /// <summary>
        /// Item whose config the settings page shows; null while the welcome page is shown, which
        /// also disables removing.
        /// </summary>
        private MultimediaListItem mActiveListViewItem;

        /// <summary>
        /// Set only once the device lists were fetched; it stays false while no windows exist, so a
        /// later list update tries again.
        /// </summary>
        private bool mDevicesRequested;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button mBtnHelp;
        private System.Windows.Forms.Button mBtnCancel;
        private System.Windows.Forms.Button mBtnOk;
        private System.Windows.Forms.SplitContainer mSplitContainer;
        private System.Windows.Forms.ToolStrip mToolStrip;
        private System.Windows.Forms.ToolStripButton mTSBtAdd;
        private System.Windows.Forms.ToolStripButton mTSBtRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton mTSBtDiagnostics;
        private DevComponents.DotNetBar.ExpandablePanel mPanelConfiguredMMWindows;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private MultimediaListView mMultimediaListView;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private WelcomePage mWelcomePage;
        private System.Windows.Forms.ContextMenuStrip mContextMenu;
        private System.Windows.Forms.ToolStripMenuItem mCreateNewVideoWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mRemoveVideoWindowToolStripMenuItem;

        public MultimediaConfigurator(IApplication app, IMultimediaConfigurator nativeConfigurator, MultimediaSettings settings)
        {
            DialogCommandName = MMWConfiguratorName;

            InitializeComponent();
            // Panel 2 can't get narrower than the welcome page. The form may grow by up to 400
            // pixels in width, but its height is fixed because the minimum and maximum heights are
            // equal.
            mSplitContainer.Panel2MinSize = mWelcomePage.MinimumSize.Width;
            this.MaximumSize = new Size(this.Width + 400, this.Height);
            this.MinimumSize = new Size(this.Width, this.Height);

            mApplication = app;
            mSettings = settings;
            mConfigurator = nativeConfigurator;
            mMultimediaSettingsPage = new MultimediaSettingsPage(mSettings);
            mMultimediaSettingsPage.Dock = DockStyle.Fill;
            mMultimediaSettingsPage.Application = mApplication;
            mMultimediaSettingsPage.WindowNameChanged += new EventHandler(mMultimediaSettingsPage_WindowNameChanged);
            mMultimediaSettingsPage.VideoSourceChanged += new EventHandler(mMultimediaSettingsPage_VideoSourceChanged);
            mIdleAction = IdleAction.None;
            // Removed again in Dispose; without that, the static Idle event would keep calling
            // into a disposed form.
            System.Windows.Forms.Application.Idle += new EventHandler(Application_Idle);

            // check if we have PEX and restrict the dialog it if we have
            RestrictPex();

            // taking the previous position
            // this only works if the dialog was opened at least once
            // if not (typically at first launch) the position stays undefined (0, 0);

            if (!mDialogPosition.IsEmpty)
            {
                // Manual start position is needed, or the saved bounds would be overridden by the
                // default placement.
                base.StartPosition = FormStartPosition.Manual;
                base.Bounds = mDialogPosition;
            }
            DialogPositionValidation.AdjustDialogPosition(this, false);
        }

        /// <summary>
        /// Without an application the dialog counts as not restricted.
        /// </summary>
        private bool IsPex()
        {
            if (mApplication != null && mApplication.IsCANoePex)
            {
                return true;
            }
            return false;
        }

        private void RestrictPex()
        {
            if (IsPex())
            {
                //restrict PEX
                mWelcomePage.RestrictPex();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // deregister the idle event handler
                System.Windows.Forms.Application.Idle -= new EventHandler(Application_Idle);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if ((mApplication == null) || (mSettings == null) || (mConfigurator == null))
            {
                Close();
            }
            // Fills the list and selects the window at mSettings.SelectedWindow, clamped to the
            // last visible item.
            UpdateMultiMediaWindowList(false);
        }

        private void OnAddToolStripMenuItemClick(object sender, EventArgs e)
        {
            AddMultimediaWindow();
        }

        private void OnRemoveToolStripMenuItemClick(object sender, EventArgs e)
        {
            RemoveMultimediaWindow();
        }

        /// <summary>
        /// Rechecked on every opening, so the items match the current window count and selection.
        /// </summary>
        private void mContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mCreateNewVideoWindowToolStripMenuItem.Enabled = IsNewMultimediaWindowAllowed();
            mRemoveVideoWindowToolStripMenuItem.Enabled = IsMultimediaWindowRemoveAllowed();
        }

        private void mTSBtDiagnostics_Click(object sender, EventArgs e)
        {
            mConfigurator.PerformDirectXDiagnosis(Handle);
        }

        private void mBtnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            ShowHelp();
        }

        /// <summary>
        /// The page switch is deferred to Application_Idle. An empty selection, such as the
        /// deselect step while moving between items, is ignored. If the active page refuses to
        /// close, the idle pass reports the error and restores the old selection.
        /// </summary>
        private void mMultimediaListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mUpdateLock)
            {
                return;
            }
            if (mMultimediaListView.SelectedIndices.Count < 1)
            {
                return;
            }

            if (CanCloseActivePage())
            {
                mIdleAction = IdleAction.SwitchToNewPage;
                return;
            }

            mIdleAction = IdleAction.InvalidPageContent;
        }

        private void mMultimediaListView_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete))
            {
                RemoveMultimediaWindow();
            }
        }

        /// <summary>
        /// InvalidPageContent reports the error and reselects the active item, so the list matches
        /// the page still shown. SwitchToNewPage loads the first selected item. With no pending
        /// action, the active item is reselected, which puts the selection back after a click that
        /// only cleared it.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            switch (mIdleAction)
            {
                case IdleAction.InvalidPageContent:
                    // Reset before the message box, whose own message loop raises Idle again.
                    mIdleAction = IdleAction.None;
                    MessageBox.Show(MultimediaResources.InvalidPage, MultimediaResources.VideoConfiguration, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    SelectActiveListViewItem();
                    break;
                case IdleAction.SwitchToNewPage:
                    if (mMultimediaListView.SelectedIndices.Count > 0)
                    {
                        SelectMultimediaWindow(mMultimediaListView.SelectedIndices[0]);
                    }
                    break;
                default:
                    SelectActiveListViewItem();
                    break;
            }
            // Resetting after every pass makes each recorded action run only once.
            mIdleAction = IdleAction.None;
        }

        /// <summary>
        /// Bounds are saved on every close. A close with OK is cancelled while the settings page
        /// refuses to close, and the error is shown on the next idle pass; a Cancel close always
        /// goes through.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            mDialogPosition = Bounds;
            if ((DialogResult == DialogResult.OK) && (!CanCloseActivePage()))
            {
                mIdleAction = IdleAction.InvalidPageContent;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Keeps the list text in step with the name edited on the settings page.
        /// </summary>
        private void mMultimediaSettingsPage_WindowNameChanged(object sender, EventArgs e)
        {
            if (mActiveListViewItem != null)
            {
                mActiveListViewItem.UpdateDisplayName();
            }
        }

        /// <summary>
        /// The display name includes the source name, so a source change also refreshes it.
        /// </summary>
        private void mMultimediaSettingsPage_VideoSourceChanged(object sender, EventArgs e)
        {
            if (mActiveListViewItem != null)
            {
                mActiveListViewItem.UpdateDisplayName();
            }
        }

        /// <summary>
        /// The window limit is checked first and then the active page. The native configurator
        /// creates the config from a unique name; a null result adds nothing. Otherwise the list is
        /// rebuilt with the new last item selected.
        /// </summary>
        private void AddMultimediaWindow()
        {
            if (!IsNewMultimediaWindowAllowed())
            {
                return;
            }

            if (CanCloseActivePage())
            {
                var multimediaWindowConfig = mConfigurator.CreateNewMultimediaWindow(CreateUniqueMultimediaWindowName());
                if (multimediaWindowConfig != null)
                {
                    mSettings.MultimediaWindows.Add(multimediaWindowConfig);
                    UpdateMultiMediaWindowList(true);
                }
            }
            else
            {
                mIdleAction = IdleAction.InvalidPageContent;
            }
        }

        /// <summary>
        /// The selected index is stored in mSettings.SelectedWindow before the page's Delete runs.
        /// The rebuild then selects that position again, clamped, so with three items and the last
        /// one removed, index 2 becomes 1.
        /// </summary>
        private void RemoveMultimediaWindow()
        {
            if (!IsMultimediaWindowRemoveAllowed())
            {
                return;
            }

            if (mMultimediaListView.SelectedIndices.Count > 0)
            {
                mSettings.SelectedWindow = mMultimediaListView.SelectedIndices[0];
            }

            mMultimediaSettingsPage.Delete();
            UpdateMultiMediaWindowList(false);

            // set the focus to the list view
            mMultimediaListView.Focus();
        }

        /// <summary>
        /// Configs flagged Deleted stay in mSettings.MultimediaWindows but are left out of the
        /// list. With three visible items and SelectedWindow 5, index 2 is chosen; with no items,
        /// both paths pass -1 and the welcome page is shown.
        /// </summary>
        private void UpdateMultiMediaWindowList(bool selectLast)
        {
            GetAvailableVideoDevicesAndLoggingBlocks();
            mMultimediaListView.Items.Clear();
            foreach (var mmWindow in mSettings.MultimediaWindows)
            {
                if (!mmWindow.Deleted)
                {
                    mMultimediaListView.Items.Add(new MultimediaListItem(mmWindow));
                }
            }

            if (selectLast)
            {
                SelectMultimediaWindow(mMultimediaListView.Items.Count - 1);
            }
            else
            {
                var index = Math.Min(mSettings.SelectedWindow, mMultimediaListView.Items.Count - 1);
                SelectMultimediaWindow(index);
            }

            mTSBtAdd.Enabled = IsNewMultimediaWindowAllowed();
            mTSBtRemove.Enabled = IsMultimediaWindowRemoveAllowed();
        }

        /// <summary>
        /// Panel 2 is expected to hold exactly one control, the one checked at Controls[0]. An
        /// index of -1 or past the end shows the welcome page and clears the active item. Otherwise
        /// the settings page gets its own copies of the cached lists, so changes it makes don't
        /// reach the caches.
        /// </summary>
        private void SelectMultimediaWindow(int index)
        {
            if ((index == -1)
                || (index >= mMultimediaListView.Items.Count))
            {
                if (!(mSplitContainer.Panel2.Controls[0] is WelcomePage))
                {
                    mSplitContainer.Panel2.Controls.Clear();
                    mSplitContainer.Panel2.Controls.Add(mWelcomePage);
                }
                mActiveListViewItem = null;
            }
            else
            {
                if (!(mSplitContainer.Panel2.Controls[0] is MultimediaSettingsPage))
                {
                    mSplitContainer.Panel2.Controls.Clear();
                    mSplitContainer.Panel2.Controls.Add(mMultimediaSettingsPage);
                }
                // Anything other than a MultimediaListItem leaves the active item and page content
                // unchanged.
                var item = mMultimediaListView.Items[index] as MultimediaListItem;
                if (item != null)
                {
                    mActiveListViewItem = item;
                    mMultimediaSettingsPage.VideoDevices = new Dictionary<int, string>(mVideoDevices);
                    mMultimediaSettingsPage.AudioDevices = new Dictionary<int, string>(mAudioDevices);
                    mMultimediaSettingsPage.Compressors = new Dictionary<int, string>(mCodecs);
                    mMultimediaSettingsPage.LoggingBlocks = new List<LoggingBlockData>(mLoggingBlocks);
                    mMultimediaSettingsPage.UpdateWindowSettings(mActiveListViewItem.MultimediaWindowConfig);
                    SelectActiveListViewItem();
                }
            }
        }

        private void ShowHelp()
        {
            mApplication.ShowHelp(cHelpID);
        }

        /// <summary>
        /// Only windows not flagged Deleted count against MaxWindowsNumber. For example, with a
        /// limit of 4 and 4 live windows, adding is refused. PEX mode always refuses.
        /// </summary>
        private bool IsNewMultimediaWindowAllowed()
        {
            if (IsPex())
            {
                return false;
            }

            var numWindows = 0;
            for (int i = 0; i < mSettings.MultimediaWindows.Count; ++i)
            {
                var mmWindow = mSettings.MultimediaWindows[i];
                if (!mmWindow.Deleted)
                {
                    numWindows++;
                }
            }
            return numWindows < mSettings.MaxWindowsNumber;
        }

        /// <summary>
        /// Removal needs a loaded window and is always refused in PEX mode.
        /// </summary>
        private bool IsMultimediaWindowRemoveAllowed()
        {
            if (IsPex())
            {
                return false;
            }

            return mActiveListViewItem != null;
        }

        /// <summary>
        /// Tries the default name followed by 1, 2, 3 and so on, and returns the first one no live
        /// window uses. With live windows ending in 1 and 3, the suffix 2 is picked. Names of
        /// deleted windows may be reused. The loop ends because only finitely many names are taken.
        /// </summary>
        private string CreateUniqueMultimediaWindowName()
        {
            var windowName = MultimediaResources.DefaultWindowName;
            var index = 1;
            var unique = false;
            while (!unique)
            {
                windowName = MultimediaResources.DefaultWindowName + index++;
                var used = false;
                foreach (var mmWindow in mSettings.MultimediaWindows)
                {
                    if (!mmWindow.Deleted)
                    {
                        if (windowName.CompareTo(mmWindow.WindowName) == 0)
                        {
                            used = true;
                            break;
                        }
                    }
                }
                unique = !used;
            }
            return windowName;
        }

        /// <summary>
        /// The lock stops this programmatic selection from being handled as a user selection.
        /// </summary>
        private void SelectActiveListViewItem()
        {
            if ((mActiveListViewItem != null)
            && (!mActiveListViewItem.Selected))
            {
                mUpdateLock = true;
                mActiveListViewItem.Selected = true;
                mUpdateLock = false;
            }
        }

        /// <summary>
        /// The welcome page has nothing to check, so it can always be left. Otherwise the settings
        /// page decides, and focus returns to the list view.
        /// </summary>
        private bool CanCloseActivePage()
        {
            if (mSplitContainer.Panel2.Controls[0] is WelcomePage)
            {
                return true;
            }

            var closing = mMultimediaSettingsPage.OnPageClosing();
            mMultimediaListView.Focus();
            return closing;
        }

        /// <summary>
        /// Fetched once through the first window config; with an empty window list nothing is
        /// fetched and the caches stay empty.
        /// </summary>
        private void GetAvailableVideoDevicesAndLoggingBlocks()
        {
            if (mDevicesRequested == false)
            {
                if (mSettings.MultimediaWindows.Count > 0)
                {
                    mSettings.MultimediaWindows[0].UpdateAvailableDevices(mVideoDevices, mAudioDevices, mCodecs);
                    mSettings.MultimediaWindows[0].UpdateAvailableLoggingBlocks(mLoggingBlocks);
                    mDevicesRequested = true;
                }
            }
        }

        /// <summary>
        /// The add toolbar button, the context menu item and the welcome page's
        /// MultimediaWindowCreating event all go to the same add handler. The OK and Cancel buttons
        /// set DialogResult, which OnFormClosing checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultimediaConfigurator));
            this.mSplitContainer = new System.Windows.Forms.SplitContainer();
            this.mPanelConfiguredMMWindows = new DevComponents.DotNetBar.ExpandablePanel();
            this.mMultimediaListView = new MultimediaListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.mContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mCreateNewVideoWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mRemoveVideoWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mWelcomePage = new WelcomePage();
            this.mBtnHelp = new System.Windows.Forms.Button();
            this.mBtnCancel = new System.Windows.Forms.Button();
            this.mBtnOk = new System.Windows.Forms.Button();
            this.mToolStrip = new System.Windows.Forms.ToolStrip();
            this.mTSBtAdd = new System.Windows.Forms.ToolStripButton();
            this.mTSBtRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mTSBtDiagnostics = new System.Windows.Forms.ToolStripButton();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.mSplitContainer)).BeginInit();
            this.mSplitContainer.Panel1.SuspendLayout();
            this.mSplitContainer.Panel2.SuspendLayout();
            this.mSplitContainer.SuspendLayout();
            this.mPanelConfiguredMMWindows.SuspendLayout();
            this.mContextMenu.SuspendLayout();
            this.mToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mSplitContainer
            // 
            resources.ApplyResources(this.mSplitContainer, "mSplitContainer");
            this.mSplitContainer.Name = "mSplitContainer";
            this.mSplitContainer.Panel1.Controls.Add(this.mPanelConfiguredMMWindows);
            this.mSplitContainer.Panel2.Controls.Add(this.mWelcomePage);
            // 
            // mPanelConfiguredMMWindows
            // 
            this.mPanelConfiguredMMWindows.CanvasColor = System.Drawing.SystemColors.Control;
            this.mPanelConfiguredMMWindows.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.mPanelConfiguredMMWindows.Controls.Add(this.mMultimediaListView);
            resources.ApplyResources(this.mPanelConfiguredMMWindows, "mPanelConfiguredMMWindows");
            this.mPanelConfiguredMMWindows.ExpandButtonVisible = false;
            this.mPanelConfiguredMMWindows.Name = "mPanelConfiguredMMWindows";
            this.mPanelConfiguredMMWindows.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.mPanelConfiguredMMWindows.Style.BackColor1.Color = System.Drawing.Color.White;
            this.mPanelConfiguredMMWindows.Style.BackColor2.Color = System.Drawing.Color.White;
            this.mPanelConfiguredMMWindows.Style.BorderColor.Color = System.Drawing.Color.Red;
            this.mPanelConfiguredMMWindows.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.mPanelConfiguredMMWindows.Style.GradientAngle = 90;
            this.mPanelConfiguredMMWindows.TitleHeight = 20;
            this.mPanelConfiguredMMWindows.TitleStyle.BackColor1.Color = System.Drawing.Color.White;
            this.mPanelConfiguredMMWindows.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(224, 224, 224);
            this.mPanelConfiguredMMWindows.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.mPanelConfiguredMMWindows.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(130, 135, 144);
            this.mPanelConfiguredMMWindows.TitleStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top;
            this.mPanelConfiguredMMWindows.TitleStyle.ForeColor.Color = System.Drawing.Color.Black;
            this.mPanelConfiguredMMWindows.TitleStyle.GradientAngle = 90;
            this.mPanelConfiguredMMWindows.TitleStyle.MarginLeft = 10;
            // 
            // mContextMenu
            // 
            this.mContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mCreateNewVideoWindowToolStripMenuItem,
            this.mRemoveVideoWindowToolStripMenuItem});
            this.mContextMenu.Name = "mContextMenu";
            resources.ApplyResources(this.mContextMenu, "mContextMenu");
            this.mContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.mContextMenu_Opening);
            // 
            // mCreateNewVideoWindowToolStripMenuItem
            // 
            this.mCreateNewVideoWindowToolStripMenuItem.Image = MultimediaResources.NewVideoWindow;
            this.mCreateNewVideoWindowToolStripMenuItem.Name = "mCreateNewVideoWindowToolStripMenuItem";
            resources.ApplyResources(this.mCreateNewVideoWindowToolStripMenuItem, "mCreateNewVideoWindowToolStripMenuItem");
            this.mCreateNewVideoWindowToolStripMenuItem.Click += new System.EventHandler(this.OnAddToolStripMenuItemClick);
            // 
            // mRemoveVideoWindowToolStripMenuItem
            // 
            this.mRemoveVideoWindowToolStripMenuItem.Image = MultimediaResources.DelVideoWindow;
            this.mRemoveVideoWindowToolStripMenuItem.Name = "mRemoveVideoWindowToolStripMenuItem";
            resources.ApplyResources(this.mRemoveVideoWindowToolStripMenuItem, "mRemoveVideoWindowToolStripMenuItem");
            this.mRemoveVideoWindowToolStripMenuItem.Click += new System.EventHandler(this.OnRemoveToolStripMenuItemClick);
            // 
            // mBtnHelp
            // 
            resources.ApplyResources(this.mBtnHelp, "mBtnHelp");
            this.mBtnHelp.Name = "mBtnHelp";
            this.mBtnHelp.UseVisualStyleBackColor = true;
            this.mBtnHelp.Click += new System.EventHandler(this.mBtnHelp_Click);
            // 
            // mBtnCancel
            // 
            resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
            this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mBtnCancel.Name = "mBtnCancel";
            this.mBtnCancel.UseVisualStyleBackColor = true;
            // 
            // mBtnOk
            // 
            resources.ApplyResources(this.mBtnOk, "mBtnOk");
            this.mBtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mBtnOk.Name = "mBtnOk";
            this.mBtnOk.UseVisualStyleBackColor = true;
            // 
            // mToolStrip
            // 
            this.mToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mTSBtAdd,
            this.mTSBtRemove,
            this.toolStripSeparator1,
            this.mTSBtDiagnostics});
            resources.ApplyResources(this.mToolStrip, "mToolStrip");
            this.mToolStrip.Name = "mToolStrip";
            // 
            // mTSBtAdd
            // 
            this.mTSBtAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mTSBtAdd.Image = MultimediaResources.NewVideoWindow;
            resources.ApplyResources(this.mTSBtAdd, "mTSBtAdd");
            this.mTSBtAdd.Name = "mTSBtAdd";
            this.mTSBtAdd.Click += new System.EventHandler(this.OnAddToolStripMenuItemClick);
            // 
            // mTSBtRemove
            // 
            this.mTSBtRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mTSBtRemove.Image = MultimediaResources.DelVideoWindow;
            resources.ApplyResources(this.mTSBtRemove, "mTSBtRemove");
            this.mTSBtRemove.Name = "mTSBtRemove";
            this.mTSBtRemove.Click += new System.EventHandler(this.OnRemoveToolStripMenuItemClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mTSBtDiagnostics
            // 
            this.mTSBtDiagnostics.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.mTSBtDiagnostics, "mTSBtDiagnostics");
            this.mTSBtDiagnostics.Name = "mTSBtDiagnostics";
            this.mTSBtDiagnostics.Click += new System.EventHandler(this.mTSBtDiagnostics_Click);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // mMultimediaListView
            // 
            this.mMultimediaListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.mMultimediaListView.ContextMenuStrip = this.mContextMenu;
            resources.ApplyResources(this.mMultimediaListView, "mMultimediaListView");
            this.mMultimediaListView.FullRowSelect = true;
            this.mMultimediaListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.mMultimediaListView.HideSelection = false;
            this.mMultimediaListView.MultiSelect = false;
            this.mMultimediaListView.Name = "mMultimediaListView";
            this.mMultimediaListView.Scrollable = false;
            this.mMultimediaListView.ShowGroups = false;
            this.mMultimediaListView.ShowItemToolTips = true;
            this.mMultimediaListView.UseCompatibleStateImageBehavior = false;
            this.mMultimediaListView.View = System.Windows.Forms.View.Details;
            this.mMultimediaListView.SelectedIndexChanged += new System.EventHandler(this.mMultimediaListView_SelectedIndexChanged);
            this.mMultimediaListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mMultimediaListView_KeyDown);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // mWelcomePage
            // 
            this.mWelcomePage.BackColor = System.Drawing.Color.White;
            this.mWelcomePage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.mWelcomePage, "mWelcomePage");
            this.mWelcomePage.Name = "mWelcomePage";
            this.mWelcomePage.MultimediaWindowCreating += new System.EventHandler<System.EventArgs>(this.OnAddToolStripMenuItemClick);
            // 
            // MultimediaConfigurator
            // 
            this.AcceptButton = this.mBtnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mBtnCancel;
            this.Controls.Add(this.mToolStrip);
            this.Controls.Add(this.mSplitContainer);
            this.Controls.Add(this.mBtnHelp);
            this.Controls.Add(this.mBtnCancel);
            this.Controls.Add(this.mBtnOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultimediaConfigurator";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.mSplitContainer.Panel1.ResumeLayout(false);
            this.mSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mSplitContainer)).EndInit();
            this.mSplitContainer.ResumeLayout(false);
            this.mPanelConfiguredMMWindows.ResumeLayout(false);
            this.mContextMenu.ResumeLayout(false);
            this.mToolStrip.ResumeLayout(false);
            this.mToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
