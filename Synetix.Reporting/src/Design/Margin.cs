/*
 * Holds the four side distances of a margin as floats, plus a Formulas map from side name to
 * formula key that EvaluateFormulas uses to overwrite sides in place. The + and - operators
 * combine margins side by side into a new value whose Formulas is a fresh empty map, so formulas
 * on either operand are not carried over. Equality and ToString look only at the four sides.
 */
namespace Synetix.Reporting.Design
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;
    using Synetix.Reporting;
    using Synetix.Reporting.Resources;
    using Newtonsoft.Json;

    public struct Margin
    {
        [Browsable(true), Display(ResourceType = typeof(ReportResources), Name = "TopMargin", Description = "TopMarginDescr", GroupName = "Geometry")]
        public float Top { get; set; }

        [Browsable(true), Display(ResourceType = typeof(ReportResources), Name = "BottomMargin", Description = "BottomMarginDescr", GroupName = "Geometry")]
        public float Bottom { get; set; }

        [Browsable(true), Display(ResourceType = typeof(ReportResources), Name = "LeftMargin", Description = "LeftMarginDescr", GroupName = "Geometry")]
        public float Left { get; set; }

        [Browsable(true),  Display(ResourceType = typeof(ReportResources), Name = "RightMargin", Description = "RightMarginDescr", GroupName = "Geometry")]
        public float Right { get; set; }

        /// <summary>
        /// Keys are the side names Top, Bottom, Left and Right; apart from the constructors only
        /// JSON deserialization through JsonProperty assigns it, and a default Margin leaves it
        /// null.
        /// </summary>
        [Browsable(false), JsonProperty]
        [Display(ResourceType = typeof(ReportResources), Name = "Formulas", Description = "FormulasElemDescr", GroupName = "Formulas")]
        public Dictionary<String, String> Formulas { get; private set; }

        public Margin(float all)
        {
            this.Top = all;
            this.Bottom = all;
            this.Left = all;
            this.Right = all;
            this.Formulas = new Dictionary<String, String>();
        }

        /// <summary>
        /// Argument order is left, top, right, bottom, unlike the order the body assigns in; e.g.
        /// new Margin(1, 2, 3, 4) gives Left 1, Top 2, Right 3, Bottom 4.
        /// </summary>
        public Margin(float left, float top, float right, float bottom)
        {
            this.Top = top;
            this.Bottom = bottom;
            this.Left = left;
            this.Right = right;
            this.Formulas = new Dictionary<String, String>();
        }

        /// <summary>
        /// Built anew on each read, so callers can change the result or its Formulas without
        /// touching other margins.
        /// </summary>
        public static Margin Zero
        {
            get
            {
                return new Margin(0);
            }
        }

        /// <summary>
        /// Example: Margin(5) + Margin(1, 2, 3, 4) gives Left 6, Top 7, Right 8, Bottom 9;
        /// subtraction works the same way and can give negative sides, as no clamping is applied.
        /// </summary>
        public static Margin operator +(Margin margin1, Margin margin2)
        {
            return new Margin(margin1.Left + margin2.Left, margin1.Top + margin2.Top, margin1.Right + margin2.Right, margin1.Bottom + margin2.Bottom);
        }

        public static Margin operator -(Margin margin1, Margin margin2)
        {
            return new Margin(margin1.Left - margin2.Left, margin1.Top - margin2.Top, margin1.Right - margin2.Right, margin1.Bottom - margin2.Bottom);
        }

        /// <summary>
        /// Exact float comparison of the four sides; Formulas is not compared, and Equals relies on
        /// this operator.
        /// </summary>
        public static bool operator ==(Margin m1, Margin m2)
        {
            return m1.Left == m2.Left && m1.Top == m2.Top && m1.Right == m2.Right && m1.Bottom == m2.Bottom;
        }

        public static bool operator !=(Margin m1, Margin m2)
        {
            return !(m1 == m2);
        }

        public override bool Equals(object obj)
        {
            return obj is Margin && (Margin)obj == this;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("{{Left={0},Top={1},Right={2},Bottom={3}}}", this.Left, this.Top, this.Right, this.Bottom);
        }

        /// <summary>
        /// Overwrites only the sides that have a formula entry, in place, so call it on the stored
        /// field or variable rather than on a copy. Margins read without a formula list have a null
        /// Formulas and keep every side.
        /// </summary>
        internal void EvaluateFormulas(in ReportDocument document, in object[] source)
        {
            if (this.Formulas == null) return;
            // Each side is handled on its own; the formula value is a key looked up with
            // document.GetFormulaByKey and evaluated as a float.
            if (this.Formulas.ContainsKey("Top")) {
                this.Top = document.GetFormulaByKey(this.Formulas["Top"]).EvaluateFloat(document, source);
            }
            if (this.Formulas.ContainsKey("Bottom")) {
                this.Bottom = document.GetFormulaByKey(this.Formulas["Bottom"]).EvaluateFloat(document, source);
            }
            if (this.Formulas.ContainsKey("Left")) {
                this.Left = document.GetFormulaByKey(this.Formulas["Left"]).EvaluateFloat(document, source);
            }
            if (this.Formulas.ContainsKey("Right")) {
                this.Right = document.GetFormulaByKey(this.Formulas["Right"]).EvaluateFloat(document, source);
            }
        }
    }
}
