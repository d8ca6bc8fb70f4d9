// Stand-in for the host's native video renderer and its control proxy, which are not available
// here: a panel that paints the current frame of a video of FrameCount frames.
using System;
using System.Drawing;
using System.Windows.Forms;
using Vector.CANoe.Multimedia;

namespace Host
{
    public class VideoStandIn : Panel
    {
        public const int FrameCount = 250;
        public const int FramesPerSecond = 25;
        public static readonly Size NativeSize = new Size(320, 240);
        private int mFrame;
        private bool mShowTime;
        private bool mFitToWindow;

        public VideoStandIn()
        {
            DoubleBuffered = true;
            BackColor = Color.Black;
        }

        public int Frame
        {
            get { return mFrame; }
            set { mFrame = Math.Max(0, Math.Min(FrameCount - 1, value)); Invalidate(); }
        }

        public bool ShowTime
        {
            get { return mShowTime; }
            set { mShowTime = value; Invalidate(); }
        }

        /// <summary>Gets or sets whether the frame fills the panel rather than keeping its native size.</summary>
        public bool FitToWindow
        {
            get { return mFitToWindow; }
            set { mFitToWindow = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Size size = mFitToWindow ? ClientSize : NativeSize;
            var frame = new Rectangle((ClientSize.Width - size.Width) / 2, (ClientSize.Height - size.Height) / 2, size.Width, size.Height);
            e.Graphics.FillRectangle(Brushes.DarkSlateGray, frame);
            string text = "Frame " + (mFrame + 1) + " / " + FrameCount;
            if (mShowTime)
            {
                text += Environment.NewLine + TimeSpan.FromSeconds((double)mFrame / FramesPerSecond).ToString(@"mm\:ss\.ff");
            }
            TextRenderer.DrawText(e.Graphics, text, Font, frame, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class ControlProxyStandIn : IMultimediaControlProxy
    {
        private readonly VideoStandIn mVideo;

        public ControlProxyStandIn(VideoStandIn video)
        {
            mVideo = video;
        }

        public event EventHandler MultimdiaControlConfigChanged;

        public string Name
        {
            get { return "Video"; }
        }

        public int Offset { get; set; }

        public void FinishActiveXControlInitialization()
        {
        }

        /// <summary>Repaints the video stand-in at once.</summary>
        public void UpdateActiveXControl()
        {
            mVideo.Refresh();
        }
    }
}
