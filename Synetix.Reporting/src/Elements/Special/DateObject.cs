/*
 * Renders the current local date as the element's text, using either a preset pattern chosen by
 * the DateFormat enum or a user-supplied custom pattern. BindData calls GetDateFormat to turn
 * these two properties into a .NET date format string, then formats DateTime.Now with it.
 * EvaluateFormulas can overwrite both properties from document formulas, looked up by property
 * name, after the base class has evaluated its own.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Synetix.Reporting.Resources;

namespace Synetix.Reporting.Elements.Special
{
    /// <summary>
    /// Represents a <see cref="DateTime"/> object with fixed (but modifible) formatting
    /// </summary>
    public sealed class DateObject : TextObject
    {
        /// <summary>
        /// Parameterless construction uses the Default preset, which renders as dd/MM/yyyy.
        /// </summary>
        public DateObject() : this(DateFormat.Default)
        {
        }

        public DateObject(DateFormat format)
        {
            DateFormat = format;
        }

        public DateObject(string format)
        {
            // Setting Custom is what makes GetDateFormat read CustomDateFormat; with any other
            // value the custom string is ignored.
            DateFormat = DateFormat.Custom;
            CustomDateFormat = format;
        }

        /// <summary>
        /// Gets or sets the element <see cref="DateFormat"/>
        /// </summary>
        [Browsable(true)]
        [Display(
            Name = nameof(ReportResources.DateFormat),
            Description = nameof(ReportResources.DateFormatDescr),
            GroupName = nameof(ReportResources.DateTime), 
            ResourceType = typeof(ReportResources))]
        public DateFormat DateFormat { get; set; }

        /// <summary>
        /// Gets or sets the element CustomDateFormat
        /// </summary>
        [Browsable(true)]
        [Display(
            Name = nameof(ReportResources.CustomDateFormat), 
            Description = nameof(ReportResources.CustomDateFormatDescr), 
            GroupName = nameof(ReportResources.DateTime), 
            ResourceType = typeof(ReportResources))]
        public string CustomDateFormat { get; set; } = "dd/MM/yyyy";

        /// <inheritdoc />
        protected override void BindData(in ReportDocument document, in object sourceItem)
        {
            // ToString uses the current culture, so '/' becomes the culture's date separator and
            // month and day names are localized; the source item plays no part in the text.
            _givenText = DateTime.Now.ToString(GetDateFormat());
        }

        private string GetDateFormat()
        {
            // A local copy lets a rejected custom pattern fall back to Default without changing
            // the DateFormat property itself.
            var dateFormat = DateFormat;
            var formatString = string.Empty;

            if (DateFormat == DateFormat.Custom)
            {
                formatString = CustomDateFormat;
            }

            // A custom pattern may contain only d, M, y, space and slash. For example,
            // "dd.MM.yyyy" contains '.', so the element falls back to "dd/MM/yyyy". For presets
            // the string is still empty here, so the check passes.
            if (formatString.Any(x => x != 'd' && x != 'M' && x != 'y' && x != ' ' && x != '/'))
            {
                dateFormat = DateFormat.Default;
                formatString = string.Empty;
            }

            // Custom has no case, so a custom pattern that passed the check is returned unchanged,
            // and each preset appends to the empty string.
            switch (dateFormat)
            {
                case DateFormat.DayDefault:
                    formatString += "dddd dd/MM/yyyy";
                    break;
                case DateFormat.DayMonthDefault:
                    formatString += "dddd dd MMMM yyyy";
                    break;
                case DateFormat.Default:
                    formatString += "dd/MM/yyyy";
                    break;
                case DateFormat.InverseDefault:
                    formatString += "MM/dd/yyyy";
                    break;
                case DateFormat.MonthDeafult:
                    formatString += "dd MMMM yyyy";
                    break;
            }

            return formatString;
        }

        /// <inheritdoc />
        protected override void EvaluateFormulas(in ReportDocument document, in object[] source)
        {
            base.EvaluateFormulas(document, source);

            // Formulas maps a property name to a formula key, which the document resolves to the
            // formula that is evaluated.
            if (Formulas.ContainsKey(nameof(DateFormat)))
            {
                DateFormat = document.GetFormulaByKey(Formulas[nameof(DateFormat)]).Evaluate<DateFormat>(document, source);
            }

            if (Formulas.ContainsKey(nameof(CustomDateFormat)))
            {
                CustomDateFormat = document.GetFormulaByKey(Formulas[nameof(CustomDateFormat)]).EvaluateString(document, source);
            }
        }
    }
}
