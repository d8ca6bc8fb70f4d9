/*
 * Holds the editable settings of one multimedia window, from video source and devices to recorder
 * output, trigger times and an optional logging-block link. It also keeps the native configuration
 * object given at construction. Dialog requests for previews, device and codec setup, device lists
 * and field codes are forwarded to that object, along with the window's own current source
 * settings where needed. Every forwarding method does nothing when the native object is null, and
 * GetFieldCodeProvider then returns null.
 */
using System;
using System.Collections.Generic;
using Vector.Common.Forms;

namespace Vector.CANoe.Multimedia
{
    public class MultimediaWindowConfig
    {
        private IMultimediaConfiguration mNativeConfiguration;

        public string WindowName { get; set; }

        public int WindowId { get; set; }

        public int Offset { get; set; }

        public InputVideoSource OnlineVideoSource { get; set; }

        public int SelectedVideoDevice { get; set; }

        public int SelectedAudioDevice { get; set; }

        public string OnlineSourceFile { get; set; }

        public string OnlineSourceName { get; set; }

        public bool RecorderActive { get; set; }

        public bool StartRecorderAtMeasurementStart { get; set; }

        public string DestinationFolder { get; set; }

        public string DestinationFileName { get; set; }

        public string RecorderFile
        {
            // Joins folder and file name directly with nothing added between them, so "D:\Video\"
            // and "clip.avi" give "D:\Video\clip.avi".
            get { return DestinationFolder + DestinationFileName; }
        }

        public int SelectedCompressor { get; set; }

        public uint PreTriggerTime { get; set; }

        public uint PostTriggerTime { get; set; }

        public bool RecordWithLoggingBlock { get; set; }

        public string LoggingBlockUUID { get; set; }

        /// <summary>
        /// Starts false; only code in this assembly can mark a window as deleted.
        /// </summary>
        public bool Deleted { get; internal set; }

        public MultimediaWindowConfig(IMultimediaConfiguration nativeConfig, string windowName, int windowId, int offset, InputVideoSource onlineVideoSource, int selectedVideoDevice,
            string onlineSourceFile, string videoDeviceName, int selectedAudioDevice, bool recorderActive, bool startRecorderAtMeasurementStart, string recorderFolder, string recorderFileName,
            uint preTriggerTime, uint postTriggerTime, int selectedCompressor, bool recordWithLoggingBlock, string loggingBlockUUID)
        {
            // May be null; every method below checks it before use.
            mNativeConfiguration = nativeConfig;
            Deleted = false;
            WindowName = windowName;
            WindowId = windowId;
            Offset = offset;
            OnlineVideoSource = onlineVideoSource;
            OnlineSourceFile = onlineSourceFile;
            SelectedVideoDevice = selectedVideoDevice;
            SelectedAudioDevice = selectedAudioDevice;
            // The videoDeviceName argument is stored as OnlineSourceName and may be replaced
            // below.
            OnlineSourceName = videoDeviceName;
            RecorderActive = recorderActive;
            DestinationFolder = recorderFolder;
            DestinationFileName = recorderFileName;
            SelectedCompressor = selectedCompressor;
            StartRecorderAtMeasurementStart = startRecorderAtMeasurementStart;
            PreTriggerTime = preTriggerTime;
            PostTriggerTime = postTriggerTime;
            RecordWithLoggingBlock = recordWithLoggingBlock;
            LoggingBlockUUID = loggingBlockUUID;

            // A missing name is filled from resources only for the no-video and video-file
            // sources; for any other source, a null or empty name stays as passed.
            if (String.IsNullOrEmpty(OnlineSourceName))
            {
                if (OnlineVideoSource == InputVideoSource.eNoVideoInput)
                {
                    OnlineSourceName = Resources.MultimediaResources.VideoSourceNoVideo;
                }
                else if (OnlineVideoSource == InputVideoSource.eVideoFile)
                {
                    OnlineSourceName = Resources.MultimediaResources.VideoSourceVideoFile;
                }
            }
        }

        internal void ShowPreview(bool activated, IntPtr handle)
        {
            // Turns the native preview on or off according to activated, drawing into the given
            // window handle.
            if (mNativeConfiguration != null)
            {
                mNativeConfiguration.ShowCfgDialogPreview(activated, handle);
            }
        }

        internal void ConfigureAudioDevice(IntPtr handle)
        {
            if (mNativeConfiguration != null)
            {
                mNativeConfiguration.ConfigureAudioDevice(handle);
            }
        }

        internal void ConfigureVideoDevice(IntPtr handle, bool stream)
        {
            if (mNativeConfiguration != null)
            {
                mNativeConfiguration.ConfigureVideoDevice(handle, stream);
            }
        }

        internal void ConfigureVideoCodec(IntPtr handle)
        {
            if (mNativeConfiguration != null)
            {
                mNativeConfiguration.ConfigureVideoCodec(handle);
            }
        }

        /// <summary>
        /// Sends the window's current source, device index and source file to the native side; with
        /// no native object, the two ref flags keep the caller's values.
        /// </summary>
        internal void SetCfgDialogVideoDevice(bool deviceChanged, ref bool configurableVideoDevice, ref bool configurableVideoStream)
        {
            if (mNativeConfiguration != null)
            {
                mNativeConfiguration.SetCfgDialogVideoDevice(OnlineVideoSource, SelectedVideoDevice, OnlineSourceFile, deviceChanged, ref configurableVideoDevice, ref configurableVideoStream);
            }
        }

        internal void SetCfgDialogAudioDevice(int deviceID, ref bool configurableAudioDevice)
        {
            if (mNativeConfiguration != null)
            {
                mNativeConfiguration.SetCfgDialogAudioDevice(deviceID, ref configurableAudioDevice);
            }
        }

        internal void SetCfgDialogVideoCompressor(int compressorID, ref bool configurableCodec)
        {
            if (mNativeConfiguration != null)
            {
                mNativeConfiguration.SetCfgDialogVideoCompressor(compressorID, ref configurableCodec);
            }
        }

        internal void UpdateAvailableDevices(IDictionary<int, string> videoDevices, IDictionary<int, string> audioDevices, IDictionary<int, string> compressors)
        {
            if (mNativeConfiguration != null)
            {
                mNativeConfiguration.UpdateAvailableDevices(videoDevices, audioDevices, compressors);
            }
        }

        internal void UpdateAvailableLoggingBlocks(IList<LoggingBlockData> loggingBlocks)
        {
            if (mNativeConfiguration != null)
            {
                mNativeConfiguration.UpdateAvailableLoggingBlocks(loggingBlocks);
            }
        }

        internal INativeFieldCodeProvider GetFieldCodeProvider()
        {
            if (mNativeConfiguration != null)
            {
                // The logging-block UUID is passed only when recording with a logging block;
                // otherwise an empty string takes its place, whatever LoggingBlockUUID holds.
                return mNativeConfiguration.GetFieldCodeProvider(WindowName, RecordWithLoggingBlock ? LoggingBlockUUID : "");
            }
            // Without a native configuration there is no provider, so callers must handle null.
            return null;
        }
    }
}
