// Stand-in for the host application's window, which is not available here: it loads the library's
// ComponentWrapper, nests the video stand-in in its view and carries out the control commands.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Vector.CANoe.Multimedia;

namespace Host
{
    public class MainWindow : Form
    {
        private readonly VideoStandIn mVideo = new VideoStandIn();
        private readonly Timer mPlayTimer = new Timer();
        private readonly MultimediaSettings mSettings = new MultimediaSettings(4);
        private readonly HostApplication mApplication;
        private readonly NativeConfigurator mConfigurator;

        public MainWindow(bool restricted)
        {
            Text = restricted ? "Host (restricted edition)" : "Host";
            ClientSize = new Size(640, 420);
            mApplication = new HostApplication(restricted, Report);
            mConfigurator = new NativeConfigurator(Report);
            Wrapper = new ComponentWrapper(mApplication);
            Wrapper.Control.Dock = DockStyle.Fill;
            Controls.Add(Wrapper.Control);
            Wrapper.MultimediaControlProxy = new ControlProxyStandIn(mVideo);
            Wrapper.AdviseNestedControl(mVideo);
            Wrapper.ControlCommandClicked += OnControlCommandClicked;
            Wrapper.UpdateUICommand += OnUpdateUICommand;

            var menu = new MenuStrip();
            menu.Items.Add("Screenshot", null, (sender, e) => Report(TakeScreenshot()));
            Controls.Add(menu);
            MainMenuStrip = menu;

            mPlayTimer.Interval = 1000 / VideoStandIn.FramesPerSecond;
            mPlayTimer.Tick += (sender, e) => mVideo.Frame = (mVideo.Frame + 1) % VideoStandIn.FrameCount;
            Report("Ready");
        }

        public ComponentWrapper Wrapper { get; }

        /// <summary>Takes a screenshot of the multimedia window and returns what became of it.</summary>
        public string TakeScreenshot()
        {
            if (!Wrapper.PreCaptureControl())
            {
                return "Screenshot refused";
            }
            Control control = Wrapper.Control;
            string file = Path.Combine(Path.GetTempPath(), "Screenshot.png");
            using (var bitmap = new Bitmap(control.Width, control.Height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // Copied from the screen: Mono's DrawToBitmap leaves out the child controls.
                graphics.CopyFromScreen(control.PointToScreen(Point.Empty), Point.Empty, control.Size);
                Wrapper.PostCaptureControl();
                bitmap.Save(file, ImageFormat.Png);
            }
            return "Screenshot saved as " + file;
        }

        private void Report(string text)
        {
            Wrapper.SetStatusText(text, text, mPlayTimer.Enabled);
        }

        private void OnControlCommandClicked(object sender, ControlCommandEventArgs e)
        {
            Report(Execute(e));
            Wrapper.UIUpdateRequired();
        }

        private string Execute(ControlCommandEventArgs e)
        {
            switch (e.Command)
            {
                case ControlCommand.MultimediaConfiguration:
                    using (var dialog = new MultimediaConfigurator(mApplication, mConfigurator, mSettings))
                    {
                        return "Configuration closed with " + dialog.ShowDialog(this) + ", " + mSettings.MultimediaWindows.Count + " window(s)";
                    }
                case ControlCommand.ShowTimeDisplay:
                    mVideo.ShowTime = !mVideo.ShowTime;
                    return mVideo.ShowTime ? "Time display on" : "Time display off";
                case ControlCommand.PlayVideo:
                    mPlayTimer.Enabled = !mPlayTimer.Enabled;
                    return mPlayTimer.Enabled ? "Playing" : "Stopped at frame " + (mVideo.Frame + 1);
                case ControlCommand.StartFrame:
                    return MoveTo(0);
                case ControlCommand.PreviousFrame:
                    return MoveTo(mVideo.Frame - 1);
                case ControlCommand.NextFrame:
                    return MoveTo(mVideo.Frame + 1);
                case ControlCommand.EndFrame:
                    return MoveTo(VideoStandIn.FrameCount - 1);
                case ControlCommand.FitVideoFrame:
                    mVideo.FitToWindow = true;
                    return "Video fitted to the window";
                case ControlCommand.AdaptVideoFrame:
                    mVideo.FitToWindow = false;
                    Size += VideoStandIn.NativeSize - mVideo.ClientSize;
                    return "Window adapted to the video";
                case ControlCommand.Offset:
                    Wrapper.MultimediaControlProxy.Offset = (int)e.Parameters;
                    return "Offset set to " + Wrapper.MultimediaControlProxy.Offset;
                case ControlCommand.ImportFile:
                    return ImportFile();
                default:
                    return "Unknown command " + e.Command;
            }
        }

        private string MoveTo(int frame)
        {
            mVideo.Frame = frame;
            return "Frame " + (mVideo.Frame + 1);
        }

        private void OnUpdateUICommand(object sender, UpdateCommandUIArgs e)
        {
            foreach (CommandUI commandUI in e.CommandUIs)
            {
                switch (commandUI.ControlCommand)
                {
                    case ControlCommand.ShowTimeDisplay:
                        commandUI.Checked = mVideo.ShowTime;
                        break;
                    case ControlCommand.PlayVideo:
                        commandUI.Checked = mPlayTimer.Enabled;
                        break;
                    case ControlCommand.StartFrame:
                    case ControlCommand.PreviousFrame:
                    case ControlCommand.NextFrame:
                    case ControlCommand.EndFrame:
                        commandUI.Enabled = !mPlayTimer.Enabled;
                        break;
                }
            }
        }

        /// <summary>Copies a picked video file into the temp folder while the progress dialog shows.</summary>
        private string ImportFile()
        {
            string source;
            using (var open = new OpenFileDialog())
            {
                if (open.ShowDialog(this) != DialogResult.OK)
                {
                    return "Import cancelled";
                }
                source = open.FileName;
            }
            string target = Path.Combine(Path.GetTempPath(), "Imported" + Path.GetExtension(source));
            using (var progress = new MultimediaBackgroundTaskProgressDialog())
            using (var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true })
            {
                worker.DoWork += (sender, e) =>
                {
                    e.Cancel = !CopyFile(worker, source, target);
                    if (e.Cancel)
                    {
                        File.Delete(target);
                    }
                };
                worker.ProgressChanged += (sender, e) => progress.SetProgress(e.ProgressPercentage);
                worker.RunWorkerCompleted += (sender, e) =>
                {
                    if (!progress.IsDisposed)
                    {
                        progress.DialogResult = DialogResult.OK;
                    }
                };
                worker.RunWorkerAsync();
                if (progress.ShowDialog(this) != DialogResult.OK)
                {
                    worker.CancelAsync();
                    return "Import aborted";
                }
            }
            return "Imported " + source + " as " + target;
        }

        private static bool CopyFile(BackgroundWorker worker, string source, string target)
        {
            using (FileStream input = File.OpenRead(source))
            using (FileStream output = File.Create(target))
            {
                var buffer = new byte[1 << 16];
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    if (worker.CancellationPending)
                    {
                        return false;
                    }
                    output.Write(buffer, 0, read);
                    worker.ReportProgress((int)(100 * input.Position / Math.Max(1, input.Length)));
                }
            }
            return true;
        }
    }
}
