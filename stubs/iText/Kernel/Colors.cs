// Stands in for iText 7 (iText.Kernel.Colors), which is not served here; colors become PdfSharpCore colors.
using PdfSharpCore.Drawing;

namespace iText.Kernel.Colors
{
    /// <summary>An RGB color with 0-255 components.</summary>
    public class DeviceRgb
    {
        internal readonly XColor Color;

        public DeviceRgb(int r, int g, int b) { Color = XColor.FromArgb(r, g, b); }
    }
}
