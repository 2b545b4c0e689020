// Stands in for iText 7 (iText.Layout.Layout and iText.Layout.Renderer), which is not served here; text is measured with PdfSharpCore.
using iText.Kernel.Geom;
using iText.Layout.Element;
using iText.Layout.Layout;

namespace iText.Layout.Layout
{
    /// <summary>An area on a page.</summary>
    public class LayoutArea
    {
        private readonly Rectangle bBox;

        public LayoutArea(int pageNumber, Rectangle bBox) { this.bBox = bBox; }

        public Rectangle GetBBox() => bBox;
    }

    /// <summary>The area offered to a layout.</summary>
    public class LayoutContext
    {
        internal readonly LayoutArea Area;

        public LayoutContext(LayoutArea area) { Area = area; }
    }

    /// <summary>The area a layout took.</summary>
    public class LayoutResult
    {
        private readonly LayoutArea occupiedArea;

        internal LayoutResult(LayoutArea occupiedArea) { this.occupiedArea = occupiedArea; }

        public LayoutArea GetOccupiedArea() => occupiedArea;
    }
}

namespace iText.Layout.Renderer
{
    public interface IRenderer
    {
        IRenderer SetParent(IRenderer parent);

        LayoutResult Layout(LayoutContext layoutContext);
    }

    /// <summary>The root renderer of a document: it takes the whole area offered.</summary>
    internal sealed class DocumentRenderer : IRenderer
    {
        public IRenderer SetParent(IRenderer parent) => this;

        public LayoutResult Layout(LayoutContext layoutContext) => new LayoutResult(layoutContext.Area);
    }

    /// <summary>Lays a paragraph out in the offered width: its lines, one font size apart.</summary>
    internal sealed class ParagraphRenderer : IRenderer
    {
        private readonly Paragraph paragraph;

        internal ParagraphRenderer(Paragraph paragraph) { this.paragraph = paragraph; }

        public IRenderer SetParent(IRenderer parent) => this;

        public LayoutResult Layout(LayoutContext layoutContext)
        {
            var area = layoutContext.Area.GetBBox();
            float height = paragraph.GetHeight(area.GetWidth());
            return new LayoutResult(new LayoutArea(1, new Rectangle(area.X, area.Y + area.GetHeight() - height, area.GetWidth(), height)));
        }
    }
}
