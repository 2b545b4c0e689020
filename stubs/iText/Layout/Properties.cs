// Stands in for iText 7 (iText.Layout.Properties), which is not served here; drawing goes through PdfSharpCore.
namespace iText.Layout.Properties
{
    public enum TextAlignment { LEFT, CENTER, RIGHT }

    public enum VerticalAlignment { TOP, MIDDLE, BOTTOM }

    public enum HorizontalAlignment { LEFT, CENTER, RIGHT }
}
