using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace Synetix.Reporting.Formulas
{
    /// <summary>
    /// A formula of a report, kept in <see cref="ReportDocument.Formulas"/> under its key and
    /// named by that key in an element's formula list. A plain formula's value is its
    /// <see cref="Text"/>, read as the target type ("12.5", "true", "Red", "Dash").
    /// </summary>
    public class Formula
    {
        /// <summary>The formula text.</summary>
        public string Text { get; set; }

        /// <summary>
        /// What a compiled formula gets: the current row of each data source, keyed by the short
        /// name of its type, so <c>dataSource["ReportPlayers"]</c> is the current ReportPlayers row.
        /// </summary>
        public class EvaluationModel
        {
            public Dictionary<string, object> dataSource = new Dictionary<string, object>();
        }

        /// <summary>Computes the raw value for the current rows.</summary>
        protected virtual object GetValue(in ReportDocument document, in object[] source) => Text;

        /// <summary>
        /// Evaluates the formula as <typeparamref name="T"/>; text is read with the type's
        /// converter and other values are converted with the invariant culture.
        /// </summary>
        public T Evaluate<T>(in ReportDocument document, in object[] source)
        {
            object value = GetValue(document, source);
            if (value is T result)
                return result;
            if (value is string text)
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        public Color EvaluateColor(in ReportDocument document, in object[] source) => Evaluate<Color>(document, source);

        public float EvaluateFloat(in ReportDocument document, in object[] source) => Evaluate<float>(document, source);

        public bool EvaluateBool(in ReportDocument document, in object[] source) => Evaluate<bool>(document, source);

        public int EvaluateInt(in ReportDocument document, in object[] source) => Evaluate<int>(document, source);

        public Vector2 EvaluateVector2(in ReportDocument document, in object[] source) => Evaluate<Vector2>(document, source);

        public Image EvaluateImage(in ReportDocument document, in object[] source) => Evaluate<Image>(document, source);

        public string EvaluateString(in ReportDocument document, in object[] source) => Evaluate<string>(document, source);
    }
}
