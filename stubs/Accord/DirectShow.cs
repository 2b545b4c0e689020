// Stand-in for Accord.Video.DirectShow (Accord.NET webcam access, not served here): one camera whose
// frames are a picture file, the file named by the environment variable CALLEDOR_CAMERA_PICTURE or else
// camera.png beside the program. Without that file no camera is found.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;

namespace Accord.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public FilterInfo(string name, string monikerString)
        {
            Name = name;
            MonikerString = monikerString;
        }

        public string Name { get; }
        public string MonikerString { get; }
    }

    /// <summary>
    /// The devices of a category; the moniker of the picture camera is the picture's path.
    /// </summary>
    public class FilterInfoCollection : List<FilterInfo>
    {
        public FilterInfoCollection(Guid category)
        {
            string picture = Environment.GetEnvironmentVariable("CALLEDOR_CAMERA_PICTURE");
            if (string.IsNullOrEmpty(picture))
                picture = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "camera.png");
            if (category == FilterCategory.VideoInputDevice && File.Exists(picture))
                Add(new FilterInfo("Picture camera (" + Path.GetFileName(picture) + ")", picture));
        }
    }

    /// <summary>
    /// Gives the picture as a new frame five times a second on its own thread, as a webcam does.
    /// </summary>
    public class VideoCaptureDevice : IVideoSource
    {
        private readonly string picture;
        private Thread thread;
        private volatile bool stop;

        public VideoCaptureDevice(string deviceMoniker)
        {
            picture = deviceMoniker;
        }

        public event NewFrameEventHandler NewFrame;

        public void Start()
        {
            if (thread != null)
                return;
            stop = false;
            thread = new Thread(() =>
            {
                using (var image = new Bitmap(picture))
                    while (!stop)
                    {
                        using (var frame = new Bitmap(image))
                            NewFrame?.Invoke(this, new NewFrameEventArgs(frame));
                        Thread.Sleep(200);
                    }
            }) { IsBackground = true };
            thread.Start();
        }

        public void SignalToStop()
        {
            stop = true;
        }

        public void WaitForStop()
        {
            stop = true;
            thread?.Join();
            thread = null;
        }
    }
}
