using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using Synetix.Reporting.Core;
using Synetix.Reporting.Design;
using Synetix.Reporting.Extensions;
using Synetix.Reporting.Formulas;
using Synetix.Reporting.Resources;
using iTextFont = iText.Kernel.Font.PdfFont;
using iTextPDF = iText.Kernel.Pdf.PdfDocument;
using iTextWriter = iText.Kernel.Pdf.PdfWriter;

namespace Synetix.Reporting
{
    /// <summary>
    /// Represents the definition of a Report Document.
    /// A Report Document can be exported or printed into
    /// a file or a paper.
    /// </summary>
    public sealed partial class ReportDocument
    {
        // The iteration inside the printed document.
        [JsonIgnore]
        [Browsable(false)]
        private int _sourceIteration;

        /// <summary>The data source of the report.</summary>
        [JsonIgnore]
        [Browsable(false)]
        private object[] DataSource;

        /// <summary>Gets or sets the JSON unique identifier for the
        /// report. This property cannot be modified by the API because
        /// a report is always identified with a new unique id.</summary>
        [JsonProperty]
        [Browsable(false)]
        [DisplayAttribute(Name = "ReportID", Description = "ReportIDDescr", ResourceType = typeof(ReportResources))]
        public string ID { get; private set; }

        /// <summary>The name of the report.</summary>
        [Browsable(true)]
        [DisplayAttribute(Name = "ReportName", Description = "ReportNameDescr", ResourceType = typeof(ReportResources))]
        public string ReportName { get; set; }

        /// <summary>The author property for the report.</summary>
        [Browsable(true)]
        [DisplayAttribute(Name = "Author", Description = "AuthorDescr", ResourceType = typeof(ReportResources))]
        public string Author { get; set; }

        /// <summary>A comment or description for the report.</summary>
        [Browsable(true)]
        [DisplayAttribute(Name = "Comments", Description = "CommentsDescr", ResourceType = typeof(ReportResources))]
        public string Comments { get; set; }

        /// <summary>Gets a value representing the current file path of the report document.</summary>
        [JsonIgnore]
        [Browsable(false)]
        [DisplayAttribute(Name = "Path", Description = "PathDescr", ResourceType = typeof(ReportResources))]
        public string ReportPath { get; private set; }

        /// <summary>Gets a collection containing the default uniform
        /// section list for all the pages in the report.</summary>
        [Browsable(false)]
        [JsonProperty]
        [DisplayAttribute(Name = "ReportSettings", Description = "ReportSettingsDescr", ResourceType = typeof(ReportResources))]
        public ReportDocumentSettings ReportSettings { get; private set; }

        /// <summary>Gets a collection containing the default uniform
        /// page sections for all the pages in the report.</summary>
        [Browsable(false)]
        [JsonProperty]
        [DisplayAttribute(Name = "ReportSections", Description = "ReportSectionsDescr", ResourceType = typeof(ReportResources))]
        public List<ReportSection> ReportSections { get; private set; }

        /// <summary>
        /// Gets a value representing the list of binding types
        /// for evaluating the consistence of concurrent
        /// data sources. This property is very important for
        /// multiple data sources because it avoid fake
        /// binding. If is <c>null</c> or there are no
        /// binding objects, the dataSouces are used first
        /// come first served for each available data source,
        /// until the collection is depleated.
        /// </summary>
        /// 
        /// <remarks>
        /// Fake binding can cause unexpected behavior.
        /// For example, using two text lists of same
        /// type is possible that one text receives the
        /// number sndUnits and the second receives the
        /// distance sndDistance. The problem is there
        /// is no way that a piece of code can understand
        /// that sndUnits should NEVER be bound with
        /// the textProcessCarga manifold valve. This
        /// property allows you to specify this kind
        /// of restrictions for all data sources for the
        /// entire report.
        /// </remarks>
        [Browsable(false)]
        [JsonProperty]
        [DisplayAttribute(Name = "BidingObjects", Description = "BindingObjectsDescr", ResourceType = typeof(ReportResources))]
        public List<BindingObject> BindingObjects { get; private set; }

        /// <summary>
        /// Gets an internal value representing the current printing page.
        /// This value is useful in templates printing.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        internal int CurrentPrintingPage { get; private set; }

        /// <summary>
        /// Gets an internal value representing the limit
        /// of the printer.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        internal int TotalPrintingPages { get; private set; }

        /// <summary>
        /// Gets a value representing the list of image resources in
        /// the report. Any custom image used in the report or any
        /// report resource can be placed in the dictionary using the
        /// corresponding key also used in visual design interface.
        /// </summary>
        [Browsable(false)]
        [JsonProperty]
        [DisplayAttribute(Name = "ImageResources", Description = "ImageResourcesDescr", ResourceType = typeof(ReportResources))]
        public Dictionary<string, Image> ImageResources { get; private set; } = new Dictionary<string, Image>();

        /// <summary>
        /// Gets a value representing the list of font resources in
        /// the report. Any custom font used in the report or any
        /// report resource can be placed in the dictionary using the
        /// corresponding key also used in visual design interface.
        /// </summary>
        [Browsable(false)]
        [JsonProperty]
        [DisplayAttribute(Name = "ImageResources", Description = "ImageResourcesDescr", ResourceType = typeof(ReportResources))]
        public Dictionary<string, EmbeddedFont> FontResources { get; private set; } = new Dictionary<string, EmbeddedFont>();

        /// <summary>Gets the formula list.</summary>
        [Browsable(false)]
        [JsonProperty]
        [DisplayAttribute(Name = "Formulas", Description = "FormulasDescr", ResourceType = typeof(ReportResources))]
        public Dictionary<string, Formula> Formulas { get; private set; } = new Dictionary<string, Formula>();

        /// <summary>
        /// Gets the helper class for manipulate the compiled
        /// assembly for script execution.
        /// </summary>
        [JsonProperty]
        [Browsable(false)]
        internal CompiledAssembly CompiledAssembly { get; private set; } = new CompiledAssembly();

        /// <summary>The fonts registered in the document.</summary>
        [JsonIgnore]
        [Browsable(false)]
        private Dictionary<string, iTextFont> PdfFonts = new Dictionary<string, iTextFont>();

        /// <summary>Defines an instance of Report Document.</summary>
        private ReportDocument() { }

        /// <summary>
        /// Initializes a new instance of <see cref="ReportDocument"/>
        /// class, using the specified name which is also the name
        /// for the first page and the default settings.
        /// </summary>
        /// <param name="reportName">The report name.</param>
        public ReportDocument(string reportName) : this(reportName, ReportDocumentSettings.A4) { }

        /// <summary>
        /// Initializes a new instance of <see cref="ReportDocument"/>
        /// class, using the specified name which is also the name
        /// for the first page and the default settings.
        /// </summary>
        /// <param name="reportName">The report name.</param>
        /// <param name="settings">The default settings.</param>
        public ReportDocument(string reportName, ReportDocumentSettings settings) : this(reportName, settings, ReportSection.DefaultSections) { }

        /// <summary>
        /// Initializes a new instance of <see cref="ReportDocument"/>
        /// class, using the specified name which is also the name
        /// for the first page and the specified default settings.
        /// </summary>
        /// <param name="reportName">The report name.</param>
        /// <param name="settings">The default settings.</param>
        /// <param name="sections">The current page sections.</param>
        public ReportDocument(string reportName, ReportDocumentSettings settings, List<ReportSection> sections)
        {
            ReportName = reportName;
            ReportSettings = settings;
            ReportSections = sections;
            ID = Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Saves the report document to the file indicated by the
        /// specified path. If the path does not have the report
        /// file extension, the extension will be added automatically.
        /// </summary>
        /// <param name="path">The file path.</param>
        /// <returns>True if successfully saved.</returns>
        public Boolean Save(String path)
        {
            /* Prepare the path */
            if (System.IO.Path.GetExtension(path) != ".rpj")
                path = System.IO.Path.ChangeExtension(path, ".rpj");

            /* Save the file */
            System.IO.File.WriteAllText(path, Encode(), System.Text.Encoding.UTF8);
            /* Update the path */
            ReportPath = path;
            /* Return the result */
            return true;
        }

        /// <summary>
        /// Loads a report document from the specified file path.
        /// If the file pointed by the specified path is
        /// inexistent, an exception will be thrown.
        /// </summary>
        /// <param name="path">The file path.</param>
        /// <returns>Returns the report document loaded and
        /// parsed from the specified file.</returns>
        public static ReportDocument Load(String path)
        {
            /* Parse the file */
            ReportDocument doc = Parse(System.IO.File.ReadAllText(path,
                                                                  System.Text.Encoding.UTF8));
            /* Associate the path */
            doc.ReportPath = path;
            /* Return the file */
            return doc;
        }

        /// <summary>Parses a Json representation of a report into a value.</summary>
        /// <param name="value">The Json document.</param>
        /// <returns>Returns an instance of <see cref="ReportDocument"/>.</returns>
        public static ReportDocument Parse(String value)
        {
            /* Prepare deserialization configuration */
            var settings = new JsonSerializerSettings
            {
                Formatting = Formatting.Indented,
                TypeNameHandling = TypeNameHandling.Auto,
                SerializationBinder = new LayoutBinder()
            };
            /* Register the image converter */
            settings.Converters.Add(new Extensions.ImageConverter());
            /* Parse the serialized data */
            ReportDocument doc = JsonConvert.DeserializeObject<ReportDocument>(value, settings);
            /* Clear the path */
            doc.ReportPath = null;
            /* Return the document */
            return doc;
        }

        /// <summary>
        /// Print the report using the specified printer settings
        /// and no data source.
        /// </summary>
        /// <param name="printerSettings">The printer settings.</param>
        public void Print(PrinterSettings printerSettings) { Print(printerSettings, new object[0]); }

        /// <summary>
        /// Print the report using the specified printer settings and the specified data source.
        /// </summary>
        /// <param name="printerSettings">The printer settings.</param>
        /// <param name="dataSources">The data sources for this print.</param>
        public void Print(PrinterSettings printerSettings, params object[] dataSources)
        {
            /* First validate the binding */
            ValidateBinding(dataSources);
            /* Retrieve the current culture and change it.*/
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = ReportSettings.CurrentCulture;
            try
            {
                /* Create the print document */
                PrintDocument document = new PrintDocument
                {
                    PrinterSettings = printerSettings,
                    DocumentName = ReportName,
                };

                /* Prepare the paper dimension */
                float paperWidth = Mathf.ToInches(ReportSettings.Width, ReportSettings.MeasureUnit, ReportSettings.Dpi) * 100;
                float paperHeight = Mathf.ToInches(ReportSettings.Height, ReportSettings.MeasureUnit, ReportSettings.Dpi) * 100;

                /* Prepare the paper settings */
                document.DefaultPageSettings.PaperSize = new PaperSize(
                    $"{paperWidth / 100.00f:F2} x {paperHeight / 100.00f:F2}",
                    (Int32)paperWidth,
                    (Int32)paperHeight);

                /* Prepare the measures */
                document.DefaultPageSettings.Margins = new Margins(
                    (Int32)(Mathf.ToInches(ReportSettings.Margins.Left, ReportSettings.MeasureUnit, ReportSettings.Dpi) * 100),
                    (Int32)(Mathf.ToInches(ReportSettings.Margins.Right, ReportSettings.MeasureUnit, ReportSettings.Dpi) * 100),
                    (Int32)(Mathf.ToInches(ReportSettings.Margins.Top, ReportSettings.MeasureUnit, ReportSettings.Dpi) * 100),
                    (Int32)(Mathf.ToInches(ReportSettings.Margins.Bottom, ReportSettings.MeasureUnit, ReportSettings.Dpi) * 100));

                /* Register the print page event handler */
                document.PrintPage += Document_PrintPage;

                /* Prepare for the print */
                DataSource = dataSources;
                CurrentPrintingPage = 0;
                TotalPrintingPages = GetPageCount(document);

                /* print the document */
                document.Print();
            }
            finally
            {
                /* Restore default culture */
                CultureInfo.CurrentCulture = currentCulture;
            }

            // Force a immediate garbage collection
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
        }

        /// <summary>
        /// Export the report with the specified file path
        /// and no data source.
        /// </summary>
        /// <param name="path">The path.</param>
        public void Export(String path) { Export(path, new object[0]); }

        /// <summary>Sets a font in the document dictionary.</summary>
        /// <param name="font">The font.</param>
        /// <param name="name">The target name.</param>
        internal void SetFont(iTextFont font, String name)
        {
            /* Validate */
            if (PdfFonts.ContainsKey(name)) return;

            /* Register the font */
            PdfFonts.Add(name, font);
        }

        /// <summary>Retrieves a font from the document dictionary.</summary>
        internal iTextFont GetFont(String name)
        {
            /* Validate */
            if (PdfFonts.ContainsKey(name)) return PdfFonts[name];
            /* Return default null value */
            return null;
        }

        /// <summary>
        /// Gets the number of pages printed during preview,
        /// considering the report template, dataset provider
        /// and query.
        /// </summary>
        /// <param name="document">The print document to be checked.</param>
        /// <returns>The number of pages printed.</returns>
        private Int32 GetPageCount(PrintDocument document)
        {
            /* Initialize the number of pages in 0.
             * This will be automatically incremented
             * when the preview routine start. */
            _sourceIteration = 0;
            Int32 pageCount = 0;

            /* Manage current print controller */
            PrintController originalController = document.PrintController;
            PrintPageEventHandler countPagesHandler =
                (Object sender, PrintPageEventArgs e) => { pageCount++; };

            /* Create a instance for calculate the page count */
            document.PrintController = new PreviewPrintController();
            document.PrintPage += countPagesHandler;

            /* Print and stop the print */
            document.Print();
            document.PrintPage -= countPagesHandler;
            document.PrintController = originalController;

            /* Restore the source iteration */
            _sourceIteration = 0;
            CurrentPrintingPage = 0;

            /* Return the number of printed pages */
            return pageCount;
        }

        /// <summary>Adds a new binding object into the report.</summary>
        /// <param name="newObject">The binding object.</param>
        public void AddBindingObject(BindingObject newObject)
        {
            /* Check if it's not first time */
            if (BindingObjects == null)
            {
                BindingObjects = new List<BindingObject>();
                foreach (ReportSection section in ReportSections) InnerClearBindings(section);
            }

            /* Check the object is not repeated */
            if (!BindingObjects.Any(x => x.Equals(newObject)))
                BindingObjects.Add(newObject);
        }

        /// <summary>Clears all the binding objects in the report and
        /// binding objects collections in the report elements.</summary>
        public void ClearBindings()
        {
            /* Normal clean */
            BindingObjects = null;
            /* Extended clean */
            foreach (ReportSection section in ReportSections)
                InnerClearBindings(section);
        }

        /// <summary>Executes the inner clearing for the bindings.</summary>
        /// <param name="section">The section to be cleared.</param>
        private void InnerClearBindings(ReportSection section)
        {
            foreach (ReportElement element in section.ReportElements)
            {
                /* Check if is a section */
                if (element as ReportSection != null)
                {
                    element.ClearDataSources();
                    InnerClearBindings((ReportSection)element);
                }
                else element.ClearDataSources();
            }
        }

        /// <summary>
        /// Validates if the binding types between
        /// the binding object for the report and
        /// the data sources checks correctly in the
        /// assignment principle.
        /// </summary>
        /// <param name="dataSources">The data sources being used to print the
        /// report.</param>
        private void ValidateBinding(object[] dataSources)
        {
            /* Please note: binding object must be compared with
             * the types and not with an instance of the classes.*/
            if (BindingObjects != null && BindingObjects.Count > 0)
            {
                /* Because you must send the same number of binding objects 
                 * with the number of data sources, otherwise the report
                 * will have no sense. */
                if (BindingObjects.Count != dataSources.Length)
                    throw new ArgumentException(
                        String.Format(ReportResources.DataSourceMultiplicity,
                        BindingObjects.Count, dataSources.Length), "dataSources");

                /* Prepare the matching list */
                List<Int32> matching = new List<Int32>();

                /* Evaluate each binding object against each
                 * data source. */
                for (int i = 0; i < BindingObjects.Count; i++)
                {
                    /* Every data source should "bind" with at
                     * least one of the bindings objects. If not
                     * it will be an exception. */
                    Boolean found = false;
                    for (int j = 0; j < dataSources.Length; j++)
                    {
                        /* Check validity */
                        if (!matching.Contains(j) &&
                            BindingObjects[i].Validate(dataSources[j]))
                        {   
                            /* Store the result and mark found */
                            matching.Add(j);
                            found = true;
                            break;
                        }
                    }

                    /* Check if i has found a matching element */
                    if (!found) throw new ArgumentException(ReportResources.DataSourceError, "dataSources");
                }
            }
        }

        /// <summary>Fetches a formula in the context safely.</summary>
        /// <param name="key">The key name.</param>
        /// <returns>The corresponding formula object or null.</returns>
        internal Formula GetFormulaByKey(String key)
        {
            /* Value */
            if (Formulas.TryGetValue(key, out var formula)) return formula;
             /* Return the null value */
            return null;
        }

        /// <summary>
        /// Resolves the type names of a report file to the report elements, binding objects
        /// and formulas of this library only, so a file cannot create any other type.
        /// </summary>
        private sealed class LayoutBinder : Newtonsoft.Json.Serialization.DefaultSerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                System.Reflection.Assembly library = typeof(ReportDocument).Assembly;
                Type type = assemblyName != null && new System.Reflection.AssemblyName(assemblyName).Name == library.GetName().Name
                    ? library.GetType(typeName) : null;
                if (type != null && (typeof(ReportElement).IsAssignableFrom(type) || typeof(BindingObject).IsAssignableFrom(type) || typeof(Formula).IsAssignableFrom(type)))
                    return type;
                throw new JsonSerializationException($"The report type '{typeName}, {assemblyName}' is not allowed.");
            }
        }
    }
}
