// Stands in for iText 7 (iText.Kernel.Geom), which is not served here; drawing goes through PdfSharpCore.
namespace iText.Kernel.Geom
{
    /// <summary>A rectangle in PDF points, with its origin at the lower left.</summary>
    public class Rectangle
    {
        internal readonly float X, Y, Width, Height;

        public Rectangle(float width, float height) : this(0, 0, width, height) { }

        public Rectangle(float x, float y, float width, float height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public float GetWidth() => Width;

        public float GetHeight() => Height;
    }

    /// <summary>The size of a page in points.</summary>
    public class PageSize : Rectangle
    {
        public PageSize(float width, float height) : base(width, height) { }
    }
}
