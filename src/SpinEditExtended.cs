namespace Vector.CANoe.Multimedia
{
    #region Using Directives

    using System;

    using DevExpress.XtraEditors;

    #endregion

    /// <summary>Spin edit that tells typed values apart from spun or set ones.</summary>
    public class SpinEditExtended : SpinEdit
    {
        #region Events and Handlers

        /// <summary>Event will be triggered before a typed value is applied.</summary>
        public event EventHandler ValueChangingByKeyboard;

        /// <summary>Event will be triggered after a typed value is applied.</summary>
        public event EventHandler ValueChangedByKeyboard;

        #endregion

        #region Overrides

        /// <summary>Applies typed text between the two keyboard events, so that the ValueChanged
        /// it raises lies between them.</summary>
        /// <param name="text">Typed text.</param>
        protected override void ApplyTypedText(string text)
        {
            if (this.ValueChangingByKeyboard != null)
            {
                this.ValueChangingByKeyboard(this, EventArgs.Empty);
            }

            base.ApplyTypedText(text);

            if (this.ValueChangedByKeyboard != null)
            {
                this.ValueChangedByKeyboard(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
