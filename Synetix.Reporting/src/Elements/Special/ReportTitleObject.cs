using static Synetix.Reporting.Resources.ReportResources;

namespace Synetix.Reporting.Elements.Special
{
    /// <summary>
    /// Represents a Text object which contains the printing report's title, can be modified
    /// </summary>
    public sealed class ReportTitleObject : TextObject
    {
        /// <summary>
        /// The resource text is the design placeholder; the document name replaces it when the
        /// report is bound.
        /// </summary>
        public ReportTitleObject() : base(REPORT_NAME)
        {
           
        }

        /// <inheritdoc />
        protected override void BindData(in ReportDocument document, in object sourceItem)
        {
            // The report name is copied unchanged onto the element.
            _givenText = document.ReportName;
        }
    }
}
