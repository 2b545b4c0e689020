using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Drawing.Printing;
using iText.Kernel.Colors;
using iText.Kernel.Pdf.Canvas;
using iText.Layout;
using Synetix.Reporting.Design;
using Synetix.Reporting.Extensions;
using Synetix.Reporting.Resources;
using Color = System.Drawing.Color;

namespace Synetix.Reporting.Elements
{
    /// <summary>
    /// A line report object.
    /// </summary>
    public sealed class LineObject : ReportElement
    {
        /// <summary>
        /// Gap between the two strokes of a Double line, in multiples of StrokeWidth.
        /// </summary>
        public const int DOUBLE_BORDER_SPACING = 3;

        /// <summary>
        /// The style of the stroke. Defaults to a solid line.
        /// </summary>
        [Browsable(true), Display(ResourceType = typeof(ReportResources), Name = "LineStyle", Description = "LineStyleDescr", GroupName = "Aspect")]
        public BorderStyle StrokeStyle { get; set; } = BorderStyle.Solid;

        /// <summary>
        /// Thickness of the line. Defaults to 1.
        /// </summary>
        [Browsable(true), Display(ResourceType = typeof(ReportResources), Name = "Thickness", Description = "ThicknessDescr", GroupName = "Aspect")]
        public float StrokeWidth { get; set; } = 1;

        /// <summary>
        /// Initializes an unset line.
        /// </summary>
        public LineObject()
        {
        }

        /// <summary>
        /// Set a simple line.
        /// </summary>
        /// <param name="start">The starting point of the line.</param>
        /// <param name="end">The end point of the line.</param>
        public LineObject(Vector2 start, Vector2 end) : this(start, end, BorderStyle.Solid, 1, Color.Black)
        {
        }
        
        /// <summary>
        /// Set a line with full properties.
        /// </summary>
        /// <param name="start">The starting position of the line.</param>
        /// <param name="end">The end position of the line.</param>
        /// <param name="style">The stroke style of the line.</param>
        /// <param name="strokeWidth">The width of the line.</param>
        /// <param name="strokeColor">The color of the line.</param>
        public LineObject(Vector2 start, Vector2 end, BorderStyle style, float strokeWidth, Color strokeColor)
        {
            Position = start;

            // The end point is stored as a signed offset from Position, so Width and Height may be
            // negative for lines drawn leftward or upward.
            Width = end.X - start.X;
            Height = end.Y - start.Y;
            
            StrokeStyle = style;
            StrokeWidth = strokeWidth;

            // The stroke colour is kept in BackgroundColor, which both draw paths read as the line
            // colour.
            BackgroundColor = strokeColor;
        }

        /// <summary>
        /// Set a simple line.
        /// </summary>
        /// <param name="x1">The start point of the line on the X axis.</param>
        /// <param name="y1">The start point of the line on the Y axis.</param>
        /// <param name="x2">The end point of the line on the X axis.</param>
        /// <param name="y2">The end point of the line on the Y axis.</param>
        public LineObject(float x1, float y1, float x2, float y2) : this(new Vector2(x1, y1), new Vector2(x2, y2), BorderStyle.Solid, 1, Color.Black)
        {
        }

        /// <summary>
        /// Set a simple line.
        /// </summary>
        /// <param name="x1">The start point of the line on the X axis.</param>
        /// <param name="y1">The start point of the line on the Y axis.</param>
        /// <param name="x2">The end point of the line on the X axis.</param>
        /// <param name="y2">The end point of the line on the Y axis.</param>
        /// <param name="style">The stroke style of the line.</param>
        /// <param name="strokeWidth">The width of the line.</param>
        /// <param name="strokeColor">The color of the line.</param>
        public LineObject(float x1, float y1, float x2, float y2, BorderStyle style, float strokeWidth, Color strokeColor) : this(new Vector2(x1, y1), new Vector2(x2, y2), style, strokeWidth, strokeColor)
        {
        }

        /// <inheritdoc/>
        internal override void DrawPrint(PrintPageEventArgs e, in ReportDocument document, in object bindingSource, float topOffset)
        {
            // Formulas run before the CanRender check so that formula-driven width and style are
            // current for this draw.
            EvaluateFormulas(document, bindingSource);

            if (!CanRender)
                return;

            // Shifts the origin to the printable margin plus the band offset, so the positions
            // below are relative to the margin. The transform is reset at the end so later
            // elements start from the untouched origin.
            e.Graphics.TranslateTransform(e.MarginBounds.X, e.MarginBounds.Y + topOffset);

            using var pen = Extensions.GdiExtensions.CreatePen(StrokeStyle, BackgroundColor, StrokeWidth);
            // The printer graphics use hundredths of an inch by default, hence ToInches * 100. For
            // example, 0.5 inch becomes 50.
            e.Graphics.DrawLine(pen, Mathf.ToInches(Position.X, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                Mathf.ToInches(Position.Y, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                Mathf.ToInches(Position.X + Width, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                Mathf.ToInches(Position.Y + Height, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100);

            // The second stroke sits DOUBLE_BORDER_SPACING * StrokeWidth report units lower. With
            // width 2, that is 6 units below the first stroke. Only Y is shifted, so both strokes
            // of a sloped line stay parallel.
            if (StrokeStyle == BorderStyle.Double)
            {
                e.Graphics.DrawLine(pen, Mathf.ToInches(Position.X, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                    Mathf.ToInches(Position.Y + DOUBLE_BORDER_SPACING * StrokeWidth, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                    Mathf.ToInches(Position.X + Width, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                    Mathf.ToInches(Position.Y + Height + DOUBLE_BORDER_SPACING * StrokeWidth, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100);
            }

            e.Graphics.ResetTransform();
        }

        /// <inheritdoc/>
        internal override void DrawPdf(Document pdf, in ReportDocument document, in object bindingSource, float topOffset)
        {
            // Formulas are evaluated on every draw, so values can change per bound record.
            EvaluateFormulas(document, bindingSource);

            if (!CanRender)
                return;

            // Draws onto the page most recently added to the PDF, which the caller must have
            // created for this band.
            var page = pdf.GetPdfDocument().GetLastPage();

            var canvas = new PdfCanvas(page);
            canvas.SetLineWidth(StrokeWidth);

            switch (StrokeStyle)
            {
                case BorderStyle.Dash:
                    // The dash pattern is on-length, off-length and phase, in points.
                    canvas.SetLineDash(5, 2, 1);
                    break;
                case BorderStyle.Dot:
                    canvas.SetLineDash(2, 2, 1);
                    break;
                default:
                    // An off length of 0 gives an unbroken stroke, which Solid, Double and any
                    // other style use.
                    canvas.SetLineDash(1, 0, 1);
                    break;
            }

            canvas
                .SetStrokeColor(new DeviceRgb(BackgroundColor.R, BackgroundColor.G, BackgroundColor.B))
                .MoveTo(
                    Mathf.ToInches(Position.X + document.ReportSettings.Margins.Left, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72,
                    Mathf.ToInches(-Position.Y - document.ReportSettings.Margins.Top, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72 - topOffset + page.GetPageSize().GetHeight())
                .LineTo(
                    Mathf.ToInches(Position.X + document.ReportSettings.Margins.Left + Width, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72,
                    Mathf.ToInches(-Position.Y - document.ReportSettings.Margins.Top - Height, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72 - topOffset + page.GetPageSize().GetHeight())
                .ClosePathStroke();

            // Subtracting the spacing here moves the second stroke down the page, matching the
            // print path despite the flipped Y axis.
            if (StrokeStyle == BorderStyle.Double)
            {
                canvas
                    .SetStrokeColor(new DeviceRgb(BackgroundColor.R, BackgroundColor.G, BackgroundColor.B))
                    .MoveTo(
                        Mathf.ToInches(Position.X + document.ReportSettings.Margins.Left, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72,
                        Mathf.ToInches(-Position.Y - document.ReportSettings.Margins.Top - DOUBLE_BORDER_SPACING * StrokeWidth, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72 - topOffset + page.GetPageSize().GetHeight())
                    .LineTo(
                        Mathf.ToInches(Position.X + document.ReportSettings.Margins.Left + Width, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72,
                        Mathf.ToInches(-Position.Y - document.ReportSettings.Margins.Top - DOUBLE_BORDER_SPACING * StrokeWidth - Height, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72 - topOffset + page.GetPageSize().GetHeight())
                    .ClosePathStroke();
            }

            // Releases the canvas created for this element only; the page itself stays open.
            canvas.Release();
        }

        /// <inheritdoc/>
        public override bool IsEmpty()
        {
            // A line with zero length in both directions draws nothing. A line with only one of
            // the two at zero is a horizontal or vertical line and is not empty.
            return Width == 0 && Height == 0;
        }

        protected override bool IsDrawEmpty()
        {
            return IsEmpty();
        }

        /// <summary>
        /// A line carries no bound data, so there is nothing to copy from the source.
        /// </summary>
        protected override void BindData(in ReportDocument document, in object source)
        {
            
        }

        protected override void EvaluateFormulas(in ReportDocument document, in object[] source)
        {
            base.EvaluateFormulas(document, source);

            // Width and style are only overwritten when a formula is registered under the property
            // name. Otherwise the designer values stay in place.
            if (Formulas.ContainsKey(nameof(StrokeWidth)))
                StrokeWidth = document.GetFormulaByKey(Formulas[nameof(StrokeWidth)]).EvaluateFloat(document, source);

            if (Formulas.ContainsKey(nameof(StrokeStyle)))
                StrokeStyle = document.GetFormulaByKey(Formulas[nameof(StrokeStyle)]).Evaluate<BorderStyle>(document, source);
        }
    }
}
