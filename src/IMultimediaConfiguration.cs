namespace Vector.CANoe.Multimedia
{
    #region Using Directives

    using System;
    using System.Collections.Generic;

    using Vector.Common.Forms;

    #endregion

    /// <summary>Provides methods for configuration of multimedia.</summary>
    public interface IMultimediaConfiguration
    {
        /// <summary>Show configuration dialog preview.</summary>
        bool ShowCfgDialogPreview(bool activated, IntPtr handle);

        /// <summary>Sets video device for configuration dialog.</summary>
        void SetCfgDialogVideoDevice(InputVideoSource videoSource, int deviceID, string sourceFile, bool deviceChanged, ref bool configurableDevice, ref bool configurableStream);

        /// <summary>Sets audio device for configuration dialog.</summary>
        void SetCfgDialogAudioDevice(int deviceID, ref bool configurableDevice);

        /// <summary>Sets video compressor for configuration dialog.</summary>
        void SetCfgDialogVideoCompressor(int compressorID, ref bool configurableCompressor);

        /// <summary>Configures video device.</summary>
        void ConfigureVideoDevice(IntPtr handle, bool stream);

        /// <summary>Configures audio device.</summary>
        void ConfigureAudioDevice(IntPtr handle);

        /// <summary>Configures video codec.</summary>
        void ConfigureVideoCodec(IntPtr handle);

        /// <summary>Updates available devices.</summary>
        void UpdateAvailableDevices(IDictionary<int, string> videoDevices, IDictionary<int, string> audioDevices, IDictionary<int, string> compressors);

        /// <summary>Updates available logging blocks.</summary>
        void UpdateAvailableLoggingBlocks(IList<LoggingBlockData> loggingBlocks);

        /// <summary>Gets field code provider.</summary>
        /// <param name="windowName">Window name.</param>
        /// <param name="loggingBlockUUID">Logging block UUID.</param>
        INativeFieldCodeProvider GetFieldCodeProvider(string windowName, string loggingBlockUUID);
    }
}
