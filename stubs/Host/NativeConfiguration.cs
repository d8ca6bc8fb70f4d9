// Stand-in for the host's native video configuration, which is not available here, with the devices
// of this machine replaced by two cameras, one audio device, two compressors and two logging blocks.
// What a real device would do is reported in the host window's status text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Vector.CANoe.Multimedia;
using Vector.Common.Forms;

namespace Host
{
    public class NativeConfigurator : IMultimediaConfigurator
    {
        private readonly Action<string> mReport;
        private int mLastWindowId;

        public NativeConfigurator(Action<string> report)
        {
            mReport = report;
        }

        public void PerformDirectXDiagnosis(IntPtr handle)
        {
            mReport("Diagnosis: " + string.Join(", ", NativeConfiguration.Cameras.Values.Concat(NativeConfiguration.AudioDevices.Values).Concat(NativeConfiguration.Compressors.Values)) + " found");
        }

        public MultimediaWindowConfig CreateNewMultimediaWindow(string name)
        {
            return new MultimediaWindowConfig(new NativeConfiguration(mReport), name, ++mLastWindowId, 0, InputVideoSource.eNoVideoInput, -1,
                "", null, -1, false, false, Path.GetTempPath(), "Video.avi", 0, 0, -1, false, "");
        }
    }

    public class NativeConfiguration : IMultimediaConfiguration
    {
        internal static readonly Dictionary<int, string> Cameras = new Dictionary<int, string> { { 0, "Camera 1" }, { 1, "Camera 2" } };
        internal static readonly Dictionary<int, string> AudioDevices = new Dictionary<int, string> { { 0, "Microphone" } };
        internal static readonly Dictionary<int, string> Compressors = new Dictionary<int, string> { { 0, "Compressor 1" }, { 1, "Compressor 2" } };
        private static readonly string[] LoggingBlockUUIDs = { "6f1c2a52-0001-4d7e-9a51-000000000001", "6f1c2a52-0002-4d7e-9a51-000000000002" };
        private static readonly string[] LoggingFiles = { "Logging", "Logging2" };
        private readonly Action<string> mReport;
        private InputVideoSource mSource;
        private int mVideoDevice = -1;
        private string mSourceFile;
        private int mAudioDevice = -1;
        private int mCompressor = -1;

        public NativeConfiguration(Action<string> report)
        {
            mReport = report;
        }

        /// <summary>Shows the chosen source in the preview window, or clears it.</summary>
        public bool ShowCfgDialogPreview(bool activated, IntPtr handle)
        {
            Control window = Control.FromHandle(handle);
            if (window == null)
            {
                return false;
            }
            Image old = window.BackgroundImage;
            window.BackgroundImage = null;
            if (old != null)
            {
                old.Dispose();
            }
            string source = SourceName();
            if (activated && source != null)
            {
                var preview = new Bitmap(Math.Max(1, window.ClientSize.Width), Math.Max(1, window.ClientSize.Height));
                using (Graphics graphics = Graphics.FromImage(preview))
                {
                    graphics.Clear(Color.DarkSlateGray);
                    TextRenderer.DrawText(graphics, source, window.Font, new Rectangle(Point.Empty, preview.Size), Color.White,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
                }
                window.BackgroundImage = preview;
            }
            return true;
        }

        public void SetCfgDialogVideoDevice(InputVideoSource videoSource, int deviceID, string sourceFile, bool deviceChanged, ref bool configurableDevice, ref bool configurableStream)
        {
            mSource = videoSource;
            mVideoDevice = deviceID;
            mSourceFile = sourceFile;
            configurableDevice = configurableStream = videoSource == InputVideoSource.eVideoCamera && Cameras.ContainsKey(deviceID);
        }

        public void SetCfgDialogAudioDevice(int deviceID, ref bool configurableDevice)
        {
            mAudioDevice = deviceID;
            configurableDevice = AudioDevices.ContainsKey(deviceID);
        }

        public void SetCfgDialogVideoCompressor(int compressorID, ref bool configurableCompressor)
        {
            mCompressor = compressorID;
            configurableCompressor = Compressors.ContainsKey(compressorID);
        }

        public void ConfigureVideoDevice(IntPtr handle, bool stream)
        {
            mReport("Would configure the " + (stream ? "stream" : "properties") + " of " + DeviceName(Cameras, mVideoDevice));
        }

        public void ConfigureAudioDevice(IntPtr handle)
        {
            mReport("Would configure " + DeviceName(AudioDevices, mAudioDevice));
        }

        public void ConfigureVideoCodec(IntPtr handle)
        {
            mReport("Would configure " + DeviceName(Compressors, mCompressor));
        }

        public void UpdateAvailableDevices(IDictionary<int, string> videoDevices, IDictionary<int, string> audioDevices, IDictionary<int, string> compressors)
        {
            Fill(videoDevices, Cameras);
            Fill(audioDevices, AudioDevices);
            Fill(compressors, Compressors);
        }

        public void UpdateAvailableLoggingBlocks(IList<LoggingBlockData> loggingBlocks)
        {
            loggingBlocks.Add(new LoggingBlockData("Logging", LoggingBlockUUIDs[0], false));
            loggingBlocks.Add(new LoggingBlockData("Logging 2 (disconnected)", LoggingBlockUUIDs[1], true));
        }

        public INativeFieldCodeProvider GetFieldCodeProvider(string windowName, string loggingBlockUUID)
        {
            int block = Array.IndexOf(LoggingBlockUUIDs, loggingBlockUUID);
            return new FieldCodeProvider(block < 0 ? null : LoggingFiles[block]);
        }

        private static void Fill(IDictionary<int, string> target, Dictionary<int, string> devices)
        {
            foreach (KeyValuePair<int, string> device in devices)
            {
                target[device.Key] = device.Value;
            }
        }

        private static string DeviceName(Dictionary<int, string> devices, int id)
        {
            string name;
            return devices.TryGetValue(id, out name) ? name : "no device";
        }

        private string SourceName()
        {
            switch (mSource)
            {
                case InputVideoSource.eVideoCamera:
                    return DeviceName(Cameras, mVideoDevice);
                case InputVideoSource.eVideoFile:
                    return string.IsNullOrEmpty(mSourceFile) ? null : Path.GetFileName(mSourceFile.Replace('\\', '/'));
                default:
                    return null;
            }
        }
    }

    /// <summary>Resolves {LoggingFile} to the logging file of the window's logging block.</summary>
    public class FieldCodeProvider : INativeFieldCodeProvider
    {
        private const string LoggingFile = "LoggingFile";
        private readonly string mLoggingFile;

        public FieldCodeProvider(string loggingFile)
        {
            mLoggingFile = loggingFile;
        }

        public FieldCodeValidationResults ValidateAndResolveFieldCodesInString(string value)
        {
            var results = new FieldCodeValidationResults();
            results.ResolvedString = Regex.Replace(value ?? "", @"\{(\w*)\}", match =>
            {
                if (match.Groups[1].Value == LoggingFile && mLoggingFile != null)
                {
                    return mLoggingFile;
                }
                results.ErrorString = match.Groups[1].Value == LoggingFile ? "No logging block is chosen for {LoggingFile}" : "Unknown field code " + match.Value;
                return match.Value;
            });
            return results;
        }
    }
}
