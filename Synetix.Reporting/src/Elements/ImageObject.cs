namespace Synetix.Reporting.Elements
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Reflection;
    using Design;
    using Extensions;
    using iText.IO.Image;
    using iText.Kernel.Colors;
    using iText.Kernel.Geom;
    using iText.Kernel.Pdf;
    using iText.Kernel.Pdf.Canvas;
    using iText.Kernel.Pdf.Xobject;
    using iText.Layout;
    using Core;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using Resources;
    using Color = System.Drawing.Color;
    using Rectangle = iText.Kernel.Geom.Rectangle;

    /// <summary>
    /// Defines the <see cref="ImageObject" />
    /// </summary>
    public sealed class ImageObject : ReportElement
    {
        /// <summary>
        /// Encapsulated Image
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        private Image _givenImage;

        /// <summary>
        /// Gets or sets the image to draw
        /// </summary>
        [Browsable(true)]
        [Display(Name = "Image", Description = "ImageDescr", GroupName = "Image", ResourceType = typeof(ReportResources))]
        public Image Image { get; set; }

        /// <summary>
        /// Gets or sets the name of image to be retrieved from the document settings
        /// </summary>
        [Browsable(true)]
        [Display(Name = "ImageKey", Description = "ImageKeyDescr", GroupName = "Image", ResourceType = typeof(ReportResources))]
        public string ImageKey { get; set; }

        /// <summary>
        /// Gets or sets the image size strategy
        /// </summary>
        [Browsable(true)]
        [Display(Name = "ImageSize", Description = "ImageSizeDescr", GroupName = "Image", ResourceType = typeof(ReportResources))]
        public ImageSize ImageSize { get; set; }

        /// <summary>
        /// Gets or sets the image borders
        /// </summary>
        [Browsable(true)]
        [Display(Name = "Borders", Description = "BordersDescr", GroupName = "Aspect", ResourceType = typeof(ReportResources))]
        public Border Border { get; set; } = Border.Empty;

        /// <summary>
        /// Gets or sets the image margins
        /// </summary>
        [Browsable(true)]
        [Display(Name = "Margins", Description = "MarginsDescr", GroupName = "Geometry", ResourceType = typeof(ReportResources))]
        public Margin Margins { get; set; } = Margin.Zero;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageObject"/> class
        /// </summary>
        public ImageObject()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageObject"/> class
        /// </summary>
        /// <param name="image">The given <see cref="Image"/></param>
        public ImageObject(Image image)
        {
            // The image must not be null: its pixel size becomes the element's Width and Height,
            // and ImageSize is set to Original so that size is used as is.
            this.Image = image;
            this.Width = this.Image.Width;
            this.Height = this.Image.Height;
            this.ImageSize = ImageSize.Original;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageObject"/> class
        /// </summary>
        /// <param name="resourceName">The resource name to be used as stored image</param>
        public ImageObject(string resourceName)
        {
            // Only the key is stored; the image is looked up in the document's named images at
            // draw time.
            this.ImageKey = resourceName;
            this.ImageSize = ImageSize.Original;
        }

        /// <summary>
        /// The DrawPrint
        /// </summary>
        /// <param name="e">The print page event args</param>
        /// <param name="document">The parent document</param>
        /// <param name="bindingSource">The data source</param>
        /// <param name="topOffset">The top offset value</param>
        internal override void DrawPrint(PrintPageEventArgs e, in ReportDocument document, in object bindingSource, float topOffset)
        {
            // Formulas run before binding and the render check on each draw, so the image in use
            // is resolved again for every row or page from this row's Image and ImageKey.
            this.EvaluateFormulas(document, bindingSource);
            this.BindData(document, bindingSource);
            if (!this.CanRender)
            {
                return;
            }

            // System.Drawing print graphics work in hundredths of an inch by default, hence the
            // factor of 100. With ImageSize.Original, the image's own pixel count is converted at
            // the report Dpi. For example, 300 px at 96 dpi is 3.125 in, which gives 312.5.
            float width = this.ImageSize != ImageSize.Original
                ? Mathf.ToInches(this.Width, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100
                : Mathf.ToInches(
                    this._givenImage.Width,
#pragma warning disable CS0618 // Type or member is obsolete
                    ReportMeasureUnit.Pixel,
#pragma warning restore CS0618 // Type or member is obsolete
                    document.ReportSettings.Dpi) * 100;

            float height = this.ImageSize != ImageSize.Original
                ? Mathf.ToInches(this.Height, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100
                : Mathf.ToInches(
                    this._givenImage.Height,
#pragma warning disable CS0618 // Type or member is obsolete
                    ReportMeasureUnit.Pixel,
#pragma warning restore CS0618 // Type or member is obsolete
                    document.ReportSettings.Dpi) * 100;
            if (this.Rotation == 0)
            {
                // Without rotation, the origin moves only to the printable margin plus the band
                // offset. Position and Center are then applied per rectangle, so Position - Center
                // is the top-left corner.
                e.Graphics.TranslateTransform(e.MarginBounds.X, e.MarginBounds.Y + topOffset);
                // A background is painted only when there are margins to show it and the colour is
                // not transparent. Without margins, the image covers the whole fill area.
                if (this.Margins != Margin.Zero && this.BackgroundColor != Color.Transparent)
                {
                    using var brush = new SolidBrush(this.BackgroundColor);
                    e.Graphics.FillRectangle(brush, Mathf.ToInches(this.Position.X - this.Center.X - this.Margins.Left, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                        Mathf.ToInches(this.Position.Y - this.Center.Y - this.Margins.Top, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                        width + (Mathf.ToInches(this.Margins.Left + this.Margins.Right, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100),
                        height + (Mathf.ToInches(this.Margins.Top + this.Margins.Bottom, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100));
                }

                e.Graphics.DrawImage(
                    this._givenImage,
                    Mathf.ToInches(this.Position.X - this.Center.X, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                    Mathf.ToInches(this.Position.Y - this.Center.Y, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                    width, height);

                if (this.Border.CanDraw())
                {
                    this.Border.DrawPrint(
                        e,
                        new RectangleF(
                                Mathf.ToInches(this.Position.X - this.Center.X - this.Margins.Left, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                                Mathf.ToInches(this.Position.Y - this.Center.Y - this.Margins.Top, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                                width + (Mathf.ToInches(this.Margins.Left + this.Margins.Right, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100),
                                height + (Mathf.ToInches(this.Margins.Top + this.Margins.Bottom, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100)));
                }
            }
            else
            {
                // With rotation, the origin moves to Position itself before RotateTransform. This
                // makes Position the pivot, and everything is drawn relative to it at -Center.
                e.Graphics.TranslateTransform(
                    e.MarginBounds.X + (Mathf.ToInches(this.Position.X, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100),
                    topOffset + e.MarginBounds.Y + (Mathf.ToInches(this.Position.Y, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100));
                e.Graphics.RotateTransform(this.Rotation);
                if (this.Margins != Margin.Zero && this.BackgroundColor != Color.Transparent)
                {
                    using var brush = new SolidBrush(this.BackgroundColor);
                    e.Graphics.FillRectangle(
                        brush,
                        Mathf.ToInches(-this.Center.X - this.Margins.Left, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                        Mathf.ToInches(-this.Center.Y - this.Margins.Top, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                        width + (Mathf.ToInches(this.Margins.Left + this.Margins.Right, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100),
                        height + (Mathf.ToInches(this.Margins.Top + this.Margins.Bottom, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100));
                }

                e.Graphics.DrawImage(
                    this._givenImage,
                    -Mathf.ToInches(this.Center.X, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                    -Mathf.ToInches(this.Center.Y, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                    width,
                    height);

                if (this.Border.CanDraw())
                {
                    this.Border.DrawPrint(
                        e,
                        new RectangleF(
                                Mathf.ToInches(-this.Center.X - this.Margins.Left, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                                Mathf.ToInches(-this.Center.Y - this.Margins.Top, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100,
                                width + (Mathf.ToInches(this.Margins.Left + this.Margins.Right, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100),
                                height + (Mathf.ToInches(this.Margins.Top + this.Margins.Bottom, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100)));
                }
            }

            // The translate and rotate transforms stay on the shared Graphics for later elements,
            // so they are cleared here on every path that draws.
            e.Graphics.ResetTransform();
        }

        /// <summary>
        /// The DrawPdf
        /// </summary>
        /// <param name="pdf">The parent pdf</param>
        /// <param name="document">The report document</param>
        /// <param name="bindingSource">The data source</param>
        /// <param name="topOffset">The top offset</param>
        internal override void DrawPdf(Document pdf, in ReportDocument document, in object bindingSource, float topOffset)
        {
            this.EvaluateFormulas(document, bindingSource);
            this.BindData(document, bindingSource);
            if (!this.CanRender)
            {
                return;
            }

            // PDF user space is in points, 72 per inch. The same 300 px image at 96 dpi becomes
            // 225 points.
            float width = this.ImageSize != ImageSize.Original
                ? Mathf.ToInches(this.Width, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72
                : Mathf.ToInches(
                    this._givenImage.Width,
#pragma warning disable CS0618 // Type or member is obsolete
                    ReportMeasureUnit.Pixel,
#pragma warning restore CS0618 // Type or member is obsolete
                    document.ReportSettings.Dpi) * 72;

            float height = this.ImageSize != ImageSize.Original
                ? Mathf.ToInches(this.Height, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72
                : Mathf.ToInches(
                    this._givenImage.Height,
#pragma warning disable CS0618 // Type or member is obsolete
                    ReportMeasureUnit.Pixel,
#pragma warning restore CS0618 // Type or member is obsolete
                    document.ReportSettings.Dpi) * 72;

            // Only the last page of the PDF is used, both for its height and as the target page
            // number below, so the element always lands on the page currently being written.
            var page = pdf.GetPdfDocument().GetLastPage();
            // The form object is the size of the image plus margins plus one border width.
            // Background, image and border are drawn into it in its own coordinates, and it is
            // then placed on the page as a single image.
            var formObject = new PdfFormXObject(
                new Rectangle(width + (Mathf.ToInches(this.Margins.Left + this.Margins.Right, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72)
                + (this.Border.CanDraw() ? this.Border.Width : 0), height + (Mathf.ToInches(this.Margins.Top + this.Margins.Bottom, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72)
                + (this.Border.CanDraw() ? this.Border.Width : 0)));
            var canvas = new PdfCanvas(formObject, pdf.GetPdfDocument());
            if (this.Margins != Margin.Zero && this.BackgroundColor != Color.Transparent)
            {
                canvas.SetFillColor(
                        new DeviceRgb(
                                this.BackgroundColor.R,
                                this.BackgroundColor.G,
                                this.BackgroundColor.B));
                canvas.Rectangle(
                        0,
                        0,
                        width + (Mathf.ToInches(this.Margins.Left + this.Margins.Right, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72) + (this.Border.CanDraw() ? this.Border.Width : 0),
                        height + (Mathf.ToInches(this.Margins.Top + this.Margins.Bottom, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72) + (this.Border.CanDraw() ? this.Border.Width : 0))
                    .ClosePath()
                    .Fill();
            }

            canvas
                .AddImage(
                        ImageDataFactory.Create(this._givenImage.ToByteArray()),
                        new Rectangle(
                                Mathf.ToInches(this.Margins.Left, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72,
                                Mathf.ToInches(this.Margins.Bottom, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72,
                                width,
                                height),
                        false);
            if (this.Border.CanDraw())
            {
                this.Border.DrawPdf(canvas, width + (Mathf.ToInches(this.Margins.Left + this.Margins.Right, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72), height + (Mathf.ToInches(this.Margins.Top + this.Margins.Bottom, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72));
            }

            // The canvas must be released before the form object is wrapped as a layout image, so
            // that its content is complete.
            canvas.Release();

            var element = new iText.Layout.Element.Image(formObject);

            // Half the border width is taken off so the border line, drawn centred on the frame
            // edge, stays inside the placed area.
            float positionX = (Mathf.ToInches(this.Position.X - this.Center.X - this.Margins.Left + document.ReportSettings.Margins.Left, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72) - (this.Border.CanDraw() ? this.Border.Width / 2 : 0);
            // PDF y runs upward from the page bottom, so the report's downward Y is negated and
            // the page height is added back. Subtracting height and the bottom margin puts the
            // anchor at the lower-left corner of the framed area, as print lays it out around
            // Position - Center. For example, on a 792 pt page, Y = 1 in with no margins, offset,
            // Center or border, and height 72 gives 792 - 72 - 72 = 648.
            float positionY = (Mathf.ToInches(-this.Position.Y + this.Center.Y - this.Margins.Bottom - document.ReportSettings.Margins.Top, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72) - height - topOffset + page.GetPageSize().GetHeight();
            var position = new Vector2(
                positionX,
                positionY - (this.Border.CanDraw() ? this.Border.Width / 2 : 0));
            if (this.Rotation != 0)
            {
                // The angle is negated and converted from degrees to radians (0.017453292 is
                // π/180) because PDF space has y pointing up. A print-side clockwise Rotation of
                // 90 becomes -1.5708 radians here.
                element.SetRotationAngle(-this.Rotation * 0.017453292f);
                // iText rotates the image about its own lower-left anchor, but the print path
                // pivots at Position, Center inside the image. The anchor point is therefore moved
                // round that point, so it stays where the unrotated image had it.
                float baseX = position.X;
                float baseY = position.Y;
                var rotationCenter = new Vector2(baseX + (Mathf.ToInches(this.Center.X + this.Margins.Left, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72),
                    baseY + height + (Mathf.ToInches(this.Margins.Bottom - this.Center.Y, document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72));
                // This is the standard 2D rotation of (base - centre) by the angle, translated
                // back by the centre. With a zero Center and no margins the x offset is zero, so
                // only the height term moves the point. For 90° and height 72, the anchor moves 72
                // points to the left along x.
                position.X = ((baseX - rotationCenter.X) * Mathf.Cos(-this.Rotation * 0.017453292f)) - ((baseY - rotationCenter.Y) * Mathf.Sin(-this.Rotation * 0.017453292f)) +
                           rotationCenter.X;
                position.Y = ((baseX - rotationCenter.X) * Mathf.Sin(-this.Rotation * 0.017453292f)) + ((baseY - rotationCenter.Y) * Mathf.Cos(-this.Rotation * 0.017453292f)) +
                           rotationCenter.Y;
            }

            element.SetFixedPosition(
                pdf.GetPdfDocument().GetNumberOfPages(),
                position.X,
                position.Y);
            pdf.Add(element);
        }

        /// <summary>
        /// Determines if the <see cref="ImageObject"/> is empty
        /// </summary>
        /// <returns>True if the image is <see langword="null"/></returns>
        public override bool IsEmpty()
        {
            // IsEmpty checks only the design-time Image, while IsDrawEmpty checks the image
            // resolved for the current draw. This lets a keyed or bound element be empty at design
            // time yet still draw.
            return this.Image is null;
        }

        /// <summary>
        /// Determines if the drawing is empty
        /// </summary>
        /// <returns>True if the given image is <see langword="null"/></returns>
        protected override bool IsDrawEmpty()
        {
            return this._givenImage is null;
        }

        /// <summary>
        /// Binds the data to the element
        /// </summary>
        /// <param name="document">The parent document</param>
        /// <param name="source">The data source</param>
        protected override void BindData(in ReportDocument document, in object source)
        {
            // With no bindings or no source row, the image comes from the document's named images
            // by ImageKey. If the key is blank or gives no image, the image falls back to the
            // Image property.
            if (this.DataSource is null || this.DataSource.Count == 0 || source is null)
            {
                if (!string.IsNullOrEmpty(this.ImageKey))
                {
                    document.ImageResources.TryGetValue(this.ImageKey, out this._givenImage);
                }

                if (string.IsNullOrWhiteSpace(this.ImageKey) || this._givenImage is null)
                {
                    this._givenImage = this.Image;
                }

                return;
            }

            // This is cleared first so that a row with no matching image draws nothing, instead of
            // keeping the previous row's picture.
            this._givenImage = null;
            if (source.GetType().IsArray)
            {
                // For an array source, the first item that yields an image wins and the rest are
                // ignored.
                foreach (var item in (Array)source)
                {
                    if (this.InnerDataBinding(item))
                    {
                        break;
                    }
                }
            }
            else
            {
                this.InnerDataBinding(source);
            }
        }

        /// <summary>
        /// Binds the data as inner method, used to avoid code repetitions
        /// </summary>
        /// <param name="item">The item to handle</param>
        /// <returns>True if the data biding is done</returns>
        private bool InnerDataBinding(object item)
        {
            if (item != null)
            {
                var itemType = item.GetType();
                foreach (var source in this.DataSource)
                {
                    // A binding applies when the item's type is exactly the bound type or derives
                    // from it; other bindings are skipped.
                    if (!itemType.IsSubclassOf(source.Value.DataSourceType))
                    {
                        if (itemType != source.Value.DataSourceType)
                        {
                            continue;
                        }
                    }

                    object value = null;
                    var properties = itemType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
                    var fields = itemType.GetFields(BindingFlags.Instance | BindingFlags.Public);
                    var pi = properties.FirstOrDefault(x => x.Name == source.Value.DataSourceFieldName);
                    var fi = fields.FirstOrDefault(x => x.Name == source.Value.DataSourceFieldName);
                    // A public property takes precedence over a public field of the same name.
                    if (pi != null)
                    {
                        value = pi.GetValue(item, null);
                    }
                    else if (fi != null)
                    {
                        value = fi.GetValue(item);
                    }

                    if (value != null)
                    {
                        // Values that are not an Image are ignored, and the loop moves on to the
                        // next binding instead of ending.
                        if (value is Image image)
                        {
                            this._givenImage = image;
                            return true;
                        }
                    }
                }
            }

            // False means no binding produced an image, either because the item was null or
            // because nothing matched.
            return false;
        }

        /// <summary>
        /// Evaluates all associated formulas
        /// </summary>
        /// <param name="document">The parent document</param>
        /// <param name="source">The binding source</param>
        protected override void EvaluateFormulas(in ReportDocument document, in object[] source)
        {
            base.EvaluateFormulas(document, source);
            // Each formula present replaces the stored property value. Border and margin formulas
            // are evaluated after the element's own formulas.
            if (this.Formulas.ContainsKey(nameof(Image)))
            {
                this.Image = document.GetFormulaByKey(this.Formulas[nameof(Image)]).EvaluateImage(document, source);
            }

            if (this.Formulas.ContainsKey(nameof(this.ImageKey)))
            {
                this.ImageKey = document.GetFormulaByKey(this.Formulas[nameof(this.ImageKey)]).EvaluateString(document, source);
            }

            if (this.Formulas.ContainsKey(nameof(this.ImageSize)))
            {
                this.ImageSize = document.GetFormulaByKey(this.Formulas[nameof(this.ImageSize)]).Evaluate<ImageSize>(document, source);
            }

            // Border and Margins are structs, so their formulas are applied to copies that are then
            // stored back.
            var border = this.Border;
            border.EvaluateFormulas(document, source);
            this.Border = border;
            var margins = this.Margins;
            margins.EvaluateFormulas(document, source);
            this.Margins = margins;
        }
    }
}
