// Stand-in for the DevExpress editors (SpinEdit, ImageComboBoxEdit, ImageCollection), which no
// package registry serves: the members that the library calls, written from its calls, on plain
// Windows Forms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    /// <summary>The serialized images of an ImageCollection.</summary>
    public class ImageCollectionStreamer
    {
    }

    /// <summary>Images for editor items; here only their key names are kept.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Only kept in this stub, which loads no images from it. DevExpress fills the collection's
        /// images from the stream.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }

        public ImageKeyNames Images { get; } = new ImageKeyNames();

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class ImageKeyNames
    {
        private readonly List<string> mNames = new List<string>();

        public void SetKeyName(int index, string name)
        {
            while (mNames.Count <= index)
            {
                mNames.Add(string.Empty);
            }
            mNames[index] = name;
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        Numeric
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        UltraFlat
    }

    public enum ButtonPredefines
    {
        Combo,
        SpinUpDown
    }

    public enum EditValueChangedFiringMode
    {
        Default,
        Buffered
    }

    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.SpinUpDown)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }

    /// <summary>An entry of an ImageComboBoxEdit; the list shows its Description.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description)
            : this(description, null, -1)
        {
        }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }

        public object Value { get; set; }

        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return Description;
        }
    }

    /// <summary>The items of an ImageComboBoxEdit, kept in the combo box's own list.</summary>
    public class ImageComboBoxItemCollection
    {
        private readonly ComboBox.ObjectCollection mItems;

        internal ImageComboBoxItemCollection(ComboBox.ObjectCollection items)
        {
            mItems = items;
        }

        public int Count
        {
            get { return mItems.Count; }
        }

        public ImageComboBoxItem this[int index]
        {
            get { return (ImageComboBoxItem)mItems[index]; }
        }

        public void Add(ImageComboBoxItem item)
        {
            mItems.Add(item);
        }

        public void Clear()
        {
            mItems.Clear();
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class MaskProperties
    {
        public string EditMask { get; set; }

        public bool IgnoreMaskBlank { get; set; }

        public MaskType MaskType { get; set; }

        public bool SaveLiteral { get; set; }

        public bool ShowPlaceHolders { get; set; }
    }

    /// <summary>The settings of an editor, set between BeginInit and EndInit by designer code.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        public bool AutoHeight { get; set; }

        public List<EditorButton> Buttons { get; } = new List<EditorButton>();

        public string NullValuePrompt { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItem
    {
        public BorderStyles ButtonsStyle { get; set; }

        /// <summary>
        /// Ignored in this stub: EditValueChanged is raised at once on every change. DevExpress in
        /// Buffered mode raises it only after a delay.
        /// </summary>
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        public decimal Increment { get; set; } = 1;

        /// <summary>Gets or sets whether typed values may have a fraction.</summary>
        public bool IsFloatValue { get; set; } = true;

        /// <summary>
        /// Stored but not applied: typed text is parsed as it stands. DevExpress filters editor
        /// input through the mask.
        /// </summary>
        public MaskProperties Mask { get; } = new MaskProperties();

        public decimal MaxValue { get; set; } = decimal.MaxValue;

        public decimal MinValue { get; set; } = decimal.MinValue;
    }

    /// <summary>
    /// A numeric editor: a text box with spin buttons (and Up/Down keys) over a decimal Value kept
    /// within MinValue..MaxValue. Every change raises ValueChanged and EditValueChanged, each typed
    /// keystroke that gives a number included.
    /// </summary>
    public class SpinEdit : Control
    {
        private const int ButtonWidth = 16;
        private readonly TextBox mText = new TextBox();
        private decimal mValue;
        private bool mSettingText;

        public SpinEdit()
        {
            SetStyle(ControlStyles.Selectable, false);
            mText.Text = "0";
            mText.TextChanged += (sender, e) =>
            {
                if (!mSettingText)
                {
                    ApplyTypedText(mText.Text);
                }
            };
            mText.KeyDown += OnTextKeyDown;
            mText.LostFocus += (sender, e) => OnLostFocus(e);
            Controls.Add(mText);
        }

        public event EventHandler ValueChanged;

        public event EventHandler EditValueChanged;

        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();

        public BorderStyles BorderStyle { get; set; }

        public decimal Value
        {
            get { return mValue; }
            set { SetValue(value, true); }
        }

        protected override Size DefaultSize
        {
            get { return new Size(100, 20); }
        }

        /// <summary>Applies the text that the user typed, when it reads as a number.</summary>
        protected virtual void ApplyTypedText(string text)
        {
            decimal value;
            NumberStyles style = Properties.IsFloatValue ? NumberStyles.Number : NumberStyles.Integer;
            if (decimal.TryParse(text, style, CultureInfo.CurrentCulture, out value))
            {
                // Unlike DevExpress, each keystroke that parses commits the value at once. An
                // out-of-range value is clamped and the text rewritten, so typing 150 with
                // MaxValue 100 shows 100 as soon as 150 is typed.
                SetValue(value, value < Properties.MinValue || value > Properties.MaxValue);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            mText.SetBounds(0, 0, Math.Max(0, Width - ButtonWidth), Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int half = Height / 2;
            ControlPaint.DrawScrollButton(e.Graphics, Width - ButtonWidth, 0, ButtonWidth, half, ScrollButton.Up, ButtonState.Normal);
            ControlPaint.DrawScrollButton(e.Graphics, Width - ButtonWidth, half, ButtonWidth, Height - half, ScrollButton.Down, ButtonState.Normal);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.X >= Width - ButtonWidth)
            {
                Spin(e.Y < Height / 2 ? 1 : -1);
            }
        }

        private void OnTextKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                Spin(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
            }
            OnKeyDown(e);
        }

        private void Spin(int direction)
        {
            SetValue(mValue + direction * Properties.Increment, true);
        }

        private void SetValue(decimal value, bool updateText)
        {
            value = Math.Max(Properties.MinValue, Math.Min(Properties.MaxValue, value));
            if (updateText)
            {
                mSettingText = true;
                mText.Text = value.ToString(CultureInfo.CurrentCulture);
                mSettingText = false;
            }
            if (value == mValue)
            {
                return;
            }
            mValue = value;
            ValueChanged?.Invoke(this, EventArgs.Empty);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItem
    {
        internal RepositoryItemImageComboBox(ComboBox owner)
        {
            Items = new ImageComboBoxItemCollection(owner.Items);
        }

        public HorzAlignment GlyphAlignment { get; set; }

        public ImageComboBoxItemCollection Items { get; }

        /// <summary>
        /// Stored only: the drop-down shows each item's Description and draws no glyph. DevExpress
        /// draws the item's image from SmallImages beside the text.
        /// </summary>
        public ImageCollection SmallImages { get; set; }
    }

    /// <summary>A drop-down list of ImageComboBoxItem entries.</summary>
    public class ImageComboBoxEdit : ComboBox
    {
        public ImageComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemImageComboBox(this);
        }

        public RepositoryItemImageComboBox Properties { get; }
    }
}
