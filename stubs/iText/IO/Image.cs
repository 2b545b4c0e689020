// Stands in for iText 7 (iText.IO.Image), which is not served here; the bytes are read by PdfSharpCore.
using System.IO;
using PdfSharpCore.Drawing;

namespace iText.IO.Image
{
    /// <summary>Encoded image bytes (PNG, JPEG, ...).</summary>
    public class ImageData
    {
        internal readonly byte[] Bytes;

        internal ImageData(byte[] bytes) { Bytes = bytes; }

        internal XImage ToXImage() => XImage.FromStream(() => new MemoryStream(Bytes));
    }

    public static class ImageDataFactory
    {
        public static ImageData Create(byte[] bytes) => new ImageData(bytes);
    }
}
