namespace Vector.CANoe.Multimedia
{
    /// <summary>This enum describes all supported commands of the control panel. They are used by
    /// the control panel to inform the
    /// multimedia window about the recently pushed button.</summary>
    public enum ControlCommand
    {
        /// <summary>Show the multimedia configuration.</summary>
        MultimediaConfiguration,

        /// <summary>Show or hide the DirectX time display.</summary>
        ShowTimeDisplay,

        /// <summary>Fit the video frame to the available window area.</summary>
        FitVideoFrame,

        /// <summary>Adapt the window area size to the video frame rectangle size.</summary>
        AdaptVideoFrame,

        /// <summary>Start playing the video file.</summary>
        PlayVideo,

        /// <summary>Load the previous frame of the video file.</summary>
        PreviousFrame,

        /// <summary>Load the next frame of the video file.</summary>
        NextFrame,

        /// <summary>Load the first frame of the video file.</summary>
        StartFrame,

        /// <summary>Load the last frame of the video file.</summary>
        EndFrame,

        /// <summary>Offset between the actual video position and the configured offset.</summary>
        Offset,

        /// <summary>Import a video file.</summary>
        ImportFile,

        /// <summary>Undefined command.</summary>
        Undefined
    }

    /// <summary>Event will be triggered when a control command is clicked.</summary>
    /// <param name="sender">Sender of event.</param>
    /// <param name="e">Event args.</param>
    public delegate void ControlCommandClickedHandler(object sender, ControlCommandEventArgs e);
}
