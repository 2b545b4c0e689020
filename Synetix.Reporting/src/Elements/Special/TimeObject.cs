/*
 * Renders the current local time as the element's text, using either a preset pattern chosen by
 * the TimeFormat enum or a user-supplied custom pattern. BindData calls GetTimeFormat to turn
 * these two properties into a .NET time format string, then formats DateTime.Now with it.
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
    public sealed class TimeObject : TextObject
    {
        /// <summary>
        /// Parameterless construction uses Default24, which renders as HH:mm:ss.
        /// </summary>
        public TimeObject() : this(TimeFormat.Default24)
        {
            
        }

        public TimeObject(string format)
        {
            // Setting Custom is what makes GetTimeFormat read CustomTimeFormat; with any other
            // value the custom string is ignored.
            TimeFormat = TimeFormat.Custom;
            CustomTimeFormat = format;
        }

        public TimeObject(TimeFormat format)
        {
            TimeFormat = format;
        }

        /// <summary>
        /// Gets or sets the element <see cref="TimeFormat"/>
        /// </summary>
        [Browsable(true)]
        [Display(
            Name = nameof(ReportResources.TimeFormat),
            Description = nameof(ReportResources.TimeFormatDescr),
            GroupName = nameof(ReportResources.DateTime),
            ResourceType = typeof(ReportResources))]
        public TimeFormat TimeFormat { get; set; }

        /// <summary>
        /// Gets or sets the element CustomTimeFormat
        /// </summary>
        [Browsable(true)]
        [Display(
            Name = nameof(ReportResources.CustomTimeFormat),
            Description = nameof(ReportResources.CustomTimeFormatDescr),
            GroupName = nameof(ReportResources.DateTime),
            ResourceType = typeof(ReportResources))]
        public string CustomTimeFormat { get; set; } = "HH:mm:ss";

        /// <inheritdoc />
        protected override void BindData(in ReportDocument document, in object sourceItem)
        {
            // The current culture supplies the ':' separator and the AM/PM designator; the source
            // item is not used.
            _givenText = DateTime.Now.ToString(GetTimeFormat());
        }

        private string GetTimeFormat()
        {
            // A local copy lets a rejected custom pattern fall back to Default24 without changing
            // the TimeFormat property itself.
            var timeFormat = TimeFormat;
            var formatString = string.Empty;

            if (TimeFormat == TimeFormat.Custom)
            {
                formatString = CustomTimeFormat;
            }

            // A custom pattern may contain only h, H, m, s, f, F, z, t, colon and space. For
            // example, "HH.mm" contains '.', so the element falls back to "HH:mm:ss". For presets
            // the string is still empty here, so the check passes.
            if (formatString.Any(x => x != 'h' && x != 'H' && x != 'm' && x != 's' && x != 'f' && x != 'F' && x != 'z' && x != 't' && x != ':' && x != ' '))
            {
                timeFormat = TimeFormat.Default24;
                formatString = string.Empty;
            }

            // Custom has no case, so a custom pattern that passed the check is returned unchanged,
            // and each preset appends to the empty string.
            switch (timeFormat)
            {
                case TimeFormat.Default24:
                    formatString += "HH:mm:ss";
                    break;
                case TimeFormat.Default12:
                    formatString += "hh:mm:ss tt";
                    break;
            }

            return formatString;
        }

        /// <inheritdoc />
        protected override void EvaluateFormulas(in ReportDocument document, in object[] source)
        {
            base.EvaluateFormulas(document, source);

            // Both properties are replaced independently, and GetTimeFormat reads CustomTimeFormat
            // only when TimeFormat is Custom.
            if (Formulas.ContainsKey(nameof(TimeFormat)))
            {
                TimeFormat = document.GetFormulaByKey(Formulas[nameof(TimeFormat)]).Evaluate<TimeFormat>(document, source);
            }

            if (Formulas.ContainsKey(nameof(CustomTimeFormat)))
            {
                CustomTimeFormat = document.GetFormulaByKey(Formulas[nameof(CustomTimeFormat)]).EvaluateString(document, source);
            }
        }
    }
}
