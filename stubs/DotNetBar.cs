// Stand-in for DotNetBar's ExpandablePanel, which no package registry serves: a panel with a title
// bar above its children. The style values that designer code sets are plain properties; the
// title's colours and margin are painted.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle
    {
        Office2007
    }

    public enum eColorSchemePart
    {
        None,
        ItemText
    }

    public enum eBorderType
    {
        None,
        SingleLine
    }

    [Flags]
    public enum eBorderSide
    {
        None = 0,
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8
    }

    public class ItemStyleColor
    {
        public Color Color { get; set; }

        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }

        public ItemStyleColor BackColor1 { get; } = new ItemStyleColor();

        public ItemStyleColor BackColor2 { get; } = new ItemStyleColor();

        public ItemStyleColor BorderColor { get; } = new ItemStyleColor();

        public ItemStyleColor ForeColor { get; } = new ItemStyleColor();

        public eBorderType Border { get; set; }

        public eBorderSide BorderSide { get; set; }

        public int GradientAngle { get; set; }

        public int MarginLeft { get; set; }
    }

    /// <summary>A panel that paints TitleText in a title bar TitleHeight high and lays its children out below it.</summary>
    public class ExpandablePanel : Panel
    {
        private int mTitleHeight;
        private string mTitleText;

        public Color CanvasColor { get; set; }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        /// <summary>
        /// Stored only: no expand button is drawn and the panel never collapses. In DotNetBar the
        /// title bar carries a button that expands and collapses the panel.
        /// </summary>
        public bool ExpandButtonVisible { get; set; }

        public ItemStyle Style { get; } = new ItemStyle();

        public ItemStyle TitleStyle { get; } = new ItemStyle();

        public int TitleHeight
        {
            get { return mTitleHeight; }
            set
            {
                mTitleHeight = value;
                Padding = new Padding(0, value, 0, 0);
                Invalidate();
            }
        }

        public string TitleText
        {
            get { return mTitleText; }
            set { mTitleText = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mTitleHeight <= 0 || Width <= 0)
            {
                return;
            }
            var title = new Rectangle(0, 0, Width, mTitleHeight);
            using (var brush = new LinearGradientBrush(title, TitleStyle.BackColor1.Color, TitleStyle.BackColor2.Color, TitleStyle.GradientAngle))
            {
                e.Graphics.FillRectangle(brush, title);
            }
            var text = new Rectangle(TitleStyle.MarginLeft, 0, Width - TitleStyle.MarginLeft, mTitleHeight);
            TextRenderer.DrawText(e.Graphics, mTitleText, Font, text, TitleStyle.ForeColor.Color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
