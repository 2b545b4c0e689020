// Stand-in for Accord.Controls.VideoSourcePlayer (Accord.NET, not served here): a control that runs a
// video source, hands each frame to NewFrame and shows it.
using System;
using System.Drawing;
using System.Windows.Forms;
using Accord.Video;

namespace Accord.Controls
{
    public class VideoSourcePlayer : Control
    {
        public delegate void NewFrameHandler(object sender, ref Bitmap image);

        private IVideoSource videoSource;
        private Bitmap currentFrame;

        public VideoSourcePlayer()
        {
            DoubleBuffered = true;
        }

        public event NewFrameHandler NewFrame;

        public Color BorderColor { get; set; } = Color.Black;

        public IVideoSource VideoSource
        {
            get => videoSource;
            set
            {
                if (videoSource != null)
                    videoSource.NewFrame -= VideoSource_NewFrame;
                videoSource = value;
                if (videoSource != null)
                    videoSource.NewFrame += VideoSource_NewFrame;
            }
        }

        public void Start() => videoSource?.Start();

        public void SignalToStop() => videoSource?.SignalToStop();

        public void WaitForStop() => videoSource?.WaitForStop();

        // Runs on the source's thread. Frames are dropped until the window exists to show them.
        private void VideoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            if (!IsHandleCreated)
                return;
            Bitmap image = (Bitmap)eventArgs.Frame.Clone();
            NewFrame?.Invoke(this, ref image);
            lock (this)
            {
                currentFrame?.Dispose();
                currentFrame = image;
            }
            BeginInvoke(new Action(Invalidate));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            lock (this)
                if (currentFrame != null)
                    e.Graphics.DrawImage(currentFrame, ClientRectangle);
            using (var pen = new Pen(BorderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                currentFrame?.Dispose();
            base.Dispose(disposing);
        }
    }
}
