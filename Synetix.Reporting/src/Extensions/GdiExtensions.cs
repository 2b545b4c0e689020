using System.Drawing;
using System.Drawing.Drawing2D;

namespace Synetix.Reporting.Extensions
{
    /// <summary>
    /// GDI+ helpers for printing.
    /// </summary>
    public static class GdiExtensions
    {
        /// <summary>
        /// Creates a pen for the style: Dash draws 5 on and 2 off, Dot 2 on and 2 off (in pen
        /// widths), as in the PDF; every other style is solid.
        /// </summary>
        public static Pen CreatePen(this BorderStyle style, Color color, float width)
        {
            var pen = new Pen(color, width);
            if (style == BorderStyle.Dash)
                pen.DashPattern = new float[] { 5, 2 };
            else if (style == BorderStyle.Dot)
                pen.DashPattern = new float[] { 2, 2 };
            return pen;
        }

        /// <summary>Fills a rectangle whose corners have the given radii; 0 is a square corner.</summary>
        public static void FillRoundRectangle(this Graphics g, Brush b, RectangleF r, float topLeft, float topRight, float bottomLeft, float bottomRight)
        {
            using (var path = RoundRectangle(r, topLeft, topRight, bottomLeft, bottomRight))
                g.FillPath(b, path);
        }

        /// <summary>Outlines a rectangle whose corners have the given radii; 0 is a square corner.</summary>
        public static void DrawRoundRectangle(this Graphics g, Pen p, RectangleF r, float topLeft, float topRight, float bottomLeft, float bottomRight)
        {
            using (var path = RoundRectangle(r, topLeft, topRight, bottomLeft, bottomRight))
                g.DrawPath(p, path);
        }

        private static GraphicsPath RoundRectangle(RectangleF r, float topLeft, float topRight, float bottomLeft, float bottomRight)
        {
            var path = new GraphicsPath();
            void Corner(float x, float y, float radius, float angle, float cornerX, float cornerY)
            {
                if (radius > 0)
                    path.AddArc(x, y, radius * 2, radius * 2, angle, 90);
                else
                    path.AddLine(cornerX, cornerY, cornerX, cornerY);
            }
            Corner(r.X, r.Y, topLeft, 180, r.X, r.Y);
            Corner(r.Right - topRight * 2, r.Y, topRight, 270, r.Right, r.Y);
            Corner(r.Right - bottomRight * 2, r.Bottom - bottomRight * 2, bottomRight, 0, r.Right, r.Bottom);
            Corner(r.X, r.Bottom - bottomLeft * 2, bottomLeft, 90, r.X, r.Bottom);
            path.CloseFigure();
            return path;
        }
    }
}
