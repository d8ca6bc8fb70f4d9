/*
 * Tests that build a ComponentWrapper over a HostApplication, show its view on a form, and drive
 * it through real key strokes, clicks and direct calls. Each test then checks the events the
 * wrapper raised, the reports the host received, or the state of controls found by type in the
 * view. Parallel runs are turned off because the tests share one screen, one real mouse and
 * keyboard, and the message loop that Ui.Run drives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Host;
using Vector.CANoe.Multimedia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The multimedia window as the host joins it.</summary>
public class ViewTests
{
    /// <summary>
    /// Filled through the report callback given to HostApplication, such as help requests; mClicked
    /// gets the arguments of each ControlCommandClicked event in the order they were raised.
    /// </summary>
    private readonly List<string> mReports = new List<string>();
    private readonly List<ControlCommandEventArgs> mClicked = new List<ControlCommandEventArgs>();
    private readonly ComponentWrapper mWrapper;

    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts with a fresh wrapper and
    /// empty lists, with the click listener already attached.
    /// </summary>
    public ViewTests()
    {
        mWrapper = new ComponentWrapper(new HostApplication(false, mReports.Add));
        mWrapper.ControlCommandClicked += (sender, e) => mClicked.Add(e);
    }

    /// <summary>
    /// StatusStrip derives from ToolStrip, so without this filter First could return the status bar
    /// instead of the command panel.
    /// </summary>
    private ToolStrip Panel
    {
        get { return mWrapper.Control.Controls.OfType<ToolStrip>().First(strip => !(strip is StatusStrip)); }
    }

    [Fact]
    public void HostShowsTheViewWithItsPanelTheNestedVideoAndTheStatusBar()
    {
        using (var host = new MainWindow(false))
        {
            host.Show();
            Ui.Pump();
            Control view = host.Wrapper.Control;

            Assert.Contains(view, host.Controls.Cast<Control>());
            Assert.Equal(11, view.Controls.OfType<ToolStrip>().First(strip => !(strip is StatusStrip)).Items.Count);
            Assert.Equal(DockStyle.Fill, Ui.Find<VideoStandIn>(view).Dock);
            Assert.Equal("Ready", view.Controls.OfType<StatusStrip>().Single().Items[0].Text);
        }
    }

    [Fact]
    public void EachPanelButtonRaisesItsCommand()
    {
        using (Ui.Show(mWrapper.Control))
        {
            foreach (ToolStripButton button in Panel.Items.OfType<ToolStripButton>())
            {
                button.PerformClick();
            }

            // Every ControlCommand except Offset and Undefined, in enum order. Assert.Equal
            // compares sequences, so the panel's buttons must be laid out in the same order as the
            // enum.
            var expected = Enum.GetValues(typeof(ControlCommand)).Cast<ControlCommand>().Except(new[] { ControlCommand.Offset, ControlCommand.Undefined });
            Assert.Equal(expected, mClicked.Select(e => e.ControlCommand));
            Assert.Equal(expected, mClicked.Select(e => e.Command));
            Assert.All(mClicked, e => Assert.Null(e.Parameters));
        }
    }

    [Fact]
    public void OffsetReportsATypedValueOnceAndASpunValueAtOnce()
    {
        using (Form form = Ui.Host(mWrapper.Control))
        {
            var offset = Panel.Items.OfType<ToolStripNumericUpDownItem>().Single();
            var text = Ui.Find<TextBox>(offset.Control);
            var elsewhere = new Button();
            form.Controls.Add(elsewhere);

            // Worked trace, matching the final assertion: typing 12 reports nothing. The first
            // Return reports 12, and the second Return reports nothing because the value has not
            // changed. Typing 3 makes 123, which is reported when focus moves away. The Up key
            // spins to 124 and reports it at once. Setting Value from code adds no report.
            Ui.Run(form,
                () => Ui.Keys(text, "type 12"),
                () => Assert.Empty(mClicked),
                () => Ui.Keys(text, "key Return"),
                () => Ui.Keys(text, "key Return"),
                () => elsewhere.Focus(),
                () => Ui.Keys(text, "type 3"),
                () => elsewhere.Focus(),
                () => Ui.Keys(text, "key Up"),
                () => offset.Value = 7);

            // Parameters holds boxed ints, so the expected values are given as an object array.
            Assert.Equal(new object[] { 12, 123, 124 }, mClicked.Select(e => e.Parameters));
            Assert.All(mClicked, e => Assert.Equal(ControlCommand.Offset, e.Command));
        }
    }

    [Fact]
    public void UIUpdateShowsTheHostsStateAndTheProxysOffset()
    {
        using (var host = new MainWindow(false))
        {
            host.Show();
            Ui.Pump();
            var commandUIs = new List<CommandUI>();
            host.Wrapper.UpdateUICommand += (sender, e) => commandUIs.AddRange(e.CommandUIs);
            host.Wrapper.ControlCommandClicked += (sender, e) => mClicked.Add(e);
            // Set before the click so that the UI update the click triggers carries 42 into the
            // panel's offset box.
            host.Wrapper.MultimediaControlProxy.Offset = 42;
            ToolStrip panel = host.Wrapper.Control.Controls.OfType<ToolStrip>().First(strip => !(strip is StatusStrip));

            panel.Items.OfType<ToolStripButton>().Single(b => (ControlCommand)b.Tag == ControlCommand.PlayVideo).PerformClick();

            // The update carries one CommandUI per panel item, in panel order, with each command
            // equal to that item's Tag.
            Assert.Equal(panel.Items.Cast<ToolStripItem>().Select(item => item.Tag), commandUIs.Select(ui => (object)ui.ControlCommand));
            var buttons = panel.Items.OfType<ToolStripButton>().ToDictionary(b => (ControlCommand)b.Tag);
            Assert.True(buttons[ControlCommand.PlayVideo].Checked);
            Assert.False(buttons[ControlCommand.ShowTimeDisplay].Checked);
            Assert.False(buttons[ControlCommand.NextFrame].Enabled);
            Assert.True(buttons[ControlCommand.ImportFile].Enabled);
            Assert.Equal(42, panel.Items.OfType<ToolStripNumericUpDownItem>().Single().Value);
            Assert.Equal(ControlCommand.PlayVideo, Assert.Single(mClicked).Command);
        }
    }

    [Fact]
    public void StatusTextShowsTheInfoIconOnlyWhenAsked()
    {
        using (Ui.Show(mWrapper.Control))
        {
            var label = (ToolStripStatusLabel)mWrapper.Control.Controls.OfType<StatusStrip>().Single().Items[0];

            mWrapper.SetStatusText("Playing", "Frame 3", true);
            Assert.Equal(new[] { "Playing", "Frame 3" }, new[] { label.Text, label.ToolTipText });
            Assert.NotNull(label.Image);

            mWrapper.SetStatusText("Stopped", "", false);
            Assert.Equal("Stopped", label.Text);
            Assert.Null(label.Image);
        }
    }

    [Fact]
    public void WrapperSurvivesSerializationAndBuildsANewViewAfterDispose()
    {
        // A wrapper built with true as the first host argument is round-tripped through
        // BinaryFormatter. That value must come back as IsCANoePex.
        var formatter = new BinaryFormatter();
        var stream = new MemoryStream();
        formatter.Serialize(stream, new ComponentWrapper(new HostApplication(true, null)));
        stream.Position = 0;
        var copy = (ComponentWrapper)formatter.Deserialize(stream);

        // GetObjectData exposes what the copy would serialize, which is how its "Application"
        // entry is read back.
        var info = new SerializationInfo(typeof(ComponentWrapper), new FormatterConverter());
        copy.GetObjectData(info, new StreamingContext());
        Assert.True(((HostApplication)info.GetValue("Application", typeof(HostApplication))).IsCANoePex);
        Control view = copy.Control;
        Assert.IsType<MultimediaView>(view);
        // The view is built on first access and cached, so repeat reads return the same instance.
        Assert.Same(view, copy.Control);

        copy.Dispose();
        Assert.True(view.IsDisposed);
        // Dispose disposes the cached view and drops it, so the next read builds a new, live view.
        Assert.NotSame(view, copy.Control);
        Assert.False(copy.Control.IsDisposed);
    }

    [Fact]
    public void HelpOnTheViewAndInTheDialogAsksForTopic32233()
    {
        const string Help = "Help topic 32233 requested";
        using (Form form = Ui.Host(mWrapper.Control))
        {
            // F1 in the view's text box must yield exactly one help report before the form closes.
            Ui.Run(form, () => Ui.Keys(Ui.Find<TextBox>(mWrapper.Control), "key F1"), () => Assert.Equal(new[] { Help }, mReports));
        }
        var app = new HostApplication(false, mReports.Add);
        // The configurator's native part reports into the same list, so after the Help button and
        // F1 on the list view the list holds three identical entries.
        using (var dialog = new MultimediaConfigurator(app, new NativeConfigurator(mReports.Add), new MultimediaSettings(4)))
        {
            Ui.Run(dialog,
                () => Ui.Find<Button>(dialog, "mBtnHelp").PerformClick(),
                () => Ui.Keys(Ui.Find<MultimediaListView>(dialog), "key F1"),
                () => Assert.Equal(new[] { Help, Help, Help }, mReports));
        }
    }

    [Fact]
    public void ScreenshotUpdatesTheVideoFirstAndSavesAPng()
    {
        var video = new VideoStandIn();
        int paints = 0;
        video.Paint += (sender, e) => paints++;
        mWrapper.MultimediaControlProxy = new ControlProxyStandIn(video);
        using (Ui.Show(mWrapper.Control))
        {
            mWrapper.AdviseNestedControl(video);
            Ui.Pump();
            int before = paints;
            Assert.True(mWrapper.PreCaptureControl());
            Assert.True(paints > before);
            mWrapper.PostCaptureControl();
        }
        using (var host = new MainWindow(false))
        {
            host.Show();
            Ui.Pump();
            // Deleted first so that the file opened below can only be the one TakeScreenshot
            // wrote.
            string file = Path.Combine(Path.GetTempPath(), "Screenshot.png");
            File.Delete(file);
            Assert.Equal("Screenshot saved as " + file, host.TakeScreenshot());
            using (var png = System.Drawing.Image.FromFile(file))
            {
                // The saved image must have the pixel size of the view, not of the whole host
                // window.
                Assert.Equal(host.Wrapper.Control.Size, png.Size);
            }
        }
    }

    [Fact]
    public void ProgressDialogClampsItsProgressAndOnlyAbortEndsIt()
    {
        using (var dialog = new MultimediaBackgroundTaskProgressDialog())
        {
            dialog.Show();
            Ui.Pump();
            var bar = Ui.Find<ProgressBar>(dialog);
            // Values outside 0 to 100 are clamped: 130 gives 100, -5 gives 0, and 40 stays 40.
            dialog.SetProgress(130);
            Assert.Equal(100, bar.Value);
            dialog.SetProgress(-5);
            Assert.Equal(0, bar.Value);
            dialog.SetProgress(40);
            Assert.Equal(40, bar.Value);

            Ui.Find<Button>(dialog).PerformClick();
            Assert.Equal(DialogResult.Abort, dialog.DialogResult);
            // CreateParams is protected, so it is read by reflection. The check confirms the 0x200
            // bit is set in the dialog's window class style.
            var frame = (CreateParams)typeof(Form).GetProperty("CreateParams", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            Assert.Equal(0x200, frame.ClassStyle & 0x200);
        }
    }
}
