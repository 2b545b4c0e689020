/*
 * Shows page-numbering text by filling a localized template from ReportResources with the
 * document's current printing page and, for two of the formats, its total page count. The Format
 * enum chooses the template each time BindData runs. EvaluateFormulas can replace Format from a
 * document formula after the base class has evaluated its own.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Synetix.Reporting.Resources;

namespace Synetix.Reporting.Elements.Special
{
    /// <summary>
    /// Represents a Text object which shows the page count for the printing report
    /// </summary>
    public sealed class PageCountObject : TextObject
    {
        /// <summary>
        /// Defaults to PageXofY, which shows both the current page and the total page count.
        /// </summary>
        public PageCountObject() : this(PageFormat.PageXofY)
        {
            
        }

        public PageCountObject(PageFormat format)
        {
            Format = format;
        }

        [Browsable(true)]
        [Display(
            Name = nameof(ReportResources.PageCountFormat),
            Description = nameof(ReportResources.PageCountFormatDescr),
            GroupName = nameof(ReportResources.Text), 
            ResourceType = typeof(ReportResources))]
        public PageFormat Format { get; set; }

        /// <inheritdoc />
        protected override void BindData(in ReportDocument document, in object sourceItem)
        {
            // A Format value outside these three cases leaves _givenText as it was.
            switch (Format)
            {
                case PageFormat.PageXofY:
                    _givenText = string.Format(ReportResources.PAGE_X_OF_Y, document.CurrentPrintingPage, document.TotalPrintingPages);
                    break;
                case PageFormat.PageX:
                    // Only the current page is passed, so this template is filled with a single
                    // value.
                    _givenText = string.Format(ReportResources.PAGE_X, document.CurrentPrintingPage);
                    break;
                case PageFormat.PageXOverY:
                    _givenText = string.Format(ReportResources.PAGE_X_OVER_Y, document.CurrentPrintingPage, document.TotalPrintingPages);
                    break;
            }
        }

        /// <inheritdoc />
        protected override void EvaluateFormulas(in ReportDocument document, in object[] source)
        {
            base.EvaluateFormulas(document, source);

            if (Formulas.ContainsKey(nameof(Format)))
            {
                // The formula is looked up by the property name and must evaluate to a PageFormat
                // value.
                Format = document.GetFormulaByKey(Formulas[nameof(Format)]).Evaluate<PageFormat>(document, source);
            }
        }
    }
}
