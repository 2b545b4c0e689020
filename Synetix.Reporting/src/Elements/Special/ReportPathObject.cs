using Synetix.Reporting.Resources;
using static Synetix.Reporting.Resources.ReportResources;

namespace Synetix.Reporting.Elements.Special
{
    /// <summary>
    /// Represents a Text object which contains the printing report's own location (it's path), can be modified
    /// </summary>
    public sealed class ReportPathObject : TextObject
    {
        /// <summary>
        /// The resource text is the placeholder shown while designing; at bind time the document
        /// path replaces it.
        /// </summary>
        public ReportPathObject() : base(REPORT_PATH)
        {
        }

        /// <inheritdoc />
        protected override void BindData(in ReportDocument document, in object sourceItem)
        {
            // The path is copied as stored in the document, with no shortening or formatting.
            _givenText = document.ReportPath;
        }
    }
}
