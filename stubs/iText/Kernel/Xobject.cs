// Stands in for iText 7 (iText.Kernel.Pdf.Xobject), which is not served here; a form is a PdfSharpCore XForm.
using PdfSharpCore.Drawing;
using iText.Kernel.Geom;

namespace iText.Kernel.Pdf.Xobject
{
    /// <summary>A reusable drawing of the size of its bounding box.</summary>
    public class PdfFormXObject
    {
        internal readonly Rectangle BBox;
        internal XForm Form;

        public PdfFormXObject(Rectangle bbox) { BBox = bbox; }

        /// <summary>The form is made when a canvas first draws on it, since only then the document is known.</summary>
        internal XForm GetForm(PdfDocument document) =>
            Form ?? (Form = new XForm(document.Inner, XUnit.FromPoint(BBox.GetWidth()), XUnit.FromPoint(BBox.GetHeight())));
    }
}
