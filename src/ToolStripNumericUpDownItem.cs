namespace Vector.CANoe.Multimedia
{
    #region Using Directives

    using System;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    using DevExpress.XtraEditors.Controls;

    #endregion

    /// <summary>Implements a NumericUpDown for toolstrip.</summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    public class ToolStripNumericUpDownItem : ToolStripControlHost
    {
        #region Fields

        /// <summary>Extended spin edit.</summary>
        private SpinEditExtended mSpinEdit;

        /// <summary>True if value is changed by keyboard.</summary>
        private bool mValueChangingByKeyboard;

        /// <summary>True if value is changed by keyboard on enter or focus lost.</summary>
        private bool mValueChangedByKeyboard;

        /// <summary>True if value is changed by set value.</summary>
        private bool mValueChangingBySet;

        #endregion

        #region Constructors and Destructor

        /// <summary>Constructor.</summary>
        public ToolStripNumericUpDownItem()
            : base(new SpinEditExtended())
        {
            // The base constructor creates the spin edit, so the field is taken back from Control;
            // both refer to the same instance.
            this.mSpinEdit = (SpinEditExtended)this.Control;
            this.mSpinEdit.BorderStyle = BorderStyles.UltraFlat;
            this.mSpinEdit.Properties.ButtonsStyle = BorderStyles.UltraFlat;

            // Three value events are combined here: ValueChanged alone would fire on every
            // keystroke, so keyboard edits are flagged and only reported on Enter or focus loss.
            this.mSpinEdit.ValueChanged += this.mSpinEdit_ValueChanged;
            this.mSpinEdit.ValueChangingByKeyboard += this.mSpinEdit_ValueChangingByKeyboard;
            this.mSpinEdit.ValueChangedByKeyboard += this.mSpinEdit_ValueChangedByKeyboard;

            this.mSpinEdit.KeyDown += this.mSpinEdit_KeyDown;
            this.mSpinEdit.LostFocus += this.mSpinEdit_LostFocus;
        }

        /// <summary>Dispose.</summary>
        /// <param name="disposing">Is disposing.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribe every handler added in the constructor; keep this list in step with
                // it.
                this.mSpinEdit.ValueChanged -= this.mSpinEdit_ValueChanged;
                this.mSpinEdit.ValueChangingByKeyboard -= this.mSpinEdit_ValueChangingByKeyboard;
                this.mSpinEdit.ValueChangedByKeyboard -= this.mSpinEdit_ValueChangedByKeyboard;

                this.mSpinEdit.KeyDown -= this.mSpinEdit_KeyDown;
                this.mSpinEdit.LostFocus -= this.mSpinEdit_LostFocus;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Event Handling

        /// <summary>Handle value changing by keyboard.</summary>
        /// <param name="sender">Sender of event.</param>
        /// <param name="e">Event args.</param>
        private void mSpinEdit_ValueChangingByKeyboard(object sender, System.EventArgs e)
        {
            // Set before the spin edit applies a typed value, so the ValueChanged that follows is
            // held back instead of raised.
            this.mValueChangingByKeyboard = true;
        }

        /// <summary>Handle value changed by keyboard.</summary>
        /// <param name="sender">Sender of event.</param>
        /// <param name="e">Event args.</param>
        private void mSpinEdit_ValueChangedByKeyboard(object sender, System.EventArgs e)
        {
            // Clearing this lets later arrow-button changes raise ValueChanged again right away.
            this.mValueChangingByKeyboard = false;
        }

        /// <summary>Handles changing by keyboard.</summary>
        /// <param name="sender">Sender of event.</param>
        /// <param name="e">Event args.</param>
        private void mSpinEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Only handle if value has been changed
            if (!this.mValueChangedByKeyboard)
            {
                // Without a pending keyboard edit, Enter raises nothing.
                return;
            }

            // If enter key is pressed raise the value changed event
            if ((e.KeyData == Keys.Enter) || (e.KeyData == Keys.Return))
            {
                this.RaiseValueChanged();
            }
        }

        /// <summary>Triggers value changed if focus has been lost.</summary>
        /// <param name="sender">Sender of event.</param>
        /// <param name="e">Event args.</param>
        private void mSpinEdit_LostFocus(object sender, System.EventArgs e)
        {
            // Only handle if value has been changed
            if (!this.mValueChangedByKeyboard)
            {
                // Focus loss with no pending keyboard edit raises nothing, so tabbing through does
                // not report a change.
                return;
            }

            // Raise value changed when lost focus
            this.RaiseValueChanged();
        }

        /// <summary>Handles value changed.</summary>
        /// <param name="sender">Sender of event.</param>
        /// <param name="e">Event args.</param>
        private void mSpinEdit_ValueChanged(object sender, System.EventArgs e)
        {
            // Only handle if not changed by internal value set
            if (this.mValueChangingBySet)
            {
                // Changes made through the Value setter are never reported, so code that sets
                // Value is not called back by its own change.
                return;
            }

            // If value is changed by keyboard -> mark as keyboard changed
            if (this.mValueChangingByKeyboard)
            {
                // Keyboard edits are only marked pending here; KeyDown (Enter) or LostFocus raises
                // the event later.
                this.mValueChangedByKeyboard = true;
                return;
            }

            // Triggers the value changed event
            this.mValueChangedByKeyboard = false;
            // Arrow clicks and other non-keyboard changes raise at once and drop any pending
            // keyboard mark.
            this.RaiseValueChanged();
        }

        /// <summary>Raise value changed.</summary>
        private void RaiseValueChanged()
        {
            // A pending keyboard edit is reported once: a second Enter or a later focus loss raises nothing.
            this.mValueChangedByKeyboard = false;
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new EventArgs());
            }
        }

        #endregion

        #region Properties and Indexers

        /// <summary>Gets or sets value.</summary>
        public int Value
        {
            get
            {
                // The spin edit holds a decimal, which can exceed the int range; it is clamped so
                // decimal.ToInt32 never throws, e.g. 3000000000 reads as int.MaxValue.
                if (this.mSpinEdit.Value > int.MaxValue)
                {
                    return int.MaxValue;
                }

                if (this.mSpinEdit.Value < int.MinValue)
                {
                    return int.MinValue;
                }

                // decimal.ToInt32 drops the fraction, so 2.9 reads as 2 and -2.9 as -2.
                return decimal.ToInt32(this.mSpinEdit.Value);
            }

            set
            {
                try
                {
                    // The flag is set before the write and cleared in finally, so it never stays
                    // set after an exception and suppresses later user changes.
                    this.mValueChangingBySet = true;
                    this.mSpinEdit.Value = value;
                }
                finally
                {
                    this.mValueChangingBySet = false;
                }
            }
        }

        #endregion

        #region Events and Handlers

        /// <summary>Event will be triggered on value changed.</summary>
        public event EventHandler<EventArgs> ValueChanged;

        #endregion
    }
}
