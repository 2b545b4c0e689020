using System.IO;
using System.Drawing;

namespace Synetix.Reporting.Extensions
{
    internal static class Utility
    {
        /// <summary>
        /// Converts the specified image to byte array.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <returns></returns>
        internal static byte[] ToByteArray(this Image image)
        {
            using (var ms = new MemoryStream())
            {
                image.Save(ms, image.RawFormat);
                return ms.ToArray();
            }
        }
    }
}
