/*
 * Describes a box border (one color, one stroke width and a style for each side) and draws it
 * either onto a System.Drawing print page or onto an iText PDF canvas. Both drawing paths first
 * check CanDraw, then stroke each side that is not None. A Double side also gets an inner parallel
 * line, pulled in by DOUBLE_BORDER_SPACING times the width. A Formulas map keyed by property name
 * lets EvaluateFormulas overwrite properties from report data in place, so the evaluated values
 * only show if it runs on the stored value before drawing.
 */
namespace Synetix.Reporting.Design
{
    using Newtonsoft.Json;
    using Synetix.Reporting;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Xml.Serialization;
    using Synetix.Reporting.Resources;
    using Synetix.Reporting.Extensions;
    using iText.Kernel.Pdf.Canvas;
    using iText.Kernel.Colors;

    public struct Border
    {
        /// <summary>
        /// Multiplier for the gap of a Double side: the inner line sits DOUBLE_BORDER_SPACING *
        /// Width from the outer one, e.g. 3 units for width 1 and 6 for width 2.
        /// </summary>
        public const Int32 DOUBLE_BORDER_SPACING = 3;

        [Browsable(true), Display(ResourceType = typeof(ReportResources), Name = "BorderColor", Description = "LineColorDescr", GroupName = "Aspect")]
        public Color BorderColor { get; set; }

        [Browsable(true), Display(ResourceType = typeof(ReportResources), Name = "TopBorder", Description = "TopBorderDescr", GroupName = "Aspect")]
        public BorderStyle TopBorder { get; set; }

        [Browsable(true), Display(ResourceType = typeof(ReportResources), Name = "BottomBorder", Description = "BottomBorderDescr", GroupName = "Aspect")]
        public BorderStyle BottomBorder { get; set; }

        [Browsable(true), Display(ResourceType = typeof(ReportResources), Name = "LeftBorder", Description = "LeftBorderDescr", GroupName = "Aspect")]
        public BorderStyle LeftBorder { get; set; }

        [Browsable(true), Display(ResourceType = typeof(ReportResources), Name = "RightBorder", Description = "RightBorderDescr", GroupName = "Aspect")]
        public BorderStyle RightBorder { get; set; }

        /// <summary>
        /// Stroke width shared by every side; it also scales the Double gap and, in PDF output, the
        /// half-width inset. Zero or less makes CanDraw false, so nothing is drawn.
        /// </summary>
        [Browsable(true), Display(ResourceType = typeof(ReportResources), Name = "Thickness", Description = "ThicknessDescr", GroupName = "Aspect")]
        public float Width { get; set; }

        /// <summary>
        /// Maps a property name (BorderColor, TopBorder, BottomBorder, LeftBorder, RightBorder,
        /// Width) to a formula key that EvaluateFormulas resolves through the document. The setter
        /// is private, so apart from the constructors only JSON deserialization, allowed by
        /// JsonProperty, assigns it; a default-constructed Border leaves it null.
        /// </summary>
        [Browsable(false), JsonProperty]
        [Display(ResourceType = typeof(ReportResources), Name = "Formulas", Description = "FormulasElemDescr", GroupName = "Formulas")]
        public Dictionary<String, String> Formulas { get; private set; }

        /// <summary>
        /// Width 1 and all four sides Solid.
        /// </summary>
        public Border(Color color) : this(color, 1)
        {

        }

        public Border(Color color, float width) : this(color, width, BorderStyle.Solid, BorderStyle.Solid, BorderStyle.Solid, BorderStyle.Solid) {

        }

        /// <summary>
        /// Parameter order is left, top, bottom, right, unlike Margin's left, top, right, bottom;
        /// each call gets its own empty Formulas.
        /// </summary>
        public Border(Color color, float width, BorderStyle left, BorderStyle top, BorderStyle bottom, BorderStyle right)
        {
            this.BorderColor = color;
            this.TopBorder = top;
            this.BottomBorder = bottom;
            this.LeftBorder = left;
            this.RightBorder = right;
            this.Width = width;
            this.Formulas = new Dictionary<String, String>();
        }

        /// <summary>
        /// Each preset is built anew on every read, so changing one result or its Formulas never
        /// affects another; all presets are black with width 1.
        /// </summary>
        public static Border DefaultSolid
        {
            get
            {
                return new Border(Color.Black, 1, BorderStyle.Solid, BorderStyle.Solid, BorderStyle.Solid, BorderStyle.Solid);
            }
        }

        public static Border DefaultDot
        {
            get
            {
                return new Border(Color.Black, 1, BorderStyle.Dot, BorderStyle.Dot, BorderStyle.Dot, BorderStyle.Dot);
            }
        }

        public static Border DefaultDash
        {
            get
            {
                return new Border(Color.Black, 1, BorderStyle.Dash, BorderStyle.Dash, BorderStyle.Dash, BorderStyle.Dash);
            }
        }

        public static Border DefaultDouble
        {
            get
            {
                return new Border(Color.Black, 1, BorderStyle.Double, BorderStyle.Double, BorderStyle.Double, BorderStyle.Double);
            }
        }

        /// <summary>
        /// All sides None, so CanDraw returns false and neither draw method strokes anything.
        /// </summary>
        public static Border Empty
        {
            get{
                return new Border(Color.Black, 1, BorderStyle.None, BorderStyle.None, BorderStyle.None, BorderStyle.None);
            }
        }

        /// <summary>
        /// Draws in page coordinates, with lines along the rectangle's edges: top at rect.Y, bottom
        /// at rect.Y + rect.Height. Each side gets its own pen from its style, released by the
        /// using declaration at the end of that block. A Double side's second line lies inside the
        /// rectangle and is shortened at an end only where the adjoining side is also Double, so
        /// the inner lines meet at an inner corner. Example: rect (10, 20, 100, 50), width 1, top
        /// and left Double, right Solid: inner top runs from x 13 to 110 at y 23.
        /// </summary>
        internal void DrawPrint(PrintPageEventArgs e, RectangleF rect)
        {
            if (CanDraw()) {
                if (this.TopBorder != BorderStyle.None) {
                    using var pen = this.TopBorder.CreatePen(this.BorderColor, this.Width);
                    e.Graphics.DrawLine(pen, rect.X, rect.Y, rect.X + rect.Width, rect.Y);

                    if (this.TopBorder == BorderStyle.Double) {
                        e.Graphics.DrawLine(pen,
                            rect.X + (this.LeftBorder == BorderStyle.Double ? DOUBLE_BORDER_SPACING * this.Width : 0), rect.Y + DOUBLE_BORDER_SPACING * Width,
                            rect.X + rect.Width - (this.RightBorder == BorderStyle.Double ? DOUBLE_BORDER_SPACING * this.Width : 0), rect.Y + DOUBLE_BORDER_SPACING * Width);
                    }
                }

                if (this.BottomBorder != BorderStyle.None) {
                    using var pen = this.BottomBorder.CreatePen(this.BorderColor, this.Width);
                    e.Graphics.DrawLine(pen, rect.X, rect.Y + rect.Height, rect.X + rect.Width, rect.Y + rect.Height);

                    // The inner bottom line sits above the outer one because page y grows
                    // downward.
                    if (this.BottomBorder == BorderStyle.Double) {
                        e.Graphics.DrawLine(pen,
                            rect.X + (this.LeftBorder == BorderStyle.Double ? DOUBLE_BORDER_SPACING * this.Width : 0), rect.Y + rect.Height - DOUBLE_BORDER_SPACING * Width,
                            rect.X + rect.Width - (this.RightBorder == BorderStyle.Double ? DOUBLE_BORDER_SPACING * this.Width : 0), rect.Y + rect.Height - DOUBLE_BORDER_SPACING * Width);
                    }
                }

                if (this.LeftBorder != BorderStyle.None) {
                    using var pen = this.LeftBorder.CreatePen(this.BorderColor, this.Width);
                    e.Graphics.DrawLine(pen, rect.X, rect.Y, rect.X, rect.Y + rect.Height);

                    if (this.LeftBorder == BorderStyle.Double) {
                        e.Graphics.DrawLine(pen,
                            rect.X + DOUBLE_BORDER_SPACING * this.Width, rect.Y + (this.TopBorder == BorderStyle.Double ? DOUBLE_BORDER_SPACING * this.Width : 0),
                            rect.X + DOUBLE_BORDER_SPACING * this.Width, rect.Y + rect.Height - (this.BottomBorder == BorderStyle.Double ? DOUBLE_BORDER_SPACING * this.Width : 0));
                    }
                }

                if (this.RightBorder != BorderStyle.None) {
                    using var pen = this.RightBorder.CreatePen(this.BorderColor, this.Width);
                    e.Graphics.DrawLine(pen, rect.X + rect.Width, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);

                    if (this.RightBorder == BorderStyle.Double) {
                        e.Graphics.DrawLine(pen,
                            rect.X + rect.Width - DOUBLE_BORDER_SPACING * this.Width, rect.Y + (this.TopBorder == BorderStyle.Double ? DOUBLE_BORDER_SPACING * this.Width : 0),
                            rect.X + rect.Width - DOUBLE_BORDER_SPACING * this.Width, rect.Y + rect.Height - (this.BottomBorder == BorderStyle.Double ? DOUBLE_BORDER_SPACING * this.Width : 0));
                    }
                }
            }
        }

        /// <summary>
        /// Draws in the canvas's own coordinates, from the origin to width by height, with y
        /// growing upward as in PDF, so the top edge is near height and the bottom near 0. Every
        /// path is inset by half the stroke width because a PDF stroke is centered on its path,
        /// which keeps the whole line inside the box. Example: Width 2, width 100, height 40: the
        /// top runs from (1, 39) to (99, 39), and a Double top adds an inner line at y 40 - 6 - 1 =
        /// 33.
        /// </summary>
        internal void DrawPdf(PdfCanvas canvas, float width, float height)
        {
            if (CanDraw()) {
                // Line width and color are set once for all sides, while the dash pattern is reset
                // for each side because sides can differ in style; only R, G and B are passed, so
                // the alpha channel of BorderColor is not used.
                canvas.SetLineWidth(this.Width);
                canvas.SetStrokeColor(new DeviceRgb(this.BorderColor.R, this.BorderColor.G, this.BorderColor.B));

                if (this.TopBorder != BorderStyle.None) {
                    SetPdfStrokeStyle(canvas, this.TopBorder);
                    canvas.MoveTo(Width / 2, height - Width / 2).LineTo(width - Width/2, height - Width / 2).ClosePathStroke();

                    if (this.TopBorder == BorderStyle.Double) {
                        canvas.MoveTo(Width / 2 + (this.LeftBorder == BorderStyle.Double ? DOUBLE_BORDER_SPACING * Width : 0), height - DOUBLE_BORDER_SPACING * Width - Width / 2)
                            .LineTo(width - Width / 2 - (this.RightBorder == BorderStyle.Double ? DOUBLE_BORDER_SPACING * Width : 0), height - DOUBLE_BORDER_SPACING * Width - Width / 2)
                            .ClosePathStroke();
                    }
                }

                if (this.BottomBorder != BorderStyle.None) {
                    SetPdfStrokeStyle(canvas, this.BottomBorder);
                    canvas.MoveTo(Width / 2, Width / 2).LineTo(width - Width / 2, Width / 2).ClosePathStroke();

                    if(this.BottomBorder == BorderStyle.Double) {
                        // The inner bottom line is raised by the gap, because y grows upward here.
                        canvas.MoveTo(Width / 2 + (this.LeftBorder == BorderStyle.Double ? DOUBLE_BORDER_SPACING * Width : 0), DOUBLE_BORDER_SPACING * Width + Width / 2)
                            .LineTo(width - Width / 2 - (this.RightBorder == BorderStyle.Double ? DOUBLE_BORDER_SPACING * Width : 0), DOUBLE_BORDER_SPACING * Width + Width / 2)
                            .ClosePathStroke();
                    }
                }

                if (this.LeftBorder != BorderStyle.None) {
                    SetPdfStrokeStyle(canvas, this.LeftBorder);
                    canvas.MoveTo(Width / 2, height - Width / 2).LineTo(Width / 2, Width / 2).ClosePathStroke();

                    if (this.LeftBorder == BorderStyle.Double) {
                        // Inner vertical line, cut short at the top or bottom only where that side
                        // is also Double.
                        canvas.MoveTo(Width / 2 + DOUBLE_BORDER_SPACING * Width, height - (this.TopBorder == BorderStyle.Double ? DOUBLE_BORDER_SPACING * Width : 0) - Width / 2)
                            .LineTo(Width / 2 + DOUBLE_BORDER_SPACING * Width, (this.BottomBorder == BorderStyle.Double ? DOUBLE_BORDER_SPACING * Width : 0) + Width / 2)
                            .ClosePathStroke();
                    }
                }

                if (this.RightBorder != BorderStyle.None) {
                    SetPdfStrokeStyle(canvas, this.RightBorder);
                    canvas.MoveTo(width - Width / 2, height - Width / 2).LineTo(width - Width / 2, Width / 2).ClosePathStroke();

                    if (this.RightBorder == BorderStyle.Double) {
                        canvas.MoveTo(width - Width / 2 - DOUBLE_BORDER_SPACING * Width, height - (this.TopBorder == BorderStyle.Double ? DOUBLE_BORDER_SPACING * Width : 0) - Width / 2)
                            .LineTo(width - Width / 2 - DOUBLE_BORDER_SPACING * Width, (this.BottomBorder == BorderStyle.Double ? DOUBLE_BORDER_SPACING * Width : 0) + Width / 2)
                            .ClosePathStroke();
                    }
                }
                
            }
        }

        /// <summary>
        /// Sets the dash as on length, off length and phase: Dash strokes 5 on and 2 off, Dot 2 on
        /// and 2 off. Every other style, Solid and Double included, gets an off length of 0, which
        /// gives a continuous line and replaces any pattern left from the previous side.
        /// </summary>
        private void SetPdfStrokeStyle(PdfCanvas canvas, BorderStyle style)
        {
            switch(style) {
                case BorderStyle.Dash: canvas.SetLineDash(5, 2, 1); break;
                case BorderStyle.Dot: canvas.SetLineDash(2, 2, 1); break;
                default:canvas.SetLineDash(1, 0, 1); break;
            }
        }

        /// <summary>
        /// True only when the width is positive, the color is not Color.Transparent and at least
        /// one side is not None; both draw methods do nothing otherwise.
        /// </summary>
        public Boolean CanDraw()
        {
            return this.Width > 0 && this.BorderColor != Color.Transparent && (this.TopBorder != BorderStyle.None || this.BottomBorder != BorderStyle.None || this.LeftBorder != BorderStyle.None || RightBorder != BorderStyle.None);
        }

        /// <summary>
        /// Lists the four styles and the width; the color and Formulas are left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{{Left={0},Top={1},Right={2},Bottom={3},Width={4}}}", this.LeftBorder.ToString(), this.TopBorder.ToString(), this.RightBorder.ToString(), this.BottomBorder.ToString(), Width);
        }

        public override bool Equals(object obj)
        {
            return obj is Border && (Border)obj == this;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Replaces each property that has a formula entry with that formula's result for source,
        /// while properties without an entry keep their value. This changes the instance in place,
        /// so call it on the stored field or variable rather than on a copy. A border read without
        /// a formula list has a null Formulas and keeps every value.
        /// </summary>
        internal void EvaluateFormulas(in ReportDocument document, in object[] source)
        {
            if (this.Formulas == null) return;
            // Each key is a property name and its value is a formula key resolved by
            // document.GetFormulaByKey; the result goes through the typed evaluator matching that
            // property.
            if (this.Formulas.ContainsKey("BorderColor")) {
                this.BorderColor = document.GetFormulaByKey(this.Formulas["BorderColor"]).EvaluateColor(document, source);
            }
            if (this.Formulas.ContainsKey("TopBorder")) {
                this.TopBorder = document.GetFormulaByKey(this.Formulas["TopBorder"]).Evaluate<BorderStyle>(document, source);
            }
            if (this.Formulas.ContainsKey("BottomBorder")) {
                this.BottomBorder = document.GetFormulaByKey(this.Formulas["BottomBorder"]).Evaluate<BorderStyle>(document, source);
            }
            if (this.Formulas.ContainsKey("LeftBorder")) {
                this.LeftBorder = document.GetFormulaByKey(this.Formulas["LeftBorder"]).Evaluate<BorderStyle>(document, source);
            }
            if (this.Formulas.ContainsKey("RightBorder")) {
                this.RightBorder = document.GetFormulaByKey(this.Formulas["RightBorder"]).Evaluate<BorderStyle>(document, source);
            }
            if (this.Formulas.ContainsKey("Width")) {
                this.Width = document.GetFormulaByKey(this.Formulas["Width"]).EvaluateFloat(document, source);
            }
        }

        
        /// <summary>
        /// Compares color, the four styles and width, with exact float equality; Formulas is
        /// ignored, so borders with different formula maps can be equal, and Equals relies on this
        /// operator.
        /// </summary>
        public static Boolean operator ==(Border b1, Border b2)
        {
            return b1.BorderColor == b2.BorderColor && b1.TopBorder == b2.TopBorder && b1.BottomBorder == b2.BottomBorder && b1.LeftBorder == b2.LeftBorder
                && b1.RightBorder == b2.RightBorder && b1.Width == b2.Width;
        }

        public static Boolean operator !=(Border b1, Border b2)
        {
            return !(b1 == b2);
        }

    }
}
