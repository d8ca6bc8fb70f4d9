/*
 * List view that keeps its first column as wide as the client area and ignores left mouse clicks
 * that land outside an item's label or images. Such a click never reaches the base list view, so
 * the selection is not changed. Instead, the first selected item, if there is one, gets the focus,
 * and then the control itself is focused.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Vector.CANoe.Multimedia
{
    public class MultimediaListView : Vector.Common.Forms.FlickerFreeListView
    {
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_LBUTTONDBLCLK = 0x0203;

        private IContainer components;
        
        public MultimediaListView()
            : base()
        {
            InitializeComponent();
            DoubleBuffered = true; // remove flickering of windows

            // Redraw on resize; the columns are scaled when the client size changes.
            ResizeRedraw = true;
        }

        protected override void OnClientSizeChanged(System.EventArgs e)
        {
            base.OnClientSizeChanged(e);

            // Every client size change refits the first column.
            ScaleColumns();
        }

        public void ScaleColumns()
        {
            if (Columns.Count > 0)
            {
                // Only the first column is resized, so a 300-pixel-wide client area gives a
                // 296-pixel column; with no columns nothing happens.
                Columns[0].Width = ClientRectangle.Width - 4;
            }
        }

        public int SelectedIndex
        {
            // Write-only setter that leaves exactly one index selected.
            set
            {
                //Clear all
                this.SelectedIndices.Clear();
                //Select the choosen one
                this.SelectedIndices.Add(value);
            }
        }

        protected override void WndProc(ref Message m)
        {
            if ((m.Msg == WM_LBUTTONDOWN) || (m.Msg == WM_LBUTTONUP) || (m.Msg == WM_LBUTTONDBLCLK))
            {
                // The click position is packed into LParam, with x in the low 16 bits and y above
                // them, so 0x00280014 gives x = 20 and y = 40.
                int xPos = (int)m.LParam & 0xffff;
                int yPos = (int)m.LParam >> 16;

                Point point = new Point(xPos, yPos);

                ListViewHitTestInfo htinfo = HitTest(point);

                // Only hits on a label or an image reach the base handler.
                switch (htinfo.Location)
                {
                    case ListViewHitTestLocations.Label:
                    case ListViewHitTestLocations.StateImage:
                    case ListViewHitTestLocations.Image:
                        break;
                    default:
                        // Returning here swallows the message, so clicks on empty space or other
                        // parts of an item neither select nor deselect.
                        if (SelectedItems.Count > 0)
                        {
                            SelectedItems[0].Focused = true;
                        }
                        Focus();
                        return;
                }
            }

            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
