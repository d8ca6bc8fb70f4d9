namespace Vector.CANoe.Multimedia
{
    #region Using Directives

    using System;

    #endregion

    /// <summary>Event will be triggered on change of window or log file configuration.</summary>
    /// <param name="sender">Sender of event.</param>
    /// <param name="e">Event args.</param>
    public delegate void UpdateUICommandHandler(object sender, UpdateCommandUIArgs e);
}
