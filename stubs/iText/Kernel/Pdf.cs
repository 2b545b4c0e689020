// Stands in for iText 7 (iText.Kernel.Pdf), which is not served here; the pages are PdfSharpCore pages.
using System.Collections.Generic;
using System.IO;
using PdfSharpCore.Drawing;
using iText.Kernel.Geom;

namespace iText.Kernel.Pdf
{
    /// <summary>The target of a PDF document: a file or a stream, written when the document closes.</summary>
    public class PdfWriter
    {
        internal readonly Stream Stream;

        public PdfWriter(string filename) : this(new FileStream(filename, FileMode.Create)) { }

        public PdfWriter(Stream stream) { Stream = stream; }
    }

    /// <summary>A PDF document of pages.</summary>
    public class PdfDocument
    {
        internal readonly PdfSharpCore.Pdf.PdfDocument Inner = new PdfSharpCore.Pdf.PdfDocument();
        private readonly PdfWriter writer;
        private readonly List<PdfPage> pages = new List<PdfPage>();

        public PdfDocument(PdfWriter writer) { this.writer = writer; }

        public PdfPage AddNewPage(PageSize pageSize)
        {
            var page = Inner.AddPage();
            page.Width = XUnit.FromPoint(pageSize.GetWidth());
            page.Height = XUnit.FromPoint(pageSize.GetHeight());
            pages.Add(new PdfPage(page));
            return pages[pages.Count - 1];
        }

        public PdfPage GetPage(int pageNum) => pages[pageNum - 1];

        public PdfPage GetLastPage() => pages.Count == 0 ? null : pages[pages.Count - 1];

        public int GetNumberOfPages() => pages.Count;

        /// <summary>Finishes the pages and writes the document to the writer's target.</summary>
        public void Close()
        {
            foreach (var page in pages)
                page.Finish();
            Inner.Save(writer.Stream, true);
        }
    }

    /// <summary>A page; all drawing on it goes through its one XGraphics.</summary>
    public class PdfPage
    {
        private readonly PdfSharpCore.Pdf.PdfPage page;
        private XGraphics graphics;

        internal PdfPage(PdfSharpCore.Pdf.PdfPage page) { this.page = page; }

        internal XGraphics Graphics => graphics ?? (graphics = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append));

        public Rectangle GetPageSize() => new Rectangle((float)page.Width.Point, (float)page.Height.Point);

        internal void Finish() => graphics?.Dispose();
    }
}
