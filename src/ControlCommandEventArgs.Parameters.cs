namespace Vector.CANoe.Multimedia
{
    #region Using Directives

    using System;

    #endregion

    /// <summary>Event args for control command.</summary>
    public partial class ControlCommandEventArgs : EventArgs
    {
        #region Constructors

        /// <summary>Constructor.</summary>
        /// <param name="command">Command value.</param>
        /// <param name="parameters">Command parameters.</param>
        public ControlCommandEventArgs(ControlCommand command, object parameters)
        {
            // Parameters may be null; its type depends on the command.
            this.mControlCommand = command;
            this.Command = command;
            this.Parameters = parameters;
        }

        #endregion

        #region Properties

        /// <summary>Gets command value.</summary>
        public ControlCommand Command { get; }

        /// <summary>Gets command parameters.</summary>
        public object Parameters { get; }

        #endregion
    }
}
