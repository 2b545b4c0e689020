using Synetix.Reporting.Resources;
using static Synetix.Reporting.Resources.ReportResources;

namespace Synetix.Reporting.Elements.Special
{
    /// <summary>
    /// Represents a Text object which contains the printing report's author, can be modified
    /// </summary>
    public sealed class ReportAuthorObject : TextObject
    {
        /// <summary>
        /// The resource text is the placeholder shown while designing; at bind time the document
        /// author replaces it.
        /// </summary>
        public ReportAuthorObject() : base(REPORT_AUTHOR)
        {
           
        }

        /// <inheritdoc />
        protected override void BindData(in ReportDocument document, in object sourceItem)
        {
            // Whatever the document holds is copied as is, including null or empty.
            _givenText = document.Author;
        }
    }
}
