/*
 * Builds a rounded-rectangle path on an iText canvas with its own radius per corner; it only adds
 * path segments, so the caller must fill or stroke, and it returns the canvas for chaining.
 */
using iText.Kernel.Pdf.Canvas;

namespace Synetix.Reporting.Extensions
{
    internal static class PdfExtensions
    {
        internal static PdfCanvas RoundRectangle(this PdfCanvas canvas, float x, float y, float width, float height, float topLeftRadius, float topRightRadius, float bottomLeftRadius, float bottomRightRadius)
        {
            // Negative sizes are flipped so x, y is always the lower-left: x 10 and width -4
            // become x 6 and width 4.
            if (width < 0)
            {
                x += width;
                width = -width;
            }
            if (height < 0)
            {
                y += height;
                height = -height;
            }
            if (topLeftRadius < 0) topLeftRadius = -topLeftRadius;
            if (topRightRadius < 0) topRightRadius = -topRightRadius;
            if (bottomLeftRadius < 0) bottomLeftRadius = -bottomLeftRadius;
            if (bottomRightRadius < 0) bottomRightRadius = -bottomRightRadius;
            // Control points sit about 0.5523 (1 - 0.4477) of the radius along each corner's
            // tangents, the usual cubic approximation of a quarter circle.
            double kappa = 0.4477f;

            // The path runs counterclockwise from the bottom edge, a straight side then a corner
            // curve, and ends at its start point without closing.
            canvas.MoveTo(x + bottomLeftRadius, y);
            canvas.LineTo(x + width - bottomRightRadius, y);
            canvas.CurveTo(x + width - (bottomRightRadius * kappa), y, x + width, y + (bottomRightRadius * kappa), x + width, y + bottomRightRadius);
            canvas.LineTo(x + width, y + height - topRightRadius);
            canvas.CurveTo(x + width, y + height - (topRightRadius * kappa), x + width - (topRightRadius * kappa), y + height, x + width - topRightRadius, y + height);
            canvas.LineTo(x + topLeftRadius, y + height);
            canvas.CurveTo(x + (topLeftRadius * kappa), y + height, x, y + height - (topLeftRadius * kappa), x, y + height - topLeftRadius);
            canvas.LineTo(x, y + bottomLeftRadius);
            canvas.CurveTo(x, y + (bottomLeftRadius * kappa), x + (bottomLeftRadius * kappa), y, x + bottomLeftRadius, y);
            return canvas;
        }
    }
}
