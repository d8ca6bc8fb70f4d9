/*
 * Drives a MultimediaConfigurator dialog through its own controls and checks what it writes into
 * the shared mSettings. NativeConfigurator offers two cameras, one microphone and two compressors,
 * and appends what it would do to mReports. Each test builds the dialog with Create or Open and
 * finds controls by type and name with Ui.Find. After actions whose effects arrive through later
 * window messages or the idle event, it calls Idle. Assertions read both the visible controls and
 * the MultimediaWindowConfig objects, so a change that updates only one of them fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Host;
using Vector.CANoe.Multimedia;
using Vector.Common.Forms;
using Xunit;

/// <summary>The configuration dialog with the host stand-in's native side.</summary>
public class ConfiguratorTests : IDisposable
{
    /// <summary>The temp folder as the code writes folders, with a backslash (MONO_IOMAP maps it).</summary>
    private static readonly string Folder = Path.GetTempPath().TrimEnd('/') + "\\";
    /// <summary>
    /// The host and the native configurator both append here, in order. Tests compare the list with
    /// exact sequences, so any extra report makes them fail.
    /// </summary>
    private readonly List<string> mReports = new List<string>();
    /// <summary>
    /// Built with 2. The first test expects the Add button to turn off after two windows, and the
    /// others rely on that limit.
    /// </summary>
    private readonly MultimediaSettings mSettings = new MultimediaSettings(2);
    /// <summary>
    /// Create disposes the previous dialog before building a new one, so a test can reopen the
    /// dialog over the same mSettings. Dispose releases the last dialog after each test.
    /// </summary>
    private MultimediaConfigurator mDialog;

    public void Dispose()
    {
        mDialog.Dispose();
    }

    /// <summary>
    /// Searched for again on every access, so it always reflects the dialog's current control tree.
    /// </summary>
    private MultimediaListView List
    {
        get { return Ui.Find<MultimediaListView>(mDialog); }
    }

    /// <summary>
    /// Item texts in list order, made of window name and source, e.g. "Front - Camera 2".
    /// </summary>
    private string[] Entries
    {
        get { return List.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray(); }
    }

    /// <summary>
    /// The first control in the right panel. This is a WelcomePage while no window is selected,
    /// otherwise the settings page whose private error provider Error reads.
    /// </summary>
    private Control Page
    {
        get { return Ui.Find<SplitContainer>(mDialog).Panel2.Controls[0]; }
    }

    /// <summary>
    /// The list keeps removed windows: after a delete, Window(0) is still there with Deleted set,
    /// so indexes stay stable.
    /// </summary>
    private MultimediaWindowConfig Window(int index)
    {
        return mSettings.MultimediaWindows[index];
    }

    /// <summary>
    /// mSettings outlives each dialog, so a reopened dialog shows windows added before, as the
    /// restricted-edition test needs.
    /// </summary>
    private MultimediaConfigurator Create(bool restricted = false)
    {
        mDialog?.Dispose();
        return mDialog = new MultimediaConfigurator(new HostApplication(restricted, mReports.Add), new NativeConfigurator(mReports.Add), mSettings);
    }

    /// <summary>
    /// Each Add click is done without Idle in between. The tests that pass windows expect every
    /// click to add one window right away.
    /// </summary>
    private MultimediaConfigurator Open(bool restricted = false, int windows = 0)
    {
        Create(restricted).Show();
        Idle();
        for (int i = 0; i < windows; i++)
        {
            Tool("mTSBtAdd").PerformClick();
        }
        return mDialog;
    }

    /// <summary>
    /// Pumps pending messages, raises Application.Idle once, then pumps again so that work queued
    /// by idle handlers also runs before the test reads state.
    /// </summary>
    private static void Idle()
    {
        Ui.Pump();
        Application.RaiseIdle(EventArgs.Empty);
        Ui.Pump();
    }

    private ToolStripItem Tool(string name)
    {
        return Ui.Find<ToolStrip>(mDialog, "mToolStrip").Items[name];
    }

    /// <summary>
    /// Looks only inside the page shown now, so fields must be found again after the selection
    /// changes.
    /// </summary>
    private T Field<T>(string name) where T : Control
    {
        return Ui.Find<T>(Page, name);
    }

    /// <summary>
    /// Idle after selecting lets the dialog finish its response to the selection before the test
    /// reads the page.
    /// </summary>
    private void Select(int index)
    {
        List.Items[index].Selected = true;
        Idle();
    }

    /// <summary>The error mark that the settings page shows beside a field.</summary>
    private string Error(string name)
    {
        // ErrorProvider.GetError gives an empty string for a field without an error, which is what
        // the tests compare with "". GetValue needs Page to be a MultimediaSettingsPage.
        var marks = (ErrorProvider)typeof(MultimediaSettingsPage).GetField("mErrorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Page);
        return marks.GetError(Field<Control>(name));
    }

    private static string[] Items(ImageComboBoxEdit combo)
    {
        return Enumerable.Range(0, combo.Properties.Items.Count).Select(i => combo.Properties.Items[i].Description).ToArray();
    }

    /// <summary>
    /// Creates an empty file in the real temp folder but returns it in the backslash form of
    /// Folder. Since every file is empty, acceptance of a source file here depends on existence and
    /// extension, not content.
    /// </summary>
    private static string TempFile(string name)
    {
        File.WriteAllText(Path.Combine(Path.GetTempPath(), name), "");
        return Folder + name;
    }

    [Fact]
    public void WindowsAreAddedUpToTheMaximumAndRemovalShowsTheNeighbour()
    {
        Open();
        Assert.IsType<WelcomePage>(Page);

        // Even with the link clicked, two Add clicks leave exactly two windows and Add disabled,
        // so the maximum holds on every path.
        Ui.Click(Ui.Find<LinkLabel>(mDialog));
        Tool("mTSBtAdd").PerformClick();
        Tool("mTSBtAdd").PerformClick();
        Assert.Equal(new[] { "Video Window 1 - <No video>", "Video Window 2 - <No video>" }, Entries);
        Assert.False(Tool("mTSBtAdd").Enabled);

        Select(0);
        // Delete marks window 0 as Deleted, and the remaining neighbour becomes the selection and
        // fills the page.
        Ui.Keys(List, "key Delete");
        Idle();
        Assert.True(Window(0).Deleted);
        Assert.Equal(new[] { "Video Window 2 - <No video>" }, Entries);
        Assert.Equal("Video Window 2", Field<TextBox>("mTxtMultimediaWindowName").Text);

        // Removing the last window through the context menu empties the list and brings back the
        // welcome page.
        List.ContextMenuStrip.Items["mRemoveVideoWindowToolStripMenuItem"].PerformClick();
        Idle();
        Assert.Empty(Entries);
        Assert.IsType<WelcomePage>(Page);
    }

    [Fact]
    public void NewNamesTakeTheFirstNumberThatNoLiveWindowUses()
    {
        Open(windows: 2);
        Select(0);
        Tool("mTSBtRemove").PerformClick();
        // Number 1 is free again because its window is deleted. The new window gets that number
        // but is appended after the survivor.
        Tool("mTSBtAdd").PerformClick();

        Assert.Equal(new[] { "Video Window 2 - <No video>", "Video Window 1 - <No video>" }, Entries);
    }

    [Fact]
    public void SettingsPageWritesEachFieldAndHidesDevicesOfOtherWindows()
    {
        Open(windows: 2);
        Select(0);
        MultimediaWindowConfig window = Window(0);

        Field<TextBox>("mTxtMultimediaWindowName").Text = "Front";
        Field<SpinEditExtended>("mNumSyncOffset").Value = 40;
        // With window 2 holding no device yet, the video list is "<No video>", "Camera 1", "Camera
        // 2", "<Video file>". Index 2 is Camera 2, id 1. Audio index 1 is the Microphone, id 0.
        // Compressor index 2 is Compressor 2, id 1.
        Field<ImageComboBoxEdit>("mImageComboOnlineVideoSource").SelectedIndex = 2;
        Field<ImageComboBoxEdit>("mImageComboOnlineAudioSource").SelectedIndex = 1;
        Field<ImageComboBoxEdit>("mImageComboCompressor").SelectedIndex = 2;
        // The stream button reaches ConfigureVideoDevice with stream true, and the compressor
        // button reaches ConfigureVideoCodec, giving the two reports checked below.
        Field<Button>("mBtVideoStream").PerformClick();
        Field<Button>("mBtCompressorProperties").PerformClick();
        Field<CheckBox>("mCBRecorderActive").Checked = true;
        Field<SpinEditExtended>("mNumPreTriggerTime").Value = 5;
        Field<SpinEditExtended>("mNumPostTriggerTime").Value = 7;
        Field<CheckBox>("mCBStartRecordOnMeasurementStart").Checked = true;
        Field<PathEdit>("mPathEditRecordFile").Path = "Run.avi";
        Field<CheckBox>("mCBDisplayPreview").Checked = false;

        // Trigger times are stored as unsigned values, hence 5u and 7u.
        Assert.Equal(new object[] { "Front", 40, InputVideoSource.eVideoCamera, 1, "Camera 2", 0, 1, true, 5u, 7u, true, "Run.avi" },
            new object[] { window.WindowName, window.Offset, window.OnlineVideoSource, window.SelectedVideoDevice, window.OnlineSourceName,
                window.SelectedAudioDevice, window.SelectedCompressor, window.RecorderActive, window.PreTriggerTime, window.PostTriggerTime,
                window.StartRecorderAtMeasurementStart, window.DestinationFileName });
        Assert.Equal(new[] { "Would configure the stream of Camera 2", "Would configure Compressor 2" }, mReports);
        Assert.Equal("Front - Camera 2", Entries[0]);
        Assert.Null(Field<PictureBox>("mPreviewPictureBox").BackgroundImage);
        Assert.Equal("Run.avi", Field<Label>("mLblFilePathExample").Text);

        // The logging trigger inserts "_{LoggingFile}" before the extension. The example resolves
        // it with the first logging block's file, "Logging", and the pre-trigger time is turned
        // off.
        Field<RadioButton>("mRBLoggingTrigger").PerformClick();
        Assert.Equal("Run_{LoggingFile}.avi", Field<PathEdit>("mPathEditRecordFile").Path);
        Assert.True(window.RecordWithLoggingBlock);
        Assert.Equal("Run_Logging.avi", Field<Label>("mLblFilePathExample").Text);
        Assert.False(Field<SpinEditExtended>("mNumPreTriggerTime").Enabled);
        // Switching back removes only the field code, so "Run_.avi" keeps the underscore.
        Field<RadioButton>("mRBVideoTrigger").PerformClick();
        Assert.Equal("Run_.avi", Field<PathEdit>("mPathEditRecordFile").Path);
        Assert.False(window.RecordWithLoggingBlock);

        Select(1);
        // Window 2 is not offered Camera 2, which window 1 now uses. Its audio list has only "<No
        // audio>" because the single microphone is taken, so the combo is disabled.
        Assert.Equal(new[] { "<No video>", "Camera 1", "<Video file>" }, Items(Field<ImageComboBoxEdit>("mImageComboOnlineVideoSource")));
        Assert.Equal(new[] { "<No audio>" }, Items(Field<ImageComboBoxEdit>("mImageComboOnlineAudioSource")));
        Assert.False(Field<ImageComboBoxEdit>("mImageComboOnlineAudioSource").Enabled);
    }

    [Fact]
    public void OkAndSwitchAreRefusedOnAnEmptyNameAndOnARecorderFileThatAnotherWindowPlays()
    {
        Create();
        Button ok = Ui.Find<Button>(mDialog, "mBtnOk");
        var errors = new List<string>();

        // Ui.Run runs the steps while the dialog may show modal boxes. The returned strings are
        // compared below with two "Invalid page" texts: one from OK and one from switching
        // windows.
        List<string> boxes = Ui.Run(mDialog,
            () => Tool("mTSBtAdd").PerformClick(),
            () => Tool("mTSBtAdd").PerformClick(),
            () => List.Items[0].Selected = true,
            () => Field<TextBox>("mTxtMultimediaWindowName").Text = "",
            () => ok.PerformClick(),
            () => errors.Add(Error("mTxtMultimediaWindowName") + mDialog.Visible),
            () => Field<TextBox>("mTxtMultimediaWindowName").Text = "Front",
            () => Field<ImageComboBoxEdit>("mImageComboOnlineVideoSource").SelectedIndex = 3,
            () => Field<PathEdit>("mPathEditOnlineFile").Path = TempFile("Played.avi"),
            () => List.Items[1].Selected = true,
            () => Field<CheckBox>("mCBRecorderActive").Checked = true,
            () => Field<PathEdit>("mPathEditRecordFolder").Path = Folder,
            () => Field<PathEdit>("mPathEditRecordFile").Path = "Played.avi",
            () => List.Items[0].Selected = true,
            () => errors.Add(Error("mPathEditRecordFile") + Field<TextBox>("mTxtMultimediaWindowName").Text));

        Assert.Equal(new[] { "The name shouldn't be empty !True", "A recorder file can't be associated to a source.Video Window 2" }, errors);
        Assert.Equal(Enumerable.Repeat("Video configuration: Invalid page !", 2), boxes);
    }

    [Fact]
    public void RecorderFileNameIsCleanedAndEndsInAvi()
    {
        Open(windows: 1);
        Field<CheckBox>("mCBRecorderActive").Checked = true;
        PathEdit file = Field<PathEdit>("mPathEditRecordFile");

        // Leading and trailing slashes and spaces are dropped, a doubled separator becomes one
        // backslash, and ".avi" is added only to the stored name: "/sub//Run1/ " gives "sub\Run1"
        // and "sub\Run1.avi".
        file.Path = "/sub//Run1/ ";
        Assert.Equal("sub\\Run1", file.Path);
        Assert.Equal("sub\\Run1.avi", Window(0).DestinationFileName);

        // The extension check ignores case, and the name is kept as typed.
        file.Path = "Run2.AVI";
        Assert.Equal("Run2.AVI", Window(0).DestinationFileName);

        // A name with another extension is rejected, and the last valid name stays stored.
        file.Path = "Run3.mp4";
        Assert.Equal("Invalid recorder file !", Error("mPathEditRecordFile"));
        Assert.Equal("Run2.AVI", Window(0).DestinationFileName);
    }

    [Fact]
    public void DestinationFolderAndSourceFileAreKeptOnlyWhenUsable()
    {
        Open(windows: 1);
        PathEdit folder = Field<PathEdit>("mPathEditRecordFolder");
        string before = Window(0).DestinationFolder;
        // A folder that does not exist is refused, and the previous folder is kept.
        folder.Path = Folder + "missing";
        Assert.Equal("Invalid recorder folder !", Error("mPathEditRecordFolder"));
        Assert.Equal(before, Window(0).DestinationFolder);
        // A folder given without a trailing backslash is stored with one.
        folder.Path = Folder.TrimEnd('\\');
        Assert.Equal(Folder, Window(0).DestinationFolder);

        Field<ImageComboBoxEdit>("mImageComboOnlineVideoSource").SelectedIndex = 3;
        PathEdit source = Field<PathEdit>("mPathEditOnlineFile");
        // Both a missing .avi file and an existing non-.avi file clear OnlineSourceFile to ""
        // rather than keeping the last value.
        foreach (string unusable in new[] { Folder + "Missing.avi", TempFile("Notes.txt") })
        {
            source.Path = unusable;
            Assert.Equal("Source file doesn't exist or invalid", Error("mPathEditOnlineFile"));
            Assert.Equal("", Window(0).OnlineSourceFile);
        }
        source.Path = TempFile("Clip.AVI");
        Assert.Equal("", Error("mPathEditOnlineFile"));
        Assert.Equal(Folder + "Clip.AVI", Window(0).OnlineSourceFile);
    }

    [Fact]
    public void DiagnosticsRunsTheNativeDiagnosis()
    {
        Open();
        Tool("mTSBtDiagnostics").PerformClick();

        // Devices are listed as cameras, then audio devices, then compressors, each in key order.
        Assert.Equal(new[] { "Diagnosis: Camera 1, Camera 2, Microphone, Compressor 1, Compressor 2 found" }, mReports);
    }

    [Fact]
    public void RestrictedEditionNeitherAddsNorRemoves()
    {
        Open(restricted: true);
        Assert.False(Ui.Find<LinkLabel>(mDialog).Visible);
        Assert.False(Tool("mTSBtAdd").Enabled);
        // In the restricted edition the link is hidden, Add is disabled and the context-menu entry
        // adds nothing.
        List.ContextMenuStrip.Items["mCreateNewVideoWindowToolStripMenuItem"].PerformClick();
        Assert.Empty(Entries);

        // A window is added straight to mSettings and the dialog reopened, because the restricted
        // dialog cannot create one.
        mSettings.MultimediaWindows.Add(new NativeConfigurator(mReports.Add).CreateNewMultimediaWindow("Front"));
        Open(restricted: true);
        Assert.False(Tool("mTSBtRemove").Enabled);
        Ui.Keys(List, "key Delete");
        Idle();
        Assert.Equal(new[] { "Front - <No video>" }, Entries);
    }

    [Fact]
    public void DialogReopensWhereItWasAndBackOnScreen()
    {
        // Cancel closes the dialog. The next instance opens at the location the closed one had.
        Ui.Run(Create(), () => mDialog.Location = new Point(120, 80), () => Ui.Find<Button>(mDialog, "mBtnCancel").PerformClick());
        Assert.Equal(new Point(120, 80), Open().Location);

        // A saved position outside every screen is moved back into the primary working area on the
        // next open.
        mDialog.Location = new Point(-5000, -5000);
        mDialog.Close();
        Assert.True(Screen.PrimaryScreen.WorkingArea.Contains(Open().Location));
    }

    [Fact]
    public void ClickBesideTheItemsKeepsTheSelectionAndTheColumnFillsTheList()
    {
        Open(windows: 2);
        Select(0);
        // A click 10 pixels above the list's bottom edge hits no item and must not clear the
        // selection or change the page.
        Ui.Click(List, new Point(20, List.ClientSize.Height - 10));
        Idle();

        Assert.Equal(new[] { 0 }, List.SelectedIndices.Cast<int>());
        Assert.Equal("Video Window 1", Field<TextBox>("mTxtMultimediaWindowName").Text);
        // After the splitter moves, the single column is resized to the list's client width minus
        // 4.
        Ui.Find<SplitContainer>(mDialog).SplitterDistance += 60;
        Ui.Pump();
        Assert.Equal(List.ClientRectangle.Width - 4, List.Columns[0].Width);
    }
}
