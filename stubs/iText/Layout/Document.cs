// Stands in for iText 7 (iText.Layout.Document), which is not served here; elements are drawn through PdfSharpCore.
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout.Element;
using iText.Layout.Renderer;

namespace iText.Layout
{
    /// <summary>Places layout elements at their fixed positions on the pages of a PDF document.</summary>
    public class Document
    {
        private readonly PdfDocument pdfDocument;
        private readonly DocumentRenderer renderer = new DocumentRenderer();

        public Document(PdfDocument pdfDoc, PageSize pageSize) { pdfDocument = pdfDoc; }

        public PdfDocument GetPdfDocument() => pdfDocument;

        public IRenderer GetRenderer() => renderer;

        /// <summary>Draws an <see cref="Image"/> or <see cref="Div"/> at its fixed position.</summary>
        public Document Add(IBlockElement element)
        {
            ((IFixedElement)element).Draw(pdfDocument);
            return this;
        }

        public void Close() => pdfDocument.Close();
    }
}
