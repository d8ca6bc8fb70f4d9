namespace Vector.CANoe.Multimedia
{
    /// <summary>
    /// This enum describes all supported input
    /// video sources of the multimedia control panel.
    /// </summary>
    public enum InputVideoSource
    {
        /// <summary>The input video control element has no configured input video stream.</summary>
        eNoVideoInput,

        /// <summary>The configured input video stream is a video file</summary>
        eVideoFile,

        /// <summary>The configured input video sequence is a sequence of images.</summary>
        eImageFolder,

        /// <summary>The configured input video source is a video camera.</summary>
        eVideoCamera
    }
}
