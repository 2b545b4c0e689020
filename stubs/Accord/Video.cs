// Stand-in for Accord.Video (Accord.NET, not served here): the video source contract that the webcam
// stand-in in DirectShow.cs fulfils and VideoSourcePlayer.cs shows.
using System;
using System.Drawing;

namespace Accord.Video
{
    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame)
        {
            Frame = frame;
        }

        public Bitmap Frame { get; }
    }

    public interface IVideoSource
    {
        event NewFrameEventHandler NewFrame;
        void Start();
        void SignalToStop();
        void WaitForStop();
    }
}
