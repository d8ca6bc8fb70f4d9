namespace Vector.CANoe.Multimedia
{
    #region Using Directives

    using System;

    using Vector.Common.Forms;

    #endregion

    /// <summary>Proxy between multimedia control and CANoe multimedia.</summary>
    public interface IMultimediaControlProxy
    {
        /// <summary>Triggered if configuration has been changed.</summary>
        event EventHandler MultimdiaControlConfigChanged;

        /// <summary>Gets name of control.</summary>
        string Name { get; }

        /// <summary>Gets or sets offset.</summary>
        int Offset { get; set; }

        /// <summary>Finishes initialization.</summary>
        void FinishActiveXControlInitialization();

        /// <summary>Updates active x control.</summary>
        void UpdateActiveXControl();
    }
}
