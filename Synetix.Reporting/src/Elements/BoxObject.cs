/*
 * Draws a rectangular box with an optional fill, a styled border and a separate radius per corner,
 * either onto a print page through GDI+ or into a PDF through iText. Both drawing paths first run
 * EvaluateFormulas, which can overwrite the stroke, style and radius properties from document
 * formulas, and then stop without output when CanRender is false. Lengths are stored in the
 * report's measure unit and converted to inches on each use, then scaled by 100 for print graphics
 * and by 72 for PDF points. The PDF path paints the box into a form XObject, wraps it as an image
 * and places it with a bottom-up y coordinate, rotating that placement point so the turn matches
 * the one in print.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using Synetix.Reporting.Resources;
using iText.Kernel.Colors;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Kernel.Pdf.Xobject;
using iText.Layout;
using iText.Layout.Element;
using Synetix.Reporting.Design;
using Synetix.Reporting.Extensions;
using System.ComponentModel.DataAnnotations;
using Color = System.Drawing.Color;
using Rectangle = iText.Kernel.Geom.Rectangle;
using Image = iText.Layout.Element.Image;

#endregion

namespace Synetix.Reporting.Elements
{
    /// <summary>
    /// A report element whose whole content is its geometry and paint: BindData does nothing, and
    /// the box counts as empty when it would draw nothing visible.
    /// </summary>
    public sealed class BoxObject : ReportElement
    {
        /// <summary>
        /// Gap between the outer and inner rings of a double border, as a multiple of StrokeWidth:
        /// with StrokeWidth 2 the inner ring is inset by 6 units on every side, so it is 12 units
        /// narrower and 12 units shorter.
        /// </summary>
        public const int DOUBLE_BORDER_SPACING = 3;

        /// <summary>
        /// Default box: a border 1 wide, black and solid, with no fill.
        /// </summary>
        public BoxObject()
            : this(1, Color.Black, BorderStyle.Solid, Color.Transparent)
        {
        }

        /// <summary>
        /// Border-only box; the background stays transparent, so the fill step is skipped when
        /// drawing.
        /// </summary>
        public BoxObject(float strokeWidth, Color strokeColor, BorderStyle style) : this(strokeWidth, strokeColor, style, Color.Transparent)
        {
        }

        /// <summary>
        /// Corner radii use the report's measure unit like Width and Height and are converted the
        /// same way; 0 gives a square corner, and each corner is handled separately so the four can
        /// differ.
        /// </summary>
        [Browsable(true)]
        [Display(Name = nameof(ReportResources.TopLeftRadius), Description =
            nameof(ReportResources.BorderRadiusDescr), GroupName = nameof(ReportResources.BorderRadius), ResourceType = typeof(ReportResources))]
        public float TopLeftBorderRadius { get; set; }

        [Browsable(true)]
        [Display(Name = nameof(ReportResources.TopRightRadius), Description =
            nameof(ReportResources.BorderRadiusDescr), GroupName = nameof(ReportResources.BorderRadius), ResourceType = typeof(ReportResources))]
        public float TopRightBorderRadius { get; set; }

        [Browsable(true)]
        [Display(Name = nameof(ReportResources.BottomLeftRadius), Description =
            nameof(ReportResources.BorderRadiusDescr), GroupName = nameof(ReportResources.BorderRadius), ResourceType = typeof(ReportResources))]
        public float BottomLeftBorderRadius { get; set; }

        [Browsable(true)]
        [Display(Name = nameof(ReportResources.BottomRightRadius), Description =
            nameof(ReportResources.BorderRadiusDescr), GroupName = nameof(ReportResources.BorderRadius), ResourceType = typeof(ReportResources))]
        public float BottomRightBorderRadius { get; set; }

        /// <summary>
        /// Gets or sets the thickness of the stroke.
        /// </summary>
        /// <value>
        /// The stroke.
        /// </value>
        [Browsable(true)]
        [Display(Name = nameof(ReportResources.Thickness), Description =
            nameof(ReportResources.ThicknessDescr), GroupName = nameof(ReportResources.Aspect), ResourceType = typeof(ReportResources))]
        public float StrokeWidth { get; set; } = 1;

        /// <summary>
        /// Gets or sets the color of the stroke.
        /// </summary>
        /// <value>
        /// The color of the stroke.
        /// </value>
        [Browsable(true)]
        [Display(Name = nameof(ReportResources.LineColor), Description =
                nameof(ReportResources.LineColorDescr), GroupName = nameof(ReportResources.Aspect), ResourceType = typeof(ReportResources))]
        public Color StrokeColor { get; set; } = Color.Black;

        /// <summary>
        /// Gets or sets the stroke style.
        /// </summary>
        /// <value>
        /// The stroke style.
        /// </value>
        [Browsable(true)]
        [Display(Name = nameof(ReportResources.LineStyle), Description =
            nameof(ReportResources.LineStyleDescr), GroupName = nameof(ReportResources.Aspect), ResourceType = typeof(ReportResources))]
        public BorderStyle BorderStyle { get; set; } = BorderStyle.Solid;

        /// <summary>
        /// Sets the four core appearance values; the radii keep their default of 0, so a box built
        /// here has square corners until they are set.
        /// </summary>
        public BoxObject(float strokeWidth, Color strokeColor, BorderStyle style, Color backgroundColor)
        {
            StrokeWidth = strokeWidth;
            StrokeColor = strokeColor;
            BorderStyle = style;
            BackgroundColor = backgroundColor;
        }

        /// <summary>
        ///     Draws the element when printing
        /// </summary>
        /// <param name="e">Graphics object to draw with</param>
        /// <param name="document">Current reporting document</param>
        /// <param name="topOffset">Draw offset from the top of the report</param>
        /// <param name="bindingSource"></param>
        internal override void DrawPrint(PrintPageEventArgs e, in ReportDocument document, in object bindingSource, float topOffset)
        {
            // Formulas run before CanRender is read and before any property is used, so the
            // drawing below sees the evaluated values.
            EvaluateFormulas(in document, in bindingSource);
            if (!CanRender)
                return;

            // Both branches put the box's Center point at Position. Example: Width 2 inches
            // becomes a rectangle 200 units wide, because inches are scaled by 100 into the
            // hundredths of an inch that MarginBounds also uses.
            if (Rotation == 0)
            {
                // Moves the origin to the top-left of the printable area, pushed down by
                // topOffset, which is added unconverted in the same units as MarginBounds.
                e.Graphics.TranslateTransform(e.MarginBounds.X, e.MarginBounds.Y + topOffset);

                //Create a rectangle representing the size + orientation of the box
                var boxRectangle = new RectangleF(
                    (Position.X - Center.X).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                    (Position.Y - Center.Y).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                    Width.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                    Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100);

                // The fill is drawn first so the border, drawn next, sits on top of it; a
                // transparent background creates no brush at all.
                if (BackgroundColor != Color.Transparent)
                {
                    using var brush = new SolidBrush(BackgroundColor);
                    e.Graphics.FillRoundRectangle(brush, 
                boxRectangle,
                TopLeftBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                TopRightBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                BottomLeftBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                BottomRightBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100);
                }
                //Draw the rectangle
                if (StrokeColor != Color.Transparent && StrokeWidth != 0 && BorderStyle != BorderStyle.None)
                {
                    using Pen pen = GdiExtensions.CreatePen(BorderStyle, StrokeColor, StrokeWidth);
                    // The pen from CreatePen carries the style, so dashes and dots come from the
                    // pen; for a Double style this call draws the outer ring.
                    e.Graphics.DrawRoundRectangle(pen, 
                        boxRectangle,
                        TopLeftBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                        TopRightBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                        BottomLeftBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                        BottomRightBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100);

                    // The inner ring is inset by DOUBLE_BORDER_SPACING times StrokeWidth on each
                    // side, so its width and height shrink by twice that; it reuses the outer
                    // ring's corner radii and pen.
                    if (BorderStyle == BorderStyle.Double)
                    {
                        //Draw a second border inside the first
                        e.Graphics.DrawRoundRectangle(pen,
                            new RectangleF(
                            boxRectangle.X + (DOUBLE_BORDER_SPACING * StrokeWidth).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                                boxRectangle.Y + (DOUBLE_BORDER_SPACING * StrokeWidth).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                                boxRectangle.Width - (DOUBLE_BORDER_SPACING * StrokeWidth * 2).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                                boxRectangle.Height - (DOUBLE_BORDER_SPACING * StrokeWidth * 2).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100),
                            TopLeftBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                            TopRightBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                            BottomLeftBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                            BottomRightBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100);
                    }
                }
            }
            else
            {
                // Here the origin moves to Position itself before rotating, so the rectangle
                // below, drawn at minus Center, turns about Position. Example: with Center (10, 5)
                // the box's top-left lies 10 left of and 5 above Position before rotation.
                e.Graphics.TranslateTransform(e.MarginBounds.X + Position.X.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100, e.MarginBounds.Y + topOffset + Position.Y.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100);
                // RotateTransform takes degrees; on the y-down page a positive angle turns
                // clockwise.
                e.Graphics.RotateTransform(Rotation);

                // At Rotation 0 this placement equals the first branch's, Position minus Center,
                // so the two branches differ only in the turn.
                var boxRectangle = new RectangleF(
                    -Center.X.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                    -Center.Y.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                    Width.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                    Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100);

                // Same fill-before-border order as the unrotated branch; the rotation is already
                // in the transform, so the rectangle needs no extra math.
                if (BackgroundColor != Color.Transparent)
                {
                    using var brush = new SolidBrush(BackgroundColor);
                    e.Graphics.FillRoundRectangle(brush, 
                boxRectangle,
                TopLeftBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                TopRightBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                BottomLeftBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                BottomRightBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100);
                }

                // A border is drawn only when it would be visible; otherwise only the fill, if
                // any, appears.
                if (StrokeColor != Color.Transparent && StrokeWidth != 0 && BorderStyle != BorderStyle.None)
                {
                    using Pen pen = GdiExtensions.CreatePen(BorderStyle, StrokeColor, StrokeWidth);
                    e.Graphics.DrawRoundRectangle(pen, 
                        boxRectangle,
                        TopLeftBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                        TopRightBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                        BottomLeftBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                        BottomRightBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100);
                    // The inner ring is computed in the rotated space, so it stays centred inside
                    // the outer ring at any angle.
                    if (BorderStyle == BorderStyle.Double)
                    {
                        //Draw a second border inside the first
                        e.Graphics.DrawRoundRectangle(pen,
                            new RectangleF(
                                boxRectangle.X + (DOUBLE_BORDER_SPACING * StrokeWidth).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                                boxRectangle.Y + (DOUBLE_BORDER_SPACING * StrokeWidth).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                                boxRectangle.Width - (DOUBLE_BORDER_SPACING * StrokeWidth * 2).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                                boxRectangle.Height - (DOUBLE_BORDER_SPACING * StrokeWidth * 2).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100),
                            TopLeftBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                            TopRightBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                            BottomLeftBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                            BottomRightBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100);
                    }
                }
            }

            // Clears the translation and any rotation on the shared Graphics; without it every
            // later element on the page would be drawn shifted and turned by this box's transform.
            e.Graphics.ResetTransform();
        }

        /// <summary>
        /// Builds the box as a standalone form XObject measured in points, then adds it as an image
        /// at a fixed position on the last page of the PDF.
        /// </summary>
        internal override void DrawPdf(Document pdf, in ReportDocument document, in object bindingSource, float topOffset)
        {
            EvaluateFormulas(in document, in bindingSource);
            if (!CanRender)
                return;

            // The box always goes onto the current last page; that page's height is used below to
            // turn the top-down report y into PDF's bottom-up y.
            var page = pdf.GetPdfDocument().GetLastPage();

            // The XObject is StrokeWidth larger than the box in each direction because the path
            // starts at StrokeWidth/2 and half of the stroke lies outside it. Example: Width 2
            // inches and StrokeWidth 1 give a 145-point-wide XObject with the path from 0.5 to
            // 144.5.
            var box = new PdfFormXObject(new Rectangle(
                Width.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f + StrokeWidth,
                Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f + StrokeWidth));
            var boxCanvas = new PdfCanvas(box, pdf.GetPdfDocument());
            // StrokeWidth is used directly as the PDF line width in points and as the path inset
            // below.
            boxCanvas.SetLineWidth(StrokeWidth);
            boxCanvas.SetStrokeColor(new DeviceRgb(StrokeColor.R, StrokeColor.G, StrokeColor.B));
            // Only the RGB channels are passed; transparency is handled by choosing Fill, Stroke
            // or FillStroke further down.
            boxCanvas.SetFillColor(new DeviceRgb(BackgroundColor.R, BackgroundColor.G, BackgroundColor.B));
            // Dash is 5 on and 2 off, Dot is 2 on and 2 off; every other style, Double included,
            // gets 1 on and 0 off, which draws a continuous line.
            switch (BorderStyle)
            {
                case BorderStyle.Dash:
                    boxCanvas.SetLineDash(5, 2, 1);
                    break;
                case BorderStyle.Dot:
                    boxCanvas.SetLineDash(2, 2, 1);
                    break;
                default:
                    boxCanvas.SetLineDash(1, 0, 1);
                    break;
            }

            // The path starts StrokeWidth/2 from the XObject's lower-left so the whole stroke
            // fits; the radii are converted to points like the size.
            boxCanvas.RoundRectangle(
                StrokeWidth / 2,
                StrokeWidth / 2,
                Width.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f,
                Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f,
                TopLeftBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f,
                TopRightBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f,
                BottomLeftBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f,
                BottomRightBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f);

            // The path is painted once with FillStroke when both fill and border are visible,
            // otherwise with just the visible part, using the same visibility tests as print.
            if (BackgroundColor != Color.Transparent && StrokeColor != Color.Transparent &&
                StrokeWidth != 0 && BorderStyle != BorderStyle.None)
            {
                boxCanvas.FillStroke();
            }
            else if (BackgroundColor != Color.Transparent)
            {
                boxCanvas.Fill();
            }
            else if (StrokeColor != Color.Transparent && StrokeWidth != 0 && BorderStyle != BorderStyle.None)
            {
                boxCanvas.Stroke();
            }

            // For Double the inner ring is added as a new path after the outer one is painted,
            // inset by DOUBLE_BORDER_SPACING times StrokeWidth plus the same StrokeWidth/2, and
            // stroked with the continuous dash set above.
            if (BorderStyle == BorderStyle.Double && StrokeColor != Color.Transparent && StrokeWidth != 0)
            {
                boxCanvas
                    .RoundRectangle(
                        ((DOUBLE_BORDER_SPACING * StrokeWidth).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f) + (StrokeWidth / 2),
                        ((DOUBLE_BORDER_SPACING * StrokeWidth).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f) + (StrokeWidth / 2),
                        (Width - DOUBLE_BORDER_SPACING * StrokeWidth * 2).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f,
                        (Height - DOUBLE_BORDER_SPACING * StrokeWidth * 2).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f,
                        TopLeftBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f,
                        TopRightBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f,
                        BottomLeftBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f,
                        BottomRightBorderRadius.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f)
                    .ClosePathStroke();
            }

            // The canvas is released once all drawing is done, before the XObject is wrapped into
            // an image.
            boxCanvas.Release();

            // Wrapping the XObject in a layout Image lets iText position and rotate it like any
            // other image.
            var pdfBox = new Image(box);

            // Lower-left corner of the XObject on the page, in points. X is Position minus Center
            // plus the left margin; y is the page height minus the box bottom's distance from the
            // top (Position minus Center plus top margin plus Height) minus topOffset, which is
            // subtracted after conversion. Both subtract StrokeWidth/2 so the path, not the
            // XObject edge, lands on the box outline.
            Vector2 position = new Vector2(
                (Position.X - (Center.X) + document.ReportSettings.Margins.Left).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f - (StrokeWidth / 2),
                (-Position.Y + Center.Y - document.ReportSettings.Margins.Top - Height).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f - topOffset
                + page.GetPageSize().GetHeight() - StrokeWidth / 2);

            if (Rotation != 0)
            {
                // Degrees are turned into radians (0.017453292 is about pi/180) and negated
                // because PDF y runs upward, so the image turns clockwise on the page as it does
                // in print.
                pdfBox.SetRotationAngle(-Rotation * 0.017453292f);
                float x = position.X;
                float y = position.Y;
                // iText rotates the image about its lower-left corner. Rotating the position about
                // the Center point (Center.X right of and Center.Y below the top-left corner) keeps
                // that point fixed, so the box turns about its Center as it does in print.
                Vector2 center = new Vector2(x + Center.X.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f,
                    y + (Height - Center.Y).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f);
                // A standard 2D rotation of the lower-left point about center by the same angle.
                // Example: Rotation 90 gives cos 0 and sin -1, so a point 10 points left of center
                // (dx -10, dy 0) moves to 10 points above it.
                position.X = (x - center.X) * Mathf.Cos(-Rotation * 0.017453292f) - (y - center.Y)
                             * Mathf.Sin(-Rotation * 0.017453292f) + center.X;
                position.Y = (x - center.X) * Mathf.Sin(-Rotation * 0.017453292f) + (y - center.Y)
                             * Mathf.Cos(-Rotation * 0.017453292f) + center.Y;
            }
            // The page number is the page count, the same last page whose height was used for the
            // y flip.
            pdfBox.SetFixedPosition(
                pdf.GetPdfDocument().GetNumberOfPages(),
                position.X,
                position.Y);

            // With a fixed position the image is placed at those coordinates and not in the
            // document's layout flow.
            pdf.Add(pdfBox);
        }

        /// <summary>
        /// A box shows no bound value, so there is nothing to bind.
        /// </summary>
        protected override void BindData(in ReportDocument document, in object source) { }

        /// <summary>
        /// Empty means nothing visible: the border is hidden by zero width, a transparent color or
        /// style None, and there is no background. A box with only a fill is not empty.
        /// </summary>
        public override bool IsEmpty()
        {
            return (StrokeWidth == 0 || StrokeColor == Color.Transparent || BorderStyle == BorderStyle.None) && BackgroundColor == Color.Transparent;
        }

        protected override bool IsDrawEmpty()
        {
            // Drawing emptiness uses the same test as IsEmpty.
            return IsEmpty();
        }

        /// <summary>
        /// Runs the base formulas first, then overwrites each box property whose name is a key in
        /// Formulas; the stored value is a key resolved through document.GetFormulaByKey. Results
        /// are written into the properties themselves, so they stay until the next evaluation, and
        /// a property with no formula keeps its current value.
        /// </summary>
        protected override void EvaluateFormulas(in ReportDocument document, in object[] source)
        {
            base.EvaluateFormulas(in document, in source);
            if (Formulas.ContainsKey(nameof(StrokeWidth)))
            {
                StrokeWidth = document.GetFormulaByKey(Formulas[nameof(StrokeWidth)])
                    .EvaluateFloat(in document, in source);
            }

            if (Formulas.ContainsKey(nameof(StrokeColor)))
            {
                StrokeColor = document.GetFormulaByKey(Formulas[nameof(StrokeColor)])
                    .EvaluateColor(in document, in source);
            }

            if (Formulas.ContainsKey(nameof(BorderStyle)))
            {
                // The style formula is evaluated straight into the BorderStyle type.
                BorderStyle = document.GetFormulaByKey(Formulas[nameof(BorderStyle)])
                    .Evaluate<BorderStyle>(in document, in source);
            }

            // Each corner radius has its own optional formula, evaluated as a float that is later
            // converted like any other length.
            if (Formulas.ContainsKey(nameof(TopLeftBorderRadius)))
            {
                TopLeftBorderRadius = document.GetFormulaByKey(Formulas[nameof(TopLeftBorderRadius)])
                    .EvaluateFloat(in document, in source);
            }
            if (Formulas.ContainsKey(nameof(TopRightBorderRadius)))
            {
                TopRightBorderRadius = document.GetFormulaByKey(Formulas[nameof(TopRightBorderRadius)])
                    .EvaluateFloat(in document, in source);
            }
            if (Formulas.ContainsKey(nameof(BottomLeftBorderRadius)))
            {
                BottomLeftBorderRadius = document.GetFormulaByKey(Formulas[nameof(BottomLeftBorderRadius)])
                    .EvaluateFloat(in document, in source);
            }
            if (Formulas.ContainsKey(nameof(BottomRightBorderRadius)))
            {
                BottomRightBorderRadius = document.GetFormulaByKey(Formulas[nameof(BottomRightBorderRadius)])
                    .EvaluateFloat(in document, in source);
            }
        }
    }
}
