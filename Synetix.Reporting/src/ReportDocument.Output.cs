using Newtonsoft.Json;
using System;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using Synetix.Reporting.Design;
using iText.Kernel.Geom;
using iTextPDF = iText.Kernel.Pdf.PdfDocument;
using iTextWriter = iText.Kernel.Pdf.PdfWriter;

namespace Synetix.Reporting
{
    public sealed partial class ReportDocument
    {
        /// <summary>Serializes the report to JSON with the settings <see cref="Parse"/> reads.</summary>
        /// <returns>The Json document.</returns>
        internal String Encode()
        {
            var settings = new JsonSerializerSettings
            {
                Formatting = Formatting.Indented,
                TypeNameHandling = TypeNameHandling.Auto
            };
            settings.Converters.Add(new Extensions.ImageConverter());
            return JsonConvert.SerializeObject(this, settings);
        }

        /// <summary>
        /// Export the report as a PDF file with the specified path and data sources,
        /// paginated as <see cref="Print(PrinterSettings, object[])"/> does.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="dataSources">The data sources for this export.</param>
        public void Export(String path, params object[] dataSources)
        {
            /* First validate the binding */
            ValidateBinding(dataSources);
            /* Retrieve the current culture and change it.*/
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = ReportSettings.CurrentCulture;
            try
            {
                /* The page in points */
                PageSize pageSize = new PageSize(
                    Mathf.ToInches(ReportSettings.Width, ReportSettings.MeasureUnit, ReportSettings.Dpi) * 72,
                    Mathf.ToInches(ReportSettings.Height, ReportSettings.MeasureUnit, ReportSettings.Dpi) * 72);

                /* A counting pass tells the page count objects the total */
                DataSource = dataSources;
                TotalPrintingPages = ExportPages(new iText.Layout.Document(new iTextPDF(new iTextWriter(new MemoryStream())), pageSize), pageSize);
                iText.Layout.Document pdf = new iText.Layout.Document(new iTextPDF(new iTextWriter(path)), pageSize);
                ExportPages(pdf, pageSize);
                pdf.Close();
            }
            finally
            {
                /* Restore default culture */
                CultureInfo.CurrentCulture = currentCulture;
            }
        }

        /// <summary>Writes every page of the report into the PDF.</summary>
        /// <returns>The number of pages written.</returns>
        private Int32 ExportPages(iText.Layout.Document pdf, PageSize pageSize)
        {
            _sourceIteration = 0;
            CurrentPrintingPage = 0;
            float printableHeight = pageSize.GetHeight() - (ReportSettings.Margins.Top + ReportSettings.Margins.Bottom).ToInches(ReportSettings.MeasureUnit, ReportSettings.Dpi) * 72;
            bool newPage;
            do
            {
                /* Elements always draw on the last page */
                pdf.GetPdfDocument().AddNewPage(pageSize);
                CurrentPrintingPage++;
                newPage = DrawSections(72, printableHeight,
                    (section, top) => section.DrawPdf(pdf, this, DataSource, top),
                    (section, top, height) => { section.DrawPdf(pdf, this, DataSource, top, height, out bool more, ref _sourceIteration); return more; });
            } while (newPage);
            return CurrentPrintingPage;
        }

        /// <summary>Prints one page, in hundredths of an inch.</summary>
        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            CurrentPrintingPage++;
            e.HasMorePages = DrawSections(100, e.MarginBounds.Height,
                (section, top) => section.DrawPrint(e, this, DataSource, top),
                (section, top, height) => { section.DrawPrint(e, this, DataSource, top, height, out bool more, ref _sourceIteration); return more; });
        }

        /// <summary>
        /// Lays the sections out on one page: the FixedTop sections stacked from the top, the
        /// FixedBottom sections stacked at the bottom and the FillHeight section in the space left
        /// between them. Offsets are from the top margin, in the given units per inch.
        /// </summary>
        /// <returns>True when the FillHeight section has rows left for another page.</returns>
        private bool DrawSections(float unitsPerInch, float printableHeight,
            Action<ReportSection, float> drawFixed, Func<ReportSection, float, float, bool> drawFill)
        {
            float Height(ReportSection section) => section.Height.ToInches(ReportSettings.MeasureUnit, ReportSettings.Dpi) * unitsPerInch;
            float top = 0;
            float bottom = printableHeight - ReportSections.Where(x => x.SectionType == SectionType.FixedBottom).Sum(Height);
            bool needNewPage = false;
            foreach (ReportSection section in ReportSections.Where(x => x.SectionType == SectionType.FixedTop))
            {
                drawFixed(section, top);
                top += Height(section);
            }
            foreach (ReportSection section in ReportSections.Where(x => x.SectionType == SectionType.FillHeight))
                needNewPage |= drawFill(section, top, bottom - top);
            foreach (ReportSection section in ReportSections.Where(x => x.SectionType == SectionType.FixedBottom))
            {
                drawFixed(section, bottom);
                bottom += Height(section);
            }
            return needNewPage;
        }
    }
}
