using Synetix.Reporting.Resources;
using static Synetix.Reporting.Resources.ReportResources;

namespace Synetix.Reporting.Elements.Special
{
    /// <summary>
    /// Represents a Text object which contains the printing report's comments, can be modified
    /// </summary>
    public sealed class ReportCommentsObject : TextObject
    {
        /// <summary>
        /// The resource text is the placeholder shown while designing; at bind time the document
        /// comments replace it.
        /// </summary>
        public ReportCommentsObject() : base(REPORT_COMMENTS)
        {

        }

        /// <inheritdoc />
        protected override void BindData(in ReportDocument document, in object sourceItem)
        {
            // The document value is copied unchanged, so an empty comment prints as empty text.
            _givenText = document.Comments;
        }
    }
}
