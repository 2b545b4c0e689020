// Stands in for iText 7 (iText.Layout.Element), which is not served here; images, text and boxes are drawn through PdfSharpCore.
using System;
using System.Collections.Generic;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Kernel.Pdf.Xobject;
using iText.Layout.Properties;
using iText.Layout.Renderer;
using PdfDocument = iText.Kernel.Pdf.PdfDocument;

namespace iText.Layout.Element
{
    public interface IBlockElement { }

    /// <summary>An element a document draws at its fixed position.</summary>
    internal interface IFixedElement
    {
        void Draw(PdfDocument document);
    }

    /// <summary>A form placed with its lower-left corner at a fixed position, turned about that corner.</summary>
    public class Image : IBlockElement, IFixedElement
    {
        private readonly PdfFormXObject form;
        private double angle;
        private int page;
        private float left, bottom;

        public Image(PdfFormXObject xObject) { form = xObject; }

        /// <summary>The angle is in radians, counter-clockwise.</summary>
        public Image SetRotationAngle(double radAngle) { angle = radAngle; return this; }

        public Image SetFixedPosition(int pageNumber, float left, float bottom)
        {
            page = pageNumber;
            this.left = left;
            this.bottom = bottom;
            return this;
        }

        void IFixedElement.Draw(PdfDocument document)
        {
            var target = document.GetPage(page);
            var graphics = target.Graphics;
            double y = target.GetPageSize().GetHeight() - bottom;
            var state = graphics.Save();
            // Counter-clockwise with y up is clockwise-negative on the y-down XGraphics.
            graphics.RotateAtTransform(-angle * 180 / Math.PI, new XPoint(left, y));
            graphics.DrawImage(form.GetForm(document), left, y - form.BBox.GetHeight());
            graphics.Restore(state);
        }
    }

    /// <summary>Text in lines wrapped at the paragraph width, one font size apart.</summary>
    public class Paragraph : IBlockElement
    {
        private static readonly XGraphics measure = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);
        private readonly string text;
        private PdfFont font;
        private float fontSize = 12, leading = 1, underlineThickness, underlineY, width = -1;
        private XColor color = XColors.Black;
        private TextAlignment? alignment;

        public Paragraph(string text) { this.text = text ?? string.Empty; }

        public Paragraph SetMultipliedLeading(float leading) { this.leading = leading; return this; }

        /// <summary>Extra spacing between characters is not drawn by PdfSharpCore; it is ignored.</summary>
        public Paragraph SetCharacterSpacing(float charSpacing) => this;

        public Paragraph SetFont(PdfFont font) { this.font = font; return this; }

        public Paragraph SetFontSize(float fontSize) { this.fontSize = fontSize; return this; }

        public Paragraph SetFontColor(DeviceRgb fontColor) { color = fontColor.Color; return this; }

        /// <summary>Underlines the text with a line of the thickness, yPosition above the baseline.</summary>
        public Paragraph SetUnderline(float thickness, float yPosition)
        {
            underlineThickness = thickness;
            underlineY = yPosition;
            return this;
        }

        public Paragraph SetTextAlignment(TextAlignment? alignment) { this.alignment = alignment; return this; }

        /// <summary>Margins are always 0 here; nothing else is laid out around a paragraph.</summary>
        public Paragraph SetMargin(float margin) => this;

        /// <summary>Paddings are always 0 here; nothing else is laid out around a paragraph.</summary>
        public Paragraph SetPadding(float padding) => this;

        public Paragraph SetWidth(float width) { this.width = width; return this; }

        public IRenderer CreateRendererSubTree() => new ParagraphRenderer(this);

        private XFont Font => new XFont(font.Alias, fontSize, XFontStyle.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));

        private float LineHeight => fontSize * leading;

        /// <summary>Breaks the text into lines no wider than the width, at spaces and line breaks.</summary>
        private List<string> Lines(float areaWidth)
        {
            var lines = new List<string>();
            var xFont = Font;
            foreach (string part in text.Replace("\r", "").Split('\n'))
            {
                string line = null;
                foreach (string word in part.Split(' '))
                {
                    string longer = line == null ? word : line + " " + word;
                    if (line != null && measure.MeasureString(longer, xFont).Width > (width < 0 ? areaWidth : width))
                    {
                        lines.Add(line);
                        longer = word;
                    }
                    line = longer;
                }
                lines.Add(line);
            }
            return lines;
        }

        internal float GetHeight(float areaWidth) => Lines(areaWidth).Count * LineHeight;

        /// <summary>Draws the lines from the top edge down.</summary>
        internal void Draw(XGraphics graphics, double left, double top, float areaWidth)
        {
            var xFont = Font;
            float boxWidth = width < 0 ? areaWidth : width;
            // The baseline sits at the ascent's share of the line height.
            double ascent = LineHeight * xFont.Metrics.Ascent / (xFont.Metrics.Ascent + xFont.Metrics.Descent);
            foreach (string line in Lines(areaWidth))
            {
                double lineWidth = graphics.MeasureString(line, xFont).Width;
                double x = alignment == TextAlignment.RIGHT ? left + boxWidth - lineWidth
                    : alignment == TextAlignment.CENTER ? left + (boxWidth - lineWidth) / 2 : left;
                graphics.DrawString(line, xFont, new XSolidBrush(color), x, top + ascent, XStringFormats.BaseLineLeft);
                if (underlineThickness > 0)
                    graphics.DrawLine(new XPen(color, underlineThickness), x, top + ascent - underlineY, x + lineWidth, top + ascent - underlineY);
                top += LineHeight;
            }
        }
    }

    /// <summary>
    /// A box of paragraphs placed with its lower-left corner at a fixed position and growing
    /// upward to fit them; the paddings lie around the given width. With no height set, the
    /// alignments have no room to move the content.
    /// </summary>
    public class Div : IBlockElement, IFixedElement
    {
        private readonly List<Paragraph> paragraphs = new List<Paragraph>();
        private double angle;
        private XColor? background;
        private float top, right, bottom, left, x, y, width;
        private int page;

        public Div SetVerticalAlignment(VerticalAlignment? verticalAlignment) => this;

        public Div SetHorizontalAlignment(HorizontalAlignment? horizontalAlignment) => this;

        public Div SetRotationAngle(double radAngle) { angle = radAngle; return this; }

        public Div SetBackgroundColor(DeviceRgb backgroundColor) { background = backgroundColor.Color; return this; }

        public Div SetPaddings(float paddingTop, float paddingRight, float paddingBottom, float paddingLeft)
        {
            top = paddingTop;
            right = paddingRight;
            bottom = paddingBottom;
            left = paddingLeft;
            return this;
        }

        public Div SetFixedPosition(int pageNumber, float left, float bottom, float width)
        {
            page = pageNumber;
            x = left;
            y = bottom;
            this.width = width;
            return this;
        }

        public Div Add(IBlockElement element)
        {
            paragraphs.Add((Paragraph)element);
            return this;
        }

        void IFixedElement.Draw(PdfDocument document)
        {
            var target = document.GetPage(page);
            var graphics = target.Graphics;
            double lowerLeft = target.GetPageSize().GetHeight() - y;
            float height = top + bottom;
            foreach (var paragraph in paragraphs)
                height += paragraph.GetHeight(width);

            var state = graphics.Save();
            graphics.RotateAtTransform(-angle * 180 / Math.PI, new XPoint(x, lowerLeft));
            if (background.HasValue)
                graphics.DrawRectangle(new XSolidBrush(background.Value), x, lowerLeft - height, left + width + right, height);
            double lineTop = lowerLeft - height + top;
            foreach (var paragraph in paragraphs)
            {
                paragraph.Draw(graphics, x + left, lineTop, width);
                lineTop += paragraph.GetHeight(width);
            }
            graphics.Restore(state);
        }
    }
}
