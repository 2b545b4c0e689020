/*
 * Draws an ellipse that fills the element's Width by Height box, either onto a GDI+ print page or
 * into an iText PDF document. Both draw methods first evaluate formulas, which may overwrite
 * StrokeWidth, StrokeColor and BorderStyle, and then stop if CanRender is false. The print path
 * converts report units to inches and multiplies by 100. The PDF path multiplies by 72 to get
 * points, draws into a form XObject sized to the box, and places it on the last page in bottom-up
 * PDF coordinates. A Double style adds a second, inset ellipse in both outputs.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml.Serialization;
using iText.Kernel.Colors;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Kernel.Pdf.Xobject;
using iText.Layout;
using iText.Layout.Element;
using Synetix.Reporting.Design;
using Synetix.Reporting.Extensions;
using Synetix.Reporting.Resources;
using Color = System.Drawing.Color;
using Document = iText.Layout.Document;
using Image = iText.Layout.Element.Image;
using Rectangle = iText.Kernel.Geom.Rectangle;

namespace Synetix.Reporting.Elements
{
    /// <summary>
    /// Kruh
    /// </summary>
    public sealed class CircleObject : ReportElement
    {
        /// <summary>
        /// Mezera mezi vnějším a vnitřním okrajem
        /// </summary>
        public const int DOUBLE_BORDER_SPACING = 3;

        /// <inheritdoc />
        public CircleObject()
            : this(1, Color.Black, BorderStyle.Solid, Color.Transparent)
        {
        }

        /// <inheritdoc />
        public CircleObject(float strokeWidth, Color strokeColor, BorderStyle style)
            : this(strokeWidth, strokeColor, style, Color.Transparent)
        {
        }

        /// <summary>
        /// Tloušťka kruhu
        /// </summary>
        [Browsable(true)]
        [Display(Name = nameof(ReportResources.Thickness), Description = nameof(ReportResources.ThicknessDescr),
            GroupName = nameof(ReportResources.Aspect), ResourceType = typeof(ReportResources))]
        public float StrokeWidth { get; set; } = 1;

        /// <summary>
        /// Barva kruhu
        /// </summary>
        [Browsable(true)]
        [Display(Name = nameof(ReportResources.LineColor), Description = nameof(ReportResources.LineColorDescr),
            GroupName = nameof(ReportResources.Aspect), ResourceType = typeof(ReportResources))]
        public Color StrokeColor { get; set; } = Color.Black;

        /// <summary>
        /// Stíl čáry
        /// </summary>
        [Browsable(true)]
        [Display(Name = nameof(ReportResources.LineStyle), Description = nameof(ReportResources.LineStyleDescr),
            GroupName = nameof(ReportResources.Aspect), ResourceType = typeof(ReportResources))]
        public BorderStyle BorderStyle { get; set; } = BorderStyle.Solid;

        /// <inheritdoc />
        public CircleObject(float strokeWidth, Color strokeColor, BorderStyle style, Color backgroundColor)
        {
            // These assignments replace the property initializer defaults, so the arguments passed
            // here are the values that take effect.
            StrokeWidth = strokeWidth;
            StrokeColor = strokeColor;
            BorderStyle = style;
            
            // BackgroundColor is inherited; when it is transparent, both draw paths skip the fill.
            BackgroundColor = backgroundColor;
        }

        internal override void DrawPrint(PrintPageEventArgs e, in ReportDocument document, in object bindingSource,
            float topOffset)
        {
            // Formulas run before the CanRender check because they may change the values that
            // decide visibility and appearance.
            EvaluateFormulas(in document, in bindingSource);
            if (!CanRender)
                return;
            
            // With no rotation, the origin moves to the margin corner and the ellipse box starts
            // at Position minus Center, with no pivot needed.
            if (Rotation == 0)
            {
                e.Graphics.TranslateTransform(e.MarginBounds.X, e.MarginBounds.Y + topOffset);

                // Every length goes through ToInches and then times 100, so a 1-inch Width gives a
                // rectangle 100 units wide; topOffset is added to the translation without
                // conversion.
                var rectF = new RectangleF((Position.X - Center.X).ToInches(document.ReportSettings.MeasureUnit,
                        document.ReportSettings.Dpi) * 100f,
                    (Position.Y - Center.Y).ToInches(document.ReportSettings.MeasureUnit,
                        document.ReportSettings.Dpi) * 100f,
                    Width.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100f,
                    Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100f);

                // The fill is painted before the outline so that the pen strokes over the filled
                // edge.
                if (BackgroundColor != Color.Transparent)
                    using (var brush = new SolidBrush(BackgroundColor)) e.Graphics.FillEllipse(brush, rectF);

                // draw ellipse if border is visible
                if (StrokeColor != Color.Transparent && StrokeWidth != 0 && BorderStyle != BorderStyle.None)
                {
                    // The pen's dash pattern comes from the BorderStyle extension, and the same
                    // pen draws both ellipses of a Double border.
                    using var pen = BorderStyle.CreatePen(StrokeColor, StrokeWidth);
                    e.Graphics.DrawEllipse(pen, rectF);

                    // draw second ellipse
                    if (BorderStyle == BorderStyle.Double)
                    {
                        // The inner ellipse is inset by DOUBLE_BORDER_SPACING times StrokeWidth,
                        // in report units, on each side, so its size shrinks by twice that; with
                        // StrokeWidth 2 the inset is 6 units per side and the size shrinks by 12
                        // units.
                        e.Graphics.DrawEllipse(pen, new RectangleF(
                            rectF.X + (DOUBLE_BORDER_SPACING * StrokeWidth).ToInches(document.ReportSettings.MeasureUnit,
                                document.ReportSettings.Dpi) * 100f,
                            rectF.Y + (DOUBLE_BORDER_SPACING * StrokeWidth).ToInches(document.ReportSettings.MeasureUnit,
                                document.ReportSettings.Dpi) * 100f,
                            rectF.Width -
                            (DOUBLE_BORDER_SPACING * StrokeWidth * 2).ToInches(document.ReportSettings.MeasureUnit,
                                document.ReportSettings.Dpi) * 100f,
                            rectF.Height -
                            (DOUBLE_BORDER_SPACING * StrokeWidth * 2).ToInches(document.ReportSettings.MeasureUnit,
                                document.ReportSettings.Dpi) * 100f));
                    }
                }
            }
            else
            {
                // The origin moves to Position itself, so the rotation below turns about that
                // point.
                e.Graphics.TranslateTransform(
                    e.MarginBounds.X + Position.X.ToInches(document.ReportSettings.MeasureUnit,
                        document.ReportSettings.Dpi) * 100,
                    e.MarginBounds.Y + topOffset + Position.Y.ToInches(document.ReportSettings.MeasureUnit,
                        document.ReportSettings.Dpi) * 100);
                // After this rotation, drawing coordinates are relative to the pivot at Position.
                e.Graphics.RotateTransform(Rotation);

                // Starting the box at minus Center puts the pivot at the Center offset inside the
                // box, the same placement as the unrotated branch.
                var rectF = new RectangleF(-Center.X.ToInches(document.ReportSettings.MeasureUnit,
                        document.ReportSettings.Dpi) * 100,
                    -Center.Y.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                    Width.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                    Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100);

                if (BackgroundColor != Color.Transparent)
                    using (var brush = new SolidBrush(BackgroundColor)) e.Graphics.FillEllipse(brush, rectF);

                // The outline is drawn only when it would be visible: the color is not
                // transparent, the width is not zero, and the style is not None.
                if (StrokeColor != Color.Transparent && StrokeWidth != 0 && BorderStyle != BorderStyle.None)
                {
                    using var pen = BorderStyle.CreatePen(StrokeColor, StrokeWidth);
                    e.Graphics.DrawEllipse(pen, rectF);

                    // draw second ellipse
                    if (BorderStyle == BorderStyle.Double)
                    {
                        // The Double inset is computed the same way as in the unrotated branch,
                        // but in the rotated frame.
                        e.Graphics.DrawEllipse(pen, new RectangleF(
                            rectF.X + (DOUBLE_BORDER_SPACING * StrokeWidth).ToInches(document.ReportSettings.MeasureUnit,
                                document.ReportSettings.Dpi) * 100f,
                            rectF.Y + (DOUBLE_BORDER_SPACING * StrokeWidth).ToInches(document.ReportSettings.MeasureUnit,
                                document.ReportSettings.Dpi) * 100f,
                            rectF.Width -
                            (DOUBLE_BORDER_SPACING * StrokeWidth * 2).ToInches(document.ReportSettings.MeasureUnit,
                                document.ReportSettings.Dpi) * 100f,
                            rectF.Height -
                            (DOUBLE_BORDER_SPACING * StrokeWidth * 2).ToInches(document.ReportSettings.MeasureUnit,
                                document.ReportSettings.Dpi) * 100f));
                    }
                }
            }

            // This clears the translation and rotation, and any transform the Graphics held
            // beforehand, so later drawing starts from the identity.
            e.Graphics.ResetTransform();
        }

        internal override void DrawPdf(Document pdf, in ReportDocument document, in object bindingSource,
            float topOffset)
        {
            EvaluateFormulas(in document, in bindingSource);
            if (!CanRender)
                return;
            
            // The last page is read here only for its height, which turns top-down report Y into
            // PDF's bottom-up Y.
            var last = pdf.GetPdfDocument().GetLastPage();

            // Create a XObject
            PdfFormXObject xObject =
                new PdfFormXObject(new Rectangle(
                    Width.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f + StrokeWidth,
                    Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f + StrokeWidth));

            // Create a canvas to write on the XObject
            var canvas = new PdfCanvas(xObject, pdf.GetPdfDocument());

            // Draw
            canvas.SetLineWidth(StrokeWidth);
            // Only R, G and B are passed, so alpha is dropped; transparency is handled instead by
            // choosing whether to fill or stroke further down.
            canvas.SetStrokeColor(new DeviceRgb(
                StrokeColor.R,
                StrokeColor.G,
                StrokeColor.B));
            canvas.SetFillColor(new DeviceRgb(
                BackgroundColor.R,
                BackgroundColor.G,
                BackgroundColor.B));

            // Dash lengths are in PDF units. The default case, which covers Solid and Double, uses
            // a zero gap, which draws an unbroken line.
            switch (BorderStyle)
            {
                case BorderStyle.Dash:
                    canvas.SetLineDash(5, 2, 1);
                    break;
                case BorderStyle.Dot:
                    canvas.SetLineDash(2, 2, 1);
                    break;
                default:
                    canvas.SetLineDash(1, 0, 1);
                    break;
            }

            // iText's Ellipse takes two corner points, not a size. The first corner is offset by
            // half the stroke width so that the outer half of the stroke stays inside the XObject
            // box, which starts at zero and is one StrokeWidth larger.
            canvas.Ellipse(
                StrokeWidth / 2,
                StrokeWidth / 2,
                Width.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f,
                Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f);

            // This chooses one paint operation for the ellipse path: fill and stroke, fill only,
            // or stroke only. For example, a transparent background with a visible outline gives
            // Stroke, and if neither is visible the path is left unpainted.
            if (BackgroundColor != Color.Transparent && StrokeColor != Color.Transparent &&
                StrokeWidth != 0 &&
                BorderStyle != BorderStyle.None)
                canvas.FillStroke();
            else if (BackgroundColor != Color.Transparent)
                canvas.Fill();
            else if (StrokeColor != Color.Transparent && StrokeWidth != 0 && BorderStyle != BorderStyle.None)
                canvas.Stroke();

            // The inner ellipse is always stroked with ClosePathStroke and is never filled, so it
            // sits over the fill already painted.
            if (BorderStyle == BorderStyle.Double && StrokeColor != Color.Transparent && StrokeWidth != 0)
            {
                canvas.Ellipse(
                    (DOUBLE_BORDER_SPACING * StrokeWidth).ToInches(document.ReportSettings.MeasureUnit,
                        document.ReportSettings.Dpi) * 72f + StrokeWidth / 2,
                    (DOUBLE_BORDER_SPACING * StrokeWidth).ToInches(document.ReportSettings.MeasureUnit,
                        document.ReportSettings.Dpi) * 72f + StrokeWidth / 2,
                    (Width - (DOUBLE_BORDER_SPACING * StrokeWidth)).ToInches(document.ReportSettings.MeasureUnit,
                        document.ReportSettings.Dpi) * 72f,
                    (Height - (DOUBLE_BORDER_SPACING * StrokeWidth)).ToInches(document.ReportSettings.MeasureUnit,
                        document.ReportSettings.Dpi) * 72f).ClosePathStroke();
            }

            // The canvas is released once all drawing into the XObject is complete, before the
            // XObject is wrapped in an image.
            canvas.Release();

            // Add the XObject to the document with the given position
            var xStamp = new Image(xObject);
            // X is the box's left edge plus the left margin. Y flips the report's downward axis:
            // page height minus the box bottom minus topOffset, which is already in points. Both
            // coordinates are shifted by half the stroke width to match the XObject padding.
            // Example: 842-point page, top plus margin of 72 points, Height of 72 points,
            // StrokeWidth 1, topOffset 0 gives Y = 842 − 144 − 0.5 = 697.5.
            var xy = new Vector2(
                (Position.X - Center.X + document.ReportSettings.Margins.Left).ToInches(
                    document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f - StrokeWidth / 2,
                (-Position.Y + Center.Y - document.ReportSettings.Margins.Top - Height).ToInches(
                    document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f - topOffset +
                last.GetPageSize().GetHeight() - StrokeWidth / 2);

            if (Rotation != 0)
            {
                // The angle is in radians and negated, because a positive GDI+ angle turns
                // clockwise on a y-down page while PDF angles turn counterclockwise.
                xStamp.SetRotationAngle(-Rotation * Math.PI / 180);
                // The unrotated anchor is saved because xy.X is overwritten before xy.Y needs the
                // original X.
                var originalX = xy.X;
                var originalY = xy.Y;
                // The pivot is the Center point in PDF space. Its Y offset is Height minus
                // Center.Y because the anchor is the box's bottom edge.
                var center =
                    new Vector2(originalX + Center.X.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72f,
                        originalY +
                        (Height - Center.Y).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) *
                        72f);
                // Rotates the lower-left anchor about the Center point, which print turns about,
                // using the negated angle to match the image's rotation. With Rotation 90, a zero
                // Center and a height of 72 points, the anchor moves from (x, y) to (x - 72, y + 72).
                xy.X = (originalX - center.X) *
                       Mathf.Cos(-Rotation * (float)Math.PI / 180) -
                       (originalY - center.Y) *
                       Mathf.Sin(-Rotation * (float)Math.PI / 180) +
                       center.X;
                xy.Y = (originalX - center.X) *
                       Mathf.Sin(-Rotation * (float)Math.PI / 180) +
                       (originalY - center.Y) *
                       Mathf.Cos(-Rotation * (float)Math.PI / 180) +
                       center.Y;
            }

            // The page count is used as the page number, so the circle always lands on the last
            // page, the same page whose height was used above.
            xStamp.SetFixedPosition(pdf.GetPdfDocument().GetNumberOfPages(), xy.X, xy.Y);
            pdf.Add(xStamp);
        }

        /// <inheritdoc />
        protected override void BindData(in ReportDocument document, in object source)
        {
        }

        /// <inheritdoc />
        public override bool IsEmpty()
        {
            // The element is empty only when its outline is invisible and its background is
            // transparent; for example, StrokeWidth 0 with a red background is not empty.
            return (StrokeWidth == 0
                    || StrokeColor == Color.Transparent
                    || BorderStyle == BorderStyle.None)
                   && BackgroundColor == Color.Transparent;
        }

        /// <inheritdoc />
        protected override bool IsDrawEmpty()
        {
            // Drawing-emptiness uses the same test, so an element with no visible outline and no
            // fill counts as empty both ways.
            return IsEmpty();
        }

        /// <inheritdoc />
        protected override void EvaluateFormulas(in ReportDocument document, in object[] source)
        {
            // The base class evaluates its own formulas first; the three overrides below then
            // replace the circle-specific properties.
            base.EvaluateFormulas(in document, in source);
            
            // Formulas maps a property name to a formula key. Only names present are evaluated,
            // and the result overwrites the stored property, so it persists after this call.
            if (Formulas.ContainsKey(nameof(StrokeWidth)))
                StrokeWidth = document.GetFormulaByKey(Formulas[nameof(StrokeWidth)])
                    .EvaluateFloat(in document, in source);
            if (Formulas.ContainsKey(nameof(StrokeColor)))
                StrokeColor = document.GetFormulaByKey(Formulas[nameof(StrokeColor)])
                    .EvaluateColor(in document, in source);
            // The generic Evaluate call converts the formula result directly to a BorderStyle
            // value.
            if (Formulas.ContainsKey(nameof(BorderStyle)))
                BorderStyle = document.GetFormulaByKey(Formulas[nameof(BorderStyle)])
                    .Evaluate<BorderStyle>(in document, in source);
        }
    }
}
