/*
 * Renders the current local date and time as the element's text. The text comes from either a
 * preset date pattern plus a preset time pattern, or a single custom pattern that covers both.
 * BindData calls GetDateTimeFormat to build the .NET format string and formats DateTime.Now with
 * it. EvaluateFormulas can replace TimeFormat, DateFormat and CustomDateTimeFormat from document
 * formulas, looked up by property name, after the base class has evaluated its own.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Synetix.Reporting.Resources;

namespace Synetix.Reporting.Elements.Special
{
    /// <summary>
    /// Represents a <see cref="DateTime"/> object with fixed (but modifible) formatting
    /// </summary>
    public sealed class DateTimeObject : TextObject
    {
        /// <summary>
        /// The defaults render as "dd/MM/yyyy HH:mm:ss".
        /// </summary>
        public DateTimeObject() : this(DateFormat.Default, TimeFormat.Default24)
        {

        }

        public DateTimeObject(DateFormat dateFormat, TimeFormat timeFormat)
        {
            // If either part is Custom, both are switched to Custom, because GetDateTimeFormat
            // then uses the one custom pattern for the date and the time together.
            if (dateFormat == DateFormat.Custom || timeFormat == TimeFormat.Custom)
            {
                DateFormat = DateFormat.Custom;
                TimeFormat = TimeFormat.Custom;
            }
            else
            {
                DateFormat = dateFormat;
                TimeFormat = timeFormat;
            }
        }

        public DateTimeObject(string format)
        {
            DateFormat = DateFormat.Custom;
            TimeFormat = TimeFormat.Custom;
            // The pattern is stored as given, with no character check here or in
            // GetDateTimeFormat.
            CustomDateTimeFormat = format;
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
        /// Gets or sets the element CustomDateTimeFormat
        /// </summary>
        [Browsable(true)]
        [Display(
            Name = nameof(ReportResources.CustomDateTimeFormat),
            Description = nameof(ReportResources.CustomDateTimeFormatDescr),
            GroupName = nameof(ReportResources.DateTime), 
            ResourceType = typeof(ReportResources))]
        public string CustomDateTimeFormat { get; set; } = "dd/MM/yyyy HH:mm:ss";

        /// <inheritdoc />
        protected override void BindData(in ReportDocument document, in object sourceItem)
        {
            // The current culture applies, so separators, month names and AM/PM designators are
            // localized; the source item is not used.
            _givenText = DateTime.Now.ToString(GetDateTimeFormat());
        }

        private string GetDateTimeFormat()
        {
            var formatString = string.Empty;
            // Either flag alone is enough to return the custom pattern. Unlike DateObject and
            // TimeObject, this pattern is returned without any character check.
            if (DateFormat == DateFormat.Custom || TimeFormat == TimeFormat.Custom)
            {
                return CustomDateTimeFormat;
            }

            switch (DateFormat)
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

            // A space always joins the two presets. For example, DayMonthDefault with Default12
            // gives "dddd dd MMMM yyyy hh:mm:ss tt".
            formatString += " ";

            switch (TimeFormat)
            {
                case TimeFormat.Default24:
                    formatString += "HH:mm:ss";
                    break;
                case TimeFormat.Default12:
                    // tt adds the AM/PM designator of the current culture.
                    formatString += "hh:mm:ss tt";
                    break;
            }

            return formatString;
        }

        /// <inheritdoc />
        protected override void EvaluateFormulas(in ReportDocument document, in object[] source)
        {
            base.EvaluateFormulas(document, source);

            // The two enum formulas are applied independently. A formula that sets only one of
            // them to Custom still makes GetDateTimeFormat use CustomDateTimeFormat, whereas the
            // constructor sets both.
            if (Formulas.ContainsKey(nameof(TimeFormat)))
            {
                TimeFormat = document.GetFormulaByKey(Formulas[nameof(TimeFormat)]).Evaluate<TimeFormat>(document, source);
            }

            if (Formulas.ContainsKey(nameof(DateFormat)))
            {
                DateFormat = document.GetFormulaByKey(Formulas[nameof(DateFormat)]).Evaluate<DateFormat>(document, source);
            }

            if (Formulas.ContainsKey(nameof(CustomDateTimeFormat)))
            {
                CustomDateTimeFormat = document.GetFormulaByKey(Formulas[nameof(CustomDateTimeFormat)]).EvaluateString(document, source);
            }
        }
    }
}
