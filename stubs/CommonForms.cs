// Stand-in for the host's shared forms and utility library, which is not available here: the
// dialog base, the list, group and path controls, field code results and the text helpers that the
// library uses, written from its calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vector.Common.Forms
{
    /// <summary>A dialog that the host knows by its command name.</summary>
    public class DialogBaseForm : Form
    {
        public string DialogCommandName { get; set; }

        /// <summary>
        /// F1 anywhere in the dialog raises HelpRequested on the dialog, as Windows does; Mono
        /// raises it only on the focused control and does not pass it on to the parents.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                OnHelpRequested(new HelpEventArgs(MousePosition));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>A double-buffered list view.</summary>
    public class FlickerFreeListView : ListView
    {
        public FlickerFreeListView()
        {
            DoubleBuffered = true;
        }
    }

    /// <summary>
    /// A container that paints its Text and Image as a title above its children. It can take the
    /// focus (outside the tab order), so that focusing it validates the field that had it.
    /// </summary>
    public class TitledGroup : Panel
    {
        private const int TitleHeight = 20;
        private Image mImage;

        public TitledGroup()
        {
            SetStyle(ControlStyles.Selectable, true);
            TabStop = false;
        }

        public bool AutoSizeGroup { get; set; }

        public Image Image
        {
            get { return mImage; }
            set { mImage = value; Invalidate(); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int textLeft = 2;
            if (mImage != null)
            {
                e.Graphics.DrawImage(mImage, 2, (TitleHeight - mImage.Height) / 2);
                textLeft += mImage.Width + 4;
            }
            using (var font = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(textLeft, 0, Width - textLeft, TitleHeight), ForeColor, TextFormatFlags.VerticalCenter);
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, TitleHeight - 1, Width, TitleHeight - 1);
        }
    }

    /// <summary>The outcome of resolving the field codes in a string.</summary>
    public class FieldCodeValidationResults
    {
        /// <summary>Gets or sets the error; null or empty when the string resolved.</summary>
        public string ErrorString { get; set; }

        public string ResolvedString { get; set; }
    }

    /// <summary>Resolves field codes such as {LoggingFile} against the host's configuration.</summary>
    public interface INativeFieldCodeProvider
    {
        FieldCodeValidationResults ValidateAndResolveFieldCodesInString(string value);
    }

    /// <summary>A path text box with a browse button.</summary>
    public class PathEdit : UserControl
    {
        private readonly TextBox mText = new TextBox();
        private readonly Button mBrowse = new Button();
        private INativeFieldCodeProvider mFieldCodeProvider;

        public PathEdit()
        {
            mBrowse.Text = "...";
            mBrowse.Width = 26;
            mBrowse.Dock = DockStyle.Right;
            mBrowse.Click += OnBrowseClick;
            mText.Dock = DockStyle.Fill;
            mText.TextChanged += (sender, e) => PathChanged?.Invoke(this, e);
            Controls.Add(mText);
            Controls.Add(mBrowse);
        }

        public event EventHandler PathChanged;

        /// <summary>Gets or sets the path; a set keeps the caret where it was.</summary>
        public string Path
        {
            get { return mText.Text; }
            set
            {
                int caret = mText.SelectionStart;
                mText.Text = value;
                mText.SelectionStart = Math.Min(caret, mText.TextLength);
            }
        }

        /// <summary>Gets or sets whether browsing picks a folder rather than a file.</summary>
        public bool BrowseFolder { get; set; }

        /// <summary>Gets or sets the file pattern that browsing offers, such as "*.avi".</summary>
        public string DefaultExtension { get; set; }

        public bool BrowseButtonEnabled
        {
            get { return mBrowse.Enabled; }
            set { mBrowse.Enabled = value; }
        }

        public bool FieldCodeMenuButtonEnabled { get; set; }

        public void SetNativeFieldCodeProvider(INativeFieldCodeProvider provider)
        {
            mFieldCodeProvider = provider;
        }

        /// <summary>Resolves the field codes of Path; without a provider Path stands as it is.</summary>
        public FieldCodeValidationResults ValidateAndCreateExampleFromPath()
        {
            if (mFieldCodeProvider == null)
            {
                return new FieldCodeValidationResults { ResolvedString = Path };
            }
            return mFieldCodeProvider.ValidateAndResolveFieldCodesInString(Path);
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            if (BrowseFolder)
            {
                using (var dialog = new FolderBrowserDialog { SelectedPath = Path })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        Path = dialog.SelectedPath;
                    }
                }
                return;
            }
            using (var dialog = new OpenFileDialog { FileName = Path, Filter = DefaultExtension + "|" + DefaultExtension })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Path = dialog.FileName;
                }
            }
        }
    }
}

namespace Vector.Common
{
    public static class TextMeasurement
    {
        public static int GetTextWidth(string text, Font font)
        {
            return TextRenderer.MeasureText(text, font).Width;
        }
    }

    public static class PathUtil
    {
        /// <summary>
        /// Shortens path with "..." in its middle until it fits maxWidth plus rootWidth pixels, the
        /// width of a root that the caller strips again. The root, up to the first separator, is
        /// kept unless shortenRoot.
        /// </summary>
        public static string GetShortenedPath(string path, Font font, int maxWidth, bool shortenRoot, int rootWidth)
        {
            int available = maxWidth + rootWidth;
            if (TextMeasurement.GetTextWidth(path, font) <= available)
            {
                return path;
            }
            string root = shortenRoot ? "" : path.Substring(0, path.IndexOfAny(new[] { '\\', '/' }) + 1);
            string rest = path.Substring(root.Length);
            for (int keep = rest.Length - 1; keep > 0; keep--)
            {
                string shortened = root + rest.Substring(0, keep / 2) + "..." + rest.Substring(rest.Length - (keep - keep / 2));
                if (TextMeasurement.GetTextWidth(shortened, font) <= available)
                {
                    return shortened;
                }
            }
            return root + "...";
        }
    }
}

namespace Vector.Common.Utilities
{
    public static class DialogPositionValidation
    {
        /// <summary>
        /// Moves a form that lies off every screen (or, when wholeOnScreen, is not wholly on one)
        /// back into the primary screen's working area.
        /// </summary>
        public static void AdjustDialogPosition(Form form, bool wholeOnScreen)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (wholeOnScreen ? screen.WorkingArea.Contains(form.Bounds) : screen.WorkingArea.IntersectsWith(form.Bounds))
                {
                    return;
                }
            }
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(Math.Max(area.Left, Math.Min(form.Left, area.Right - form.Width)),
                                      Math.Max(area.Top, Math.Min(form.Top, area.Bottom - form.Height)));
        }
    }
}
