// Stand-in for SkiaSharp.Views.Desktop (package SkiaSharp.Views.Desktop.Common, not served here): the one
// extension Bitmap.ToSKBitmap(), copying the pixels of a System.Drawing bitmap into a Skia bitmap.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace SkiaSharp.Views.Desktop
{
    public static class Extensions
    {
        public static SKBitmap ToSKBitmap(this Bitmap bitmap)
        {
            int width = bitmap.Width, height = bitmap.Height;
            var skBitmap = new SKBitmap(width, height, SKColorType.Bgra8888, SKAlphaType.Unpremul);
            // 32bppArgb lies in memory as B, G, R, A: the same bytes as Bgra8888.
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                var row = new byte[width * 4];
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                    Marshal.Copy(row, 0, skBitmap.GetPixels() + y * skBitmap.RowBytes, row.Length);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return skBitmap;
        }
    }
}
