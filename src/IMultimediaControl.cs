namespace Vector.CANoe.Multimedia
{
    /// <summary>Interface to multimedia control. The configuration control implements this interface.</summary>
    public interface IMultimediaControl
    {
        /// <summary>Gets or sets multimedia control proxy.</summary>
        IMultimediaControlProxy MultimediaControlProxy { get; set; }

        /// <summary>Event will be triggered when control command is fired.</summary>
        event ControlCommandClickedHandler ControlCommandClicked;

        /// <summary>Event will be triggered if command for update ui is fired.</summary>
        event UpdateUICommandHandler UpdateUICommand;

        /// <summary>Triggers ui update.</summary>
        void UIUpdateRequired();

        /// <summary>Sets status text.</summary>
        /// <param name="text">Text.</param>
        /// <param name="tooltip">Tooltip.</param>
        /// <param name="showInfoIcon">If true info icon will be shown.</param>
        void SetStatusText(string text, string tooltip, bool showInfoIcon);
    }
}
