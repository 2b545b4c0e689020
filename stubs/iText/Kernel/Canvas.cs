// Stands in for iText 7 (iText.Kernel.Pdf.Canvas), which is not served here; it draws through PdfSharpCore's XGraphics.
using PdfSharpCore.Drawing;
using iText.IO.Image;
using iText.Kernel.Colors;
using iText.Kernel.Pdf.Xobject;
using Rectangle = iText.Kernel.Geom.Rectangle;

namespace iText.Kernel.Pdf.Canvas
{
    /// <summary>
    /// Path drawing on a page or a form, in PDF points with y growing upward; y is flipped onto the
    /// y-down XGraphics of the target.
    /// </summary>
    public class PdfCanvas
    {
        private readonly XGraphics graphics;
        private readonly double height;
        private readonly bool ownsGraphics;
        private XGraphicsPath path = new XGraphicsPath();
        private XPoint current;
        private double lineWidth = 1;
        private double[] dash;
        private double dashPhase;
        private XColor stroke = XColors.Black, fill = XColors.Black;

        public PdfCanvas(PdfPage page)
        {
            graphics = page.Graphics;
            height = page.GetPageSize().GetHeight();
        }

        public PdfCanvas(PdfFormXObject form, PdfDocument document)
        {
            graphics = XGraphics.FromForm(form.GetForm(document));
            height = form.BBox.GetHeight();
            ownsGraphics = true;
        }

        private XPoint Flip(double x, double y) => new XPoint(x, height - y);

        public PdfCanvas SetLineWidth(float width) { lineWidth = width; return this; }

        public PdfCanvas SetStrokeColor(DeviceRgb color) { stroke = color.Color; return this; }

        public PdfCanvas SetFillColor(DeviceRgb color) { fill = color.Color; return this; }

        /// <summary>A zero gap (as in 1, 0, 1) gives a solid line.</summary>
        public PdfCanvas SetLineDash(float unitsOn, float unitsOff, float phase)
        {
            dash = unitsOff == 0 ? null : new double[] { unitsOn, unitsOff };
            dashPhase = phase;
            return this;
        }

        public PdfCanvas MoveTo(double x, double y)
        {
            path.StartFigure();
            current = Flip(x, y);
            return this;
        }

        public PdfCanvas LineTo(double x, double y)
        {
            var to = Flip(x, y);
            path.AddLine(current, to);
            current = to;
            return this;
        }

        public PdfCanvas CurveTo(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            var to = Flip(x3, y3);
            path.AddBezier(current, Flip(x1, y1), Flip(x2, y2), to);
            current = to;
            return this;
        }

        public PdfCanvas Rectangle(double x, double y, double width, double height)
        {
            path.StartFigure();
            path.AddRectangle(x, this.height - y - height, width, height);
            return this;
        }

        public PdfCanvas Rectangle(Rectangle rect) => Rectangle(rect.X, rect.Y, rect.Width, rect.Height);

        /// <summary>Adds the ellipse inscribed in the rectangle with the corners (x1, y1) and (x2, y2).</summary>
        public PdfCanvas Ellipse(double x1, double y1, double x2, double y2)
        {
            path.StartFigure();
            path.AddEllipse(System.Math.Min(x1, x2), height - System.Math.Max(y1, y2), System.Math.Abs(x2 - x1), System.Math.Abs(y2 - y1));
            return this;
        }

        public PdfCanvas ClosePath() { path.CloseFigure(); return this; }

        public PdfCanvas ClosePathStroke() => ClosePath().Paint(true, false);

        public PdfCanvas Stroke() => Paint(true, false);

        public PdfCanvas Fill() => Paint(false, true);

        public PdfCanvas FillStroke() => Paint(true, true);

        /// <summary>Paints the current path and starts a new one.</summary>
        private PdfCanvas Paint(bool withStroke, bool withFill)
        {
            XPen pen = null;
            if (withStroke)
            {
                pen = new XPen(stroke, lineWidth);
                // XPen scales the dash pattern by its width, while PDF dashes are in points.
                if (dash != null && lineWidth > 0)
                {
                    pen.DashPattern = new[] { dash[0] / lineWidth, dash[1] / lineWidth };
                    pen.DashOffset = dashPhase / lineWidth;
                }
            }
            graphics.DrawPath(pen, withFill ? new XSolidBrush(fill) : null, path);
            path = new XGraphicsPath();
            return this;
        }

        /// <summary>Draws the image stretched into the rectangle.</summary>
        public PdfCanvas AddImage(ImageData image, Rectangle rect, bool asInline)
        {
            graphics.DrawImage(image.ToXImage(), rect.X, height - rect.Y - rect.Height, rect.Width, rect.Height);
            return this;
        }

        /// <summary>Ends drawing; a form is complete once its canvas is released.</summary>
        public void Release()
        {
            if (ownsGraphics)
                graphics.Dispose();
        }
    }
}
