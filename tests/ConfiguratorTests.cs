using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Host;
using Vector.CANoe.Multimedia;
using Xunit;

/// <summary>The configuration dialog (J9 to J16) with the host stand-in's native side.</summary>
public class ConfiguratorTests : IDisposable
{
    private readonly List<string> mReports = new List<string>();
    private readonly MultimediaSettings mSettings = new MultimediaSettings(2);
    private MultimediaConfigurator mDialog;

    public void Dispose()
    {
        mDialog.Dispose();
    }

    private MultimediaListView List
    {
        get { return Ui.Find<MultimediaListView>(mDialog); }
    }

    private string[] Entries
    {
        get { return List.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray(); }
    }

    private Control Page
    {
        get { return Ui.Find<SplitContainer>(mDialog).Panel2.Controls[0]; }
    }

    private void Open(bool restricted = false)
    {
        mDialog = new MultimediaConfigurator(new HostApplication(restricted, mReports.Add), new NativeConfigurator(mReports.Add), mSettings);
        mDialog.Show();
        Idle();
    }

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

    [Fact]
    public void WindowsAreAddedUpToTheMaximumAndRemovalShowsTheNeighbour()
    {
        Open();
        Assert.IsType<WelcomePage>(Page);

        Ui.Click(Ui.Find<LinkLabel>(mDialog));
        Tool("mTSBtAdd").PerformClick();
        Tool("mTSBtAdd").PerformClick();
        Assert.Equal(new[] { "Video Window 1 - <No video>", "Video Window 2 - <No video>" }, Entries);
        Assert.False(Tool("mTSBtAdd").Enabled);

        List.Items[0].Selected = true;
        Idle();
        Ui.Keys(List, "key Delete");
        Idle();
        Assert.True(mSettings.MultimediaWindows[0].Deleted);
        Assert.Equal(new[] { "Video Window 2 - <No video>" }, Entries);
        Assert.Equal("Video Window 2", Ui.Find<TextBox>(Page, "mTxtMultimediaWindowName").Text);

        Tool("mTSBtRemove").PerformClick();
        Idle();
        Assert.Empty(Entries);
        Assert.IsType<WelcomePage>(Page);
    }
}
