/*
 * Renders one report text box two ways, onto a System.Drawing print page and into an iText PDF,
 * and measures it so the caller can make room when CanGrow lets the box grow. Each draw, and each
 * measure given a binding object while CanGrow is set, runs the same steps in order.
 * EvaluateFormulas overwrites properties from their formulas, BindData copies Text into _givenText
 * and fills its {key} placeholders from public members of the binding object, and CanRender then
 * decides whether anything is drawn. The print path works in hundredths of an inch under a 0.72
 * scale to points, while the PDF path works in points from the page's bottom-left and turns the
 * box's corner about a pivot itself. _givenText is the state these methods share, and each pass
 * refills it, so no call should rely on what an earlier call left there.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using Drawing = System.Drawing.Image;
using Synetix.Reporting.Core;
using Synetix.Reporting.Design;
using Synetix.Reporting.Extensions;
using Synetix.Reporting.Resources;
using iText.Kernel.Pdf.Canvas;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Layout.Element;
using iText.Layout.Layout;
using iText.Layout.Renderer;
using iText.IO.Image;
using iText.Layout.Properties;
using iText.Kernel.Pdf.Xobject;
using Path = System.IO.Path;
using Environment = System.Environment;
using System.IO;
using System.Runtime.InteropServices;
using iText.Kernel.Colors;
using Color = System.Drawing.Color;
using TextAlignment = iText.Layout.Properties.TextAlignment;

namespace Synetix.Reporting.Elements
{
    /// <summary>
    /// Reporting module's text object, used for rendering printing and monitor texts on report.
    /// </summary>
    public class TextObject : ReportElement
    {
        /// <summary>
        /// Gets or sets a value indicating the element has underline.
        /// </summary>
        [Browsable(true), Display(Name = "Underline", Description = "UnderlineDescr", GroupName = "Text", ResourceType = typeof(ReportResources))]
        public bool Underline { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the element can grow (fits its text to its area)
        /// </summary>
        [Browsable(true), Display(Name = "CanGrow", Description = "CanGrowDescr", GroupName = "Geometry", ResourceType = typeof(ReportResources))]
        public bool CanGrow { get; set; }
        /// <summary>
        /// Gets or sets the element horizontal alignment.
        /// </summary>
        [Browsable(true), Display(Name = "HoriAlign", Description = "HoriTextDescr", GroupName = "Text", ResourceType = typeof(ReportResources))]
        public HorizontalElementAlignment HorizontalAlignment { get; set; }

        /// <summary>
        /// Gets or sets the element vertical alignment.
        /// </summary>
        [Browsable(true), Display(Name = "VertAlign", Description = "VertTextDescr", GroupName = "Text", ResourceType = typeof(ReportResources))]
        public VerticalElementAlignment VerticalAlignment { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TextObject"/> class.
        /// </summary>
        public TextObject() : this(ReportResources.NEW_TEXT_OBJECT)
        {
        }

        /// <summary>
        /// Gets or sets the border of element.
        /// </summary>
        [Browsable(true), Display(Name = "Borders", Description = "BordersDescr", GroupName = "Aspect", ResourceType = typeof(ReportResources))]
        public Border Border { get; set; } = Border.Empty;

        /// <summary>
        /// Gets or sets the text font name.
        /// </summary>
        /// <value>The name of the font.</value>
        [Browsable(true), Display(Name = "Font", Description = "FontDescr", GroupName = "Text", ResourceType = typeof(ReportResources))]
        public string FontName { get; set; } = "Arial";

        /// <summary>
        /// Gets or sets the text font size.
        /// </summary>
        /// <value>The size of the font.</value>
        [Browsable(true), Display(Name = "FontSize", Description = "FontSizeDescr", GroupName = "Text", ResourceType = typeof(ReportResources))]
        public float FontSize { get; set; } = 12;

        /// <summary>
        /// Gets or sets the font style as string and comma separated.
        /// </summary>
        /// <value>The font style.</value>
        [Browsable(true), Display(Name = "FontStyle", Description = "FontStyleDescr", GroupName = "Text", ResourceType = typeof(ReportResources))]
        public string FontStyle { get; set; } = "Regular";

        /// <summary>
        /// Gets or sets the margin of element.
        /// </summary>
        [Browsable(true), Display(Name = "Margins", Description = "MarginsDescr", GroupName = "Geometry", ResourceType = typeof(ReportResources))]
        public Margin Margins { get; set; } = Margin.Zero;

        /// <summary>
        /// Gets or sets the color of the text.
        /// </summary>
        /// <value>The color of the text.</value>
        [Browsable(true), Display(Name = "TextColor", Description = "TextColorDescr", GroupName = "Text", ResourceType = typeof(ReportResources))]
        public Color TextColor { get; set; } = Color.Black;

        /// <summary>
        /// Gets or sets the text value.
        /// </summary>
        [Browsable(true), Display(Name = "Text", Description = "TextObjDescr", GroupName = "Text", ResourceType = typeof(ReportResources))]
        public string Text { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the string format of element's text value.
        /// </summary>
        [Browsable(true), Display(Name = "StringFormat", Description = "StringFormatDescr", GroupName = "Text", ResourceType = typeof(ReportResources))]
        public string StringFormat { get; set; } = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="TextObject"/> class.
        /// </summary>
        /// <param name="text">Initial text value of element.</param>
        public TextObject(string text)
        {
            // Property initializers run before this body, so the given text replaces the empty
            // default; the parameterless constructor passes a resource string here.
            Text = text;
        }

        /// <summary>
        /// Draw element on current page let of specified <see cref="PrintPageEventArgs" /> by user
        /// </summary>
        /// <param name="e"></param>
        /// <param name="document">Parent report document object.</param>
        /// <param name="bindingSource">Custom values thats mapped and replaced by value of element.</param>
        /// <param name="topOffset">Top offset size in current page. Use by report page system.</param>
        internal override void DrawPrint(PrintPageEventArgs e, in ReportDocument document, in object bindingSource, float topOffset)
        {
            // Formulas run before binding because a Text formula must rewrite Text before BindData
            // copies it into _givenText; formulas can also change the font, alignment, CanGrow and
            // Margins that the code below reads.
            EvaluateFormulas(document, bindingSource);
            // Refills _givenText from Text on every call, so the placeholders are filled from this
            // call's binding object and not left over from an earlier one.
            BindData(document, bindingSource);

            // Returns before e.Graphics is touched, so a skipped element leaves the page unit and
            // transforms as they were.
            if (!CanRender)
                return;
            #region Locals

            // FontStyle is a free string matched by case-sensitive substring, so "Bold, Italic"
            // gives Bold|Italic. The Bold test assigns instead of ORing, so it must stay ahead of
            // the Italic test or the italic flag would be lost; Regular is the zero flag, so its
            // test changes nothing.
            var fontStyle = System.Drawing.FontStyle.Regular;
            if (FontStyle.Contains("Regular"))
                fontStyle = System.Drawing.FontStyle.Regular;
            if (FontStyle.Contains("Bold"))
                fontStyle = System.Drawing.FontStyle.Bold;
            if (FontStyle.Contains("Italic"))
                fontStyle |= System.Drawing.FontStyle.Italic;
            // Underline comes from its own property and is ORed in whatever the FontStyle string
            // says.
            if (Underline)
                fontStyle |= System.Drawing.FontStyle.Underline;
            // With FontSize 12 the font is 12 * 100 / 72 ≈ 16.67 World units, that is hundredths
            // of an inch; the 0.72 scale below turns that back into 12 points.
            using var textFont = new Font(FontName, FontSize * 100 / 72, fontStyle, GraphicsUnit.World);
            // libgdiplus lays text out in device units (points on a printer) whatever the PageUnit, so
            // the element draws with the Point unit and hundredths of an inch scaled to points; the font
            // is sized in those hundredths (World) so that the scale keeps it at FontSize points.
            e.Graphics.PageUnit = GraphicsUnit.Point;
            // The scale is set before the TranslateTransform calls below, which prepend by
            // default, so their offsets in hundredths are scaled too. For example, a 200-unit
            // width (2 inches) lands as 144 points.
            e.Graphics.ScaleTransform(0.72f, 0.72f);
            // A new StringFormat starts with Near alignment on both axes, and an alignment value
            // not listed in the switches below keeps it.
            using var textFormat = new System.Drawing.StringFormat();
            using var textBrush = new SolidBrush(TextColor);
            float width, height;

            switch (VerticalAlignment)
            {
                case VerticalElementAlignment.Down:
                    textFormat.LineAlignment = System.Drawing.StringAlignment.Far;
                    break;
                case VerticalElementAlignment.Middle:
                    textFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    break;
                case VerticalElementAlignment.Up:
                    textFormat.LineAlignment = System.Drawing.StringAlignment.Near;
                    break;
            }

            switch (HorizontalAlignment)
            {
                case HorizontalElementAlignment.Center:
                    textFormat.Alignment = System.Drawing.StringAlignment.Center;
                    break;
                case HorizontalElementAlignment.Left:
                    textFormat.Alignment = System.Drawing.StringAlignment.Near;
                    break;
                case HorizontalElementAlignment.Right:
                    textFormat.Alignment = System.Drawing.StringAlignment.Far;
                    break;
            }
            // Width and Height are stored in the report's measure unit; converting to inches and
            // multiplying by 100 gives the hundredths of an inch the scaled Graphics works in.
            width = Width.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100;
            height = Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100;


            #endregion

            if (CanGrow)
            {
                // MeasureString wraps at the element width, truncated to an int, and the result is
                // compared with the designed height through Max, so long bound text makes the box
                // taller. The bound _givenText is measured, not Text.
                height = e.Graphics.MeasureString(_givenText, textFont, (int)width).Height.Max(height);
            }

            // An unrotated element is drawn with its top-left corner at Position minus Center,
            // measured from the page margin origin; topOffset moves it down to its slot on the
            // current page.
            if (Rotation == 0)
            {
                // MarginBounds is in hundredths of an inch, the same unit as the scaled
                // coordinates, so the two can be added directly.
                e.Graphics.TranslateTransform(e.MarginBounds.X, e.MarginBounds.Y + topOffset);
                #region Draw background

                // The fill covers the text box plus the element margins on each side. For example,
                // a 2-inch box with 0.1-inch left and right margins is filled 220 units wide,
                // starting 10 units left of the text.
                if (BackgroundColor != Color.Transparent)
                {
                    using var brush = new SolidBrush(BackgroundColor);
                    e.Graphics.FillRectangle(brush,
          ((Position.X - Center.X) - Margins.Left).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,

            ((Position.Y - Center.Y) - Margins.Top).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,

            width + (Margins.Left + Margins.Right).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,

            height + (Margins.Top + Margins.Bottom).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100);
                }

                #endregion

                #region Draw borders

                // The border frames the same margin-inclusive rectangle as the background and is
                // drawn after it, so the fill does not paint over it.
                if (Border.CanDraw())
                    Border.DrawPrint(e, new RectangleF(((Position.X - Center.X) - Margins.Left).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,

            ((Position.Y - Center.Y) - Margins.Top).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,

            width + (Margins.Left + Margins.Right).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,

            height + (Margins.Top + Margins.Bottom).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100));

                #endregion

                #region Draw text

                // Blank bound text skips only the string; the background and border above are
                // still drawn.
                if (!string.IsNullOrWhiteSpace(_givenText))
                    e.Graphics.DrawString(_givenText, textFont, textBrush, new RectangleF(

            (Position.X - Center.X).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
            (Position.Y - Center.Y).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
            width, height), textFormat);

                #endregion
            }
            else
            {
                // A rotated element turns about Position. The origin moves there first and then
                // rotates, so the rectangles below start at minus Center, which makes Center the
                // pivot's offset from the top-left corner.
                e.Graphics.TranslateTransform((e.MarginBounds.X + Position.X.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100), (topOffset + e.MarginBounds.Y + Position.Y.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100));
                // RotateTransform takes degrees, and positive angles turn clockwise on the y-down
                // page.
                e.Graphics.RotateTransform(Rotation);

                #region Draw background

                // Same margin-inclusive fill as the unrotated case, placed relative to the pivot.
                if (BackgroundColor != Color.Transparent)
                {
                    using var brush = new SolidBrush(BackgroundColor);
                    e.Graphics.FillRectangle(brush,
                       (-Center.X - Margins.Left).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,

              (-Center.Y - Margins.Top).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,

              width + (Margins.Left + Margins.Right).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,

              height + (Margins.Top + Margins.Bottom).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100);
                }

                #endregion

                #region Draw borders

                if (Border.CanDraw())
                    Border.DrawPrint(e, new RectangleF(
          (-Center.X - Margins.Left).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,

          (-Center.Y - Margins.Top).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,

          width + (Margins.Left + Margins.Right).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,

          height + (Margins.Top + Margins.Bottom).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100));

                #endregion

                #region Draw text

                // Text rectangle is the bare box at minus Center, without margins, matching the
                // unrotated placement.
                if (!string.IsNullOrWhiteSpace(_givenText))
                    e.Graphics.DrawString(_givenText, textFont, textBrush, new RectangleF(

            -Center.X.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
            -Center.Y.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
            width, height), textFormat);

                #endregion
            }
            // e.Graphics is still in use after this call, so its transforms are cleared and
            // PageUnit is set to Display; otherwise whatever draws next would inherit this
            // element's scale, offset and rotation.
            e.Graphics.ResetTransform();
            e.Graphics.PageUnit = GraphicsUnit.Display;
        }

        /// <summary>
        /// Draw element on PDF file
        /// </summary>
        /// <param name="pdf"></param>
        /// <param name="document">Parent report document object.</param>
        /// <param name="bindingSource">Custom values thats mapped and replaced by value of element.</param>
        /// <param name="topOffset">Top offset size in current page. Use by report page system.</param>
        internal override void DrawPdf(iText.Layout.Document pdf, in ReportDocument document, in object bindingSource, float topOffset)
        {
            // Same order as the print path: formulas first, then binding of _givenText.
            EvaluateFormulas(document, bindingSource);
            BindData(document, bindingSource);

            if (!CanRender)
                return;
            // The element goes on the last page of the PDF; SetFixedPosition below uses the page
            // count, which names the same page.
            var activePage = pdf.GetPdfDocument().GetLastPage();
            
            var textContainer = new Div();
            // The bound text is laid out, not Text. A multiplied leading of 1 makes the line
            // height equal the font size, and the measuring overload uses the same leading and 0.1
            // character spacing, so the heights agree.
            var textValue = new Paragraph(_givenText);
            textValue.SetMultipliedLeading(1f);

            textValue.SetCharacterSpacing(0.1f);

            // Detect font by name and style
            var font = document.GetFont(FontName + " " + FontStyle);

            // Fonts are cached in the document under "FontName FontStyle", such as "Arial Bold".
            // On a miss, every .ttf and .otf file in the platform font folders is read until one
            // has a family and subfamily exactly equal to FontName and FontStyle.
            if (font == null)
            {
                // Pre-registered font is not exist. Trying to register font

                // Under Mono on Linux the Fonts folder is ~/.fonts, which may be missing; the system
                // fonts lie under /usr/share/fonts.
                List<string> fonts = Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Fonts)) ? Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Fonts)).ToList() : new List<string>();
                // macOS and Linux add their system font folders to the list; the Linux folder is
                // searched recursively.
                if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                    fonts.AddRange(Directory.GetFiles("/Library/Fonts"));
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                    fonts.AddRange(Directory.GetFiles("/usr/share/fonts", "*", SearchOption.AllDirectories));

                // The extension check lowercases the path, so .TTF and .OTF files are kept too.
                fonts = fonts.Where(x => x.ToLower().EndsWith(".ttf") || x.ToLower().EndsWith(".otf")).ToList();
                foreach (var fontFilePath in fonts)
                {
                    // A null result from reading the file's name details skips that file.
                    var fontInfo = FontInformations.GetFontDetails(fontFilePath);
                    if (fontInfo != null && fontInfo.FontName == FontName && fontInfo.FontSubFamily == FontStyle)
                    {
                        // PdfFontFactory keeps its registrations for the whole process, so the
                        // alias is registered only once; the document cache set below lets later
                        // elements skip the folder scan.
                        if (!iText.Kernel.Font.PdfFontFactory.IsRegistered($"{FontName} {FontStyle}"))
                            iText.Kernel.Font.PdfFontFactory.Register(fontFilePath, $"{FontName} {FontStyle}");
                        // Identity-H encodes text by glyph id and the true flag embeds the font,
                        // so characters outside single-byte encodings can be shown.
                        font = iText.Kernel.Font.PdfFontFactory.CreateRegisteredFont($"{FontName} {FontStyle}", "Identity-H", true);
                        document.SetFont(font, $"{FontName} {FontStyle}");
                        // The first matching file wins, even if other files have the same family
                        // and subfamily.
                        break;
                    }
                }
            }

            // With no matching font the element, including its background and border, is left out
            // of the PDF without an error.
            if (font == null)
            {
                // Unable to find matched font
                return;
            }
            textValue.SetFont(font);

            // FontSize is used as points directly, with none of the print path's hundredths
            // scaling.
            textValue.SetFontSize(FontSize);

            // DeviceRgb takes only R, G and B, so TextColor's alpha is dropped.
            textValue.SetFontColor(new DeviceRgb(TextColor.R, TextColor.G, TextColor.B));

            // The underline is 0.1 points thick and sits 2 points below the baseline.
            if (Underline)
                textValue.SetUnderline(0.1f, -2);

            // Vertical alignment is set on the containing Div, which holds the single paragraph.
            switch (VerticalAlignment)
            {
                case VerticalElementAlignment.Down:
                    textContainer.SetVerticalAlignment(iText.Layout.Properties.VerticalAlignment.BOTTOM);
                    break;
                case VerticalElementAlignment.Middle:
                    textContainer.SetVerticalAlignment(iText.Layout.Properties.VerticalAlignment.MIDDLE);
                    break;
                case VerticalElementAlignment.Up:
                    textContainer.SetVerticalAlignment(iText.Layout.Properties.VerticalAlignment.TOP);
                    break;
            }
            // Horizontal alignment is set twice: TextAlignment places the lines within the
            // paragraph, and the Div's alignment places the box itself.
            switch (HorizontalAlignment)
            {
                case HorizontalElementAlignment.Center:
                    textValue.SetTextAlignment(TextAlignment.CENTER);
                    textContainer.SetHorizontalAlignment(iText.Layout.Properties.HorizontalAlignment.CENTER);
                    break;
                case HorizontalElementAlignment.Left:
                    textValue.SetTextAlignment(TextAlignment.LEFT);
                    textContainer.SetHorizontalAlignment(iText.Layout.Properties.HorizontalAlignment.LEFT);
                    break;
                case HorizontalElementAlignment.Right:
                    textValue.SetTextAlignment(TextAlignment.RIGHT);
                    textContainer.SetHorizontalAlignment(iText.Layout.Properties.HorizontalAlignment.RIGHT);
                    break;
            }

            // Points are 1/72 inch, so a 2-inch element is 144 points wide. This width is used for
            // wrapping, for measuring and for the fixed-position box.
            var textWidth = Width.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72;
           

            #region Prepare text font, size and color

            // No computing padding. In iText text object uses baseline-position (none bounding box)
            textValue.SetMargin(0);
            textValue.SetPadding(0);
            textValue.SetWidth(textWidth);

            #endregion

            #region Calculate correct position of element

            // Height in points comes from measuring this exact paragraph, with its font and
            // spacing; with CanGrow it is the laid-out height, never below Height.
            var elementHeight = GetPdfDrawSizes(pdf, textValue, document).Y;
            
            // x starts at the element's top-left corner (Position minus Center), adds the report's
            // left margin and steps left by the element margin so the padded box starts there.
            // Half the border width is then taken off after the conversion to points.
            var x = Position.X - Center.X + document.ReportSettings.Margins.Left - Margins.Left;
            x = x.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72 - (Border.CanDraw() ? Border.Width / 2 : 0);
            // PDF y grows upward from the page bottom, so the top-down distance is negated and
            // converted to points, then the box height and topOffset are subtracted and the page
            // height is added. Example with zero margins and offset: 72 points down on an
            // 842-point page with a 20-point box gives y = -72 - 20 + 842 = 750, the box's lower
            // edge.
            var y = -Position.Y + Center.Y - document.ReportSettings.Margins.Top - Margins.Bottom + Margins.Top;
            y = y.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72 - elementHeight - topOffset +
                activePage.GetPageSize().GetHeight() - (Border.CanDraw() ? Border.Width / 2 : 0);
            var elementPosition = new Vector2(x, y);

            #endregion

            #region Calculate correct rotation center and pivot position

            if (Rotation != 0)
            {
                // The angle goes from degrees to radians and is negated, because iText turns
                // counterclockwise with y up while the print path turns clockwise with y down, so
                // both outputs show the same turn.
                textContainer.SetRotationAngle(-Rotation * 0.0174532925f);
                
                // The unrotated corner is kept because X is overwritten before Y is computed, and
                // Y still needs the old X.
                var originalX = elementPosition.X;
                var originalY = elementPosition.Y;
                // iText rotates about the lower-left corner, so the corner is moved around the pivot
                // print turns about: Center plus one margin in from the left, and the element height
                // plus the bottom margin less Center.Y up.
                var newRotationCenter = new Vector2(x: elementPosition.X + (Center.X + Margins.Left).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72,
                                                    y: elementPosition.Y + elementHeight + (Margins.Bottom - Center.Y).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72);
                // Rotates the lower-left corner about the pivot with the standard 2D formula.
                // Example: Rotation 90 gives cos 0 and sin -1, so a corner at (0, 0) with its
                // pivot at (10, 20) moves to (-10, 30), a quarter turn clockwise about the pivot.
                elementPosition.X = ((originalX - newRotationCenter.X) * Mathf.Cos(-Rotation * 0.0174532925f)) - ((originalY - newRotationCenter.Y) * Mathf.Sin(-Rotation * 0.0174532925f)) + newRotationCenter.X;
                elementPosition.Y = ((originalX - newRotationCenter.X) * Mathf.Sin(-Rotation * 0.0174532925f)) + ((originalY - newRotationCenter.Y) * Mathf.Cos(-Rotation * 0.0174532925f)) + newRotationCenter.Y;
            }

            #endregion

            #region Write background color

            // Write background color
            if (BackgroundColor != Color.Transparent)
                textContainer.SetBackgroundColor(new DeviceRgb(BackgroundColor.R, BackgroundColor.G, BackgroundColor.B));

            #endregion

            #region Write text

            // Element margins become Div padding, in top, right, bottom, left order and converted
            // to points, so the background also fills the margins as it does in print.
            textContainer.SetPaddings(Margins.Top.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72, Margins.Right.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72, Margins.Bottom.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72, Margins.Left.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72);
            // SetFixedPosition takes the page number, left, bottom and width; the page count is
            // the last page, which is the same page as activePage.
            textContainer.SetFixedPosition(pdf.GetPdfDocument().GetNumberOfPages(), elementPosition.X, elementPosition.Y, textWidth);
            textContainer.Add(textValue);
            // The Div is added at its fixed spot, with the paragraph already inside it.
            pdf.Add(textContainer);

            #endregion

            #region Write borders

            // The border is drawn into its own form XObject, sized to the text box plus margins
            // plus one border width so the stroke fits. It is then placed as an image with the
            // same corner and rotation as the text.
            if (Border.CanDraw())
            {
                var borderFormX = new PdfFormXObject(
                    new iText.Kernel.Geom.Rectangle(textWidth + (Margins.Left + Margins.Right).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72 + Border.Width,
                        elementHeight + (Margins.Top + Margins.Bottom).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72 +
                        Border.Width));
                var borderCanvas = new PdfCanvas(borderFormX, pdf.GetPdfDocument());
                // Border.DrawPdf receives the inner size, without the extra border width added to
                // the form's bounds.
                Border.DrawPdf(borderCanvas, textWidth + (Margins.Left + Margins.Right).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72,
                    elementHeight + (Margins.Top + Margins.Bottom).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72);
                // The canvas is released before the form is wrapped in an image and added.
                borderCanvas.Release();
                var pdfBorder = new iText.Layout.Element.Image(borderFormX);
                // The same negated radian angle as the text container, so the border turns with
                // the text.
                if (Rotation != 0)
                    pdfBorder.SetRotationAngle(-Rotation * 0.0174532925f);
                // The border is lowered by the bottom margin in points.
                pdfBorder.SetFixedPosition(pdf.GetPdfDocument().GetNumberOfPages(), elementPosition.X,
                    elementPosition.Y - (Margins.Bottom).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72);
                pdf.Add(pdfBorder);
            }

            #endregion
        }

        /// <summary>
        /// Determines whether specified element has text value.
        /// </summary>
        /// <returns><c>true</c> if this instance is empty; otherwise, <c>false</c>.</returns>
        public override bool IsEmpty()
        {
            // Design-time emptiness checks the raw Text, so a text made only of placeholders
            // counts as content even if binding would leave it blank.
            return string.IsNullOrWhiteSpace(Text);
        }

        /// <summary>
        /// Determines whether specified element has no valid manipulation values and can not drawn in release mode
        /// </summary>
        /// <returns></returns>
        protected override bool IsDrawEmpty()
        {
            // Draw-time emptiness checks the bound text, so it means something only after BindData
            // has run for the current binding object.
            return string.IsNullOrWhiteSpace(_givenText);
        }

        /// <summary>
        /// Binds the data from data source of element
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="source">The source.</param>
        protected override void BindData(in ReportDocument document, in object source)
        {
            // Reset from Text on every call. Replace removes the placeholders, so without this
            // reset a second row would find none left and would keep the first row's values.
            _givenText = Text;
            // With no data sources or no binding object, the literal Text is kept, braces
            // included.
            if (DataSource == null || DataSource.Count == 0 || source == null)
                return;

            // For an array, the first element whose type matches a data source is used and the
            // rest are ignored; if none matches, the text stays literal.
            if (source.GetType().IsArray)
            {
                foreach (var item in (Array)source)
                {
                    if (InnerDataBinding(item))
                        break;
                }
            }
            else
            {
                InnerDataBinding(source);
            }
        }

        /// <summary>
        /// Represents the inner function of data binding object
        /// </summary>
        /// <param name="item">The current value object of binding source value.</param>
        /// <returns><c>true</c> if a data source matched the item; otherwise, <c>false</c>.</returns>
        private bool InnerDataBinding(in object item)
        {
            // Turns true once any data source's type matches the item; BindData uses this to stop
            // scanning an array.
            var isSuccessful = false;
            #region Check datasource type and value
            if (item != null)
            {
                Type itemType = item.GetType();

                #region Replace source values by @-key in text and text formula
                // Every data source entry is tried, so several placeholders can be filled from the
                // same item; an entry with key Name replaces {Name}.
                foreach (var source in DataSource)
                {
                    // Derived types match through IsSubclassOf. IsSubclassOf ignores interfaces,
                    // so an interface DataSourceType matches only an item of exactly that type,
                    // which cannot happen for a concrete object.
                    if (itemType.IsSubclassOf(source.Value.DataSourceType) || itemType == source.Value.DataSourceType)
                    {
                        // Only public instance members are searched, by case-sensitive name, and a
                        // property wins over a field with the same name.
                        PropertyInfo[] properties = itemType.GetProperties(BindingFlags.Public | BindingFlags.Instance);
                        FieldInfo[] fields = itemType.GetFields(BindingFlags.Public | BindingFlags.Instance);
                        var property = properties.FirstOrDefault(x => x.Name == source.Value.DataSourceFieldName);
                        var field = fields.FirstOrDefault(x => x.Name == source.Value.DataSourceFieldName);
                        if (property != default(PropertyInfo))
                        {
                            // A null value becomes an empty string. With StringFormat set, the
                            // value is formatted with it in the current culture, so "N2" turns
                            // 1234.5 into "1,234.50" under an English culture. The same
                            // StringFormat applies to every placeholder in the text.
                            if (string.IsNullOrWhiteSpace(StringFormat))

                                _givenText = _givenText.Replace("{" + source.Key + "}", (property.GetValue(item)?? "").ToString());
                            else
                                _givenText = _givenText.Replace("{" + source.Key + "}", string.Format("{0:" + StringFormat + "}", property.GetValue(item) ?? ""));
                        }
                        else if (field != default(FieldInfo))
                        {
                            if (string.IsNullOrWhiteSpace(StringFormat))
                                _givenText = _givenText.Replace("{" + source.Key + "}", (field.GetValue(item) ?? "").ToString());
                            else
                                _givenText = _givenText.Replace("{" + source.Key + "}", string.Format("{0:" + StringFormat + "}", field.GetValue(item) ?? ""));
                        }
                        
                        // Set as soon as the type matches, even if neither a property nor a field
                        // was found, and that alone stops the array loop in BindData.
                        isSuccessful = true;
                    }
                }
                #endregion
            }
            #endregion

            return isSuccessful;
        }
        /// <summary>
        /// Returns the print size in hundredths of an inch. Formulas, binding and measuring run
        /// only with CanGrow; otherwise the designed size comes back even for an element that would
        /// not render. The font here is FontSize in Point units, measured on e.Graphics in whatever
        /// unit and transform it holds at the time of the call.
        /// </summary>
        internal Vector2 GetPrintDrawSizes(PrintPageEventArgs e, in ReportDocument document, in object bindingSource)
        {
            var width = Width.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100;
            var height = Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100;
            if (CanGrow)
            {
                EvaluateFormulas(document, bindingSource);
                BindData(document, bindingSource);
                
                // A zero size tells the caller the element takes no space.
                if (!CanRender)
                    return Vector2.Zero;

                var fontStyle = System.Drawing.FontStyle.Regular;
                if (FontStyle.Contains("Regular"))
                    fontStyle = System.Drawing.FontStyle.Regular;
                if (FontStyle.Contains("Bold"))
                    fontStyle = System.Drawing.FontStyle.Bold;
                if (FontStyle.Contains("Italic"))
                    fontStyle |= System.Drawing.FontStyle.Italic;
                if (Underline)
                    fontStyle |= System.Drawing.FontStyle.Underline;
                using var textFont = new Font(FontName, FontSize, fontStyle, GraphicsUnit.Point);
                height = e.Graphics.MeasureString(_givenText, textFont, (int)width).Height.Max(height);
            }

            return new Vector2(width, height);
        }
        /// <summary>
        /// Takes a paragraph the caller has already set up, so its font, spacing and width must be
        /// set before the call, as DrawPdf does.
        /// </summary>
        protected internal Vector2 GetPdfDrawSizes(iText.Layout.Document pdf, in Paragraph textValue, in ReportDocument document)
        {
            var width = Width.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72;
            var height = Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72;
            var maxHeight = 0.0f;

            // Lays the paragraph out on a separate renderer attached to the document's renderer,
            // in an area on page 1 as wide as the element and as tall as the report, and takes the
            // height it occupies.
            if (CanGrow)
                maxHeight = textValue.CreateRendererSubTree().SetParent(pdf.GetRenderer()).Layout(new LayoutContext(new LayoutArea(1, new iText.Kernel.Geom.Rectangle(width,
                    document.ReportSettings.Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72)))).GetOccupiedArea().GetBBox()
                    .GetHeight();

            // The designed Height is the minimum; the laid-out height only makes the box taller.
            return new Vector2(width, Math.Max(height, maxHeight));
        }
        /// <summary>
        /// Measures for callers that have no paragraph. It rebuilds the paragraph DrawPdf builds
        /// (leading, spacing, font lookup, size, color, underline, horizontal alignment, width) so
        /// the heights agree. Without CanGrow it returns the designed size in points without
        /// evaluating or binding.
        /// </summary>
        internal Vector2 GetPdfDrawSizes(iText.Layout.Document pdf, in ReportDocument document, in object bindingSource)
        {
            var width = Width.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72;
            var height = Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72;
            if (CanGrow)
            {
                EvaluateFormulas(document, bindingSource);
                BindData(document, bindingSource);
                if (!CanRender)
                    return Vector2.Zero;
                var textValue = new Paragraph(_givenText);
                textValue.SetMultipliedLeading(1f);

                textValue.SetCharacterSpacing(0.1f);

                // Detect font by name and style
                var font = document.GetFont(FontName + " " + FontStyle);

                // Same lookup and registration as in DrawPdf; whichever method runs first caches
                // the font in the document for the other.
                if (font == null)
                {
                    // Pre-registered font is not exist. Trying to register font

                    List<string> fonts = Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Fonts)) ? Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Fonts)).ToList() : new List<string>();
                    if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                        fonts.AddRange(Directory.GetFiles("/Library/Fonts"));
                    if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                        fonts.AddRange(Directory.GetFiles("/usr/share/fonts", "*", SearchOption.AllDirectories));

                    fonts = fonts.Where(x => x.ToLower().EndsWith(".ttf") || x.ToLower().EndsWith(".otf")).ToList();
                    foreach (var fontFilePath in fonts)
                    {
                        var fontInfo = FontInformations.GetFontDetails(fontFilePath);
                        if (fontInfo != null && fontInfo.FontName == FontName && fontInfo.FontSubFamily == FontStyle)
                        {
                            if (!iText.Kernel.Font.PdfFontFactory.IsRegistered($"{FontName} {FontStyle}"))
                                iText.Kernel.Font.PdfFontFactory.Register(fontFilePath, $"{FontName} {FontStyle}");
                            font = iText.Kernel.Font.PdfFontFactory.CreateRegisteredFont($"{FontName} {FontStyle}", "Identity-H", true);
                            document.SetFont(font, $"{FontName} {FontStyle}");
                            break;
                        }
                    }
                }

                // A missing font reports zero size, matching DrawPdf, which draws nothing in that
                // case.
                if (font == null)
                {
                    // Unable to find matched font
                    return Vector2.Zero;
                }
                textValue.SetFont(font);

                textValue.SetFontSize(FontSize);

                textValue.SetFontColor(new DeviceRgb(TextColor.R, TextColor.G, TextColor.B));

                if (Underline)
                    textValue.SetUnderline(0.1f, -2);

                // Only the paragraph's own settings are copied; the Div, its padding and its
                // vertical alignment are not built here.
                switch (HorizontalAlignment)
                {
                    case HorizontalElementAlignment.Center:
                        textValue.SetTextAlignment(TextAlignment.CENTER);
                        break;
                    case HorizontalElementAlignment.Left:
                        textValue.SetTextAlignment(TextAlignment.LEFT);
                        break;
                    case HorizontalElementAlignment.Right:
                        textValue.SetTextAlignment(TextAlignment.RIGHT);
                        break;
                }

                var textWidth = Width.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72;


                #region Prepare text font, size and color

                // No computing padding. In iText text object uses baseline-position (none bounding box)
                textValue.SetMargin(0);
                textValue.SetPadding(0);
                textValue.SetWidth(textWidth);

                #endregion

                // As in the other overload, the laid-out text height never goes below the
                // designed Height.
                height = textValue.CreateRendererSubTree().SetParent(pdf.GetRenderer()).Layout(new LayoutContext(new LayoutArea(1, new iText.Kernel.Geom.Rectangle(width,
                    document.ReportSettings.Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72)))).GetOccupiedArea().GetBBox()
                    .GetHeight().Max(height);

            }
            return new Vector2(width, height);
        }
        /// <summary>
        /// Evaluates all formulas to get final value of element object.
        /// </summary>
        /// <param name="source">Binding source of all datasources.</param>
        protected override void EvaluateFormulas(in ReportDocument document, in object[] source)
        {
            // Base formulas are applied first, then this type's own properties.
            base.EvaluateFormulas(document, source);
            // Border and Margins are structs, so their formulas are applied to copies that are
            // then stored back.
            var border = Border;
            border.EvaluateFormulas(document, source);
            Border = border;

            // Formulas maps a property name to a formula key that the document resolves; only
            // properties that have an entry are changed.
            if (Formulas.ContainsKey(nameof(FontName)))
                FontName = document.GetFormulaByKey(Formulas[nameof(FontName)]).EvaluateString(document, source);

            if (Formulas.ContainsKey(nameof(FontSize)))
                FontSize = document.GetFormulaByKey(Formulas[nameof(FontSize)]).EvaluateFloat(document, source);

            // The resulting string must use the words that DrawPrint's substring tests look for
            // and that must equal a font file's subfamily in the PDF lookup.
            if (Formulas.ContainsKey(nameof(FontStyle)))
                FontStyle = document.GetFormulaByKey(Formulas[nameof(FontStyle)]).EvaluateString(document, source);

            if (Formulas.ContainsKey(nameof(Underline)))
                Underline = document.GetFormulaByKey(Formulas[nameof(Underline)]).EvaluateBool(document, source);

            if (Formulas.ContainsKey(nameof(CanGrow)))
                CanGrow = document.GetFormulaByKey(Formulas[nameof(CanGrow)]).EvaluateBool(document, source);

            var margins = Margins;
            margins.EvaluateFormulas(document, source);
            Margins = margins;

            if (Formulas.ContainsKey(nameof(TextColor)))
                TextColor = document.GetFormulaByKey(Formulas[nameof(TextColor)]).EvaluateColor(document, source);

            if (Formulas.ContainsKey(nameof(HorizontalAlignment)))
                HorizontalAlignment = document.GetFormulaByKey(Formulas[nameof(HorizontalAlignment)]).Evaluate<HorizontalElementAlignment>(document, source);

            if (Formulas.ContainsKey(nameof(VerticalAlignment)))
                VerticalAlignment = document.GetFormulaByKey(Formulas[nameof(VerticalAlignment)]).Evaluate<VerticalElementAlignment>(document, source);

            // A Text formula changes Text before BindData fills _givenText from it, so its
            // placeholders are filled from the same row.
            if (Formulas.ContainsKey(nameof(Text)))
                Text = document.GetFormulaByKey(Formulas[nameof(Text)]).EvaluateString(document, source);

            // Evaluated here as well, before BindData, so a StringFormat formula takes effect on
            // the same pass.
            if (Formulas.ContainsKey(nameof(StringFormat)))
                StringFormat = document.GetFormulaByKey(Formulas[nameof(StringFormat)]).EvaluateString(document, source);
        }

        /// <summary>
        /// Holds the bound text between BindData and the draw or measure that follows. It is
        /// excluded from JSON and hidden from the property grid, so it is never saved with the
        /// report.
        /// </summary>
        [JsonIgnore,Browsable(false)]
        protected string _givenText = string.Empty;
    }
}
