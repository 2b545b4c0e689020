using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Synetix.Reporting;
using Synetix.Reporting.Design;
using Synetix.Reporting.Output.Data;
using Synetix.Reporting.Resources;
using Xunit;

namespace CalleDor.Tests.Synetix
{
    /// <summary>
    /// Master and Row are named in the layout by their assembly-qualified names, so renaming or
    /// moving either type breaks the bindings.
    /// </summary>
    public class Master
    {
        public string Title { get; set; }
    }

    /// <summary>
    /// Rank is a property and Name a field, and the layout binds both of them.
    /// </summary>
    public class Row
    {
        public int Rank { get; set; }
        public string Name;
    }

    /// <summary>
    /// The report library's jobs (parse a layout, export a paginated PDF, print the same pages)
    /// and the rules they rest on, with a layout of a master header, one line per detail row and a
    /// page count.
    /// </summary>
    public class ReportJobsTests
    {
        /// <summary>The layout; <paramref name="formulas"/> goes into the document's formula list,
        /// <paramref name="rowFormulas"/> into the detail line's, and <paramref name="header"/> and
        /// <paramref name="row"/> after the header's and the row's elements.</summary>
        private static string Layout(string formulas = "", string rowFormulas = "", string header = "", string row = "") => $$"""
            {
              "ReportName": "Standings",
              "ReportSettings": { "Width": 794, "Height": 1123, "Dpi": 96, "MeasureUnit": 0,
                "Margins": { "Top": 48, "Bottom": 48, "Left": 48, "Right": 48 }, "CurrentCulture": "en-US" },
              "BindingObjects": [
                { "$type": "Synetix.Reporting.Core.DotNetBindingObject, Synetix.Reporting", "TypeName": "CalleDor.Tests.Synetix.Master, CalleDor.Tests" },
                { "$type": "Synetix.Reporting.Core.DotNetBindingObject, Synetix.Reporting", "TypeName": "CalleDor.Tests.Synetix.Row, CalleDor.Tests" } ],
              "Formulas": { {{formulas}} },
              "ReportSections": [
                { "Name": "Header", "SectionType": 0, "Height": 60, "ReportElements": [
                  { "$type": "Synetix.Reporting.Elements.TextObject, Synetix.Reporting", "Text": "{Master.Title}",
                    "FontName": "DejaVu Sans", "FontStyle": "Bold", "FontSize": 16, "Width": 698, "Height": 30,
                    "DataSource": { "Master.Title": { "DataSourceName": "CalleDor.Tests.Synetix.Master.Title, CalleDor.Tests" } } },
                  { "$type": "Synetix.Reporting.Elements.TextObject, Synetix.Reporting", "Text": "Final standings",
                    "FontName": "DejaVu Sans", "FontStyle": "Book", "FontSize": 10, "Position": { "X": 0, "Y": 44 }, "Width": 698, "Height": 16 }{{header}} ] },
                { "Name": "Body", "SectionType": 1, "Height": 20, "ReportElements": [
                  { "$type": "Synetix.Reporting.Elements.TextObject, Synetix.Reporting", "Text": "{Row.Rank}. {Row.Name}",
                    "FontName": "DejaVu Sans", "FontStyle": "Book", "FontSize": 10, "Width": 698, "Height": 20,
                    "Formulas": { {{rowFormulas}} },
                    "DataSource": { "Row.Rank": { "DataSourceName": "CalleDor.Tests.Synetix.Row.Rank, CalleDor.Tests" },
                                    "Row.Name": { "DataSourceName": "CalleDor.Tests.Synetix.Row.Name, CalleDor.Tests" } } }{{row}} ] },
                { "Name": "Footer", "SectionType": 2, "Height": 30, "ReportElements": [
                  { "$type": "Synetix.Reporting.Elements.Special.PageCountObject, Synetix.Reporting", "Format": 0,
                    "FontName": "DejaVu Sans", "FontStyle": "Book", "FontSize": 9, "HorizontalAlignment": 2, "Width": 698, "Height": 20 } ] } ]
            }
            """;

        private static List<Row> Rows(int count) => Enumerable.Range(1, count).Select(i => new Row { Rank = i, Name = "Player " + i }).ToList();

        private static List<Master> Masters(string title) => new List<Master> { new Master { Title = title } };

        /// <summary>Exports the layout and reads the PDF's text back, one trimmed line per item.</summary>
        private static List<string> Export(ReportDocument report, params object[] sources)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            report.Export(path, sources);
            return PdfLines(path);
        }

        /// <summary>The job cups-pdf printed into ~/PDF of the printing user since then, found by its
        /// title line.</summary>
        private static string Printed(string title, DateTime since)
        {
            var home = File.ReadLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5];
            string path = null;
            for (int i = 0; i < 120 && path == null; i++, Thread.Sleep(500))
                path = Directory.GetFiles(Path.Combine(home, "PDF"), "*.pdf").Where(f => File.GetLastWriteTime(f) >= since)
                    .FirstOrDefault(f => PdfLines(f).Any(l => l.Replace(" ", "") == title.Replace(" ", "")));
            return path;
        }

        /// <summary>The bounds (left, top, right, bottom, in points from the page's top left) of the
        /// first page's pixels near each colour.</summary>
        private static Dictionary<Color, int[]> Bounds(string path, params Color[] colours)
        {
            var ppm = new MemoryStream();
            // At 72 dpi one pixel is one point, so the bounds come out in points. Without an
            // output root, pdftoppm writes a single PPM to standard output.
            using (var process = Process.Start(new ProcessStartInfo("pdftoppm", $"-r 72 -f 1 -l 1 \"{path}\"") { RedirectStandardOutput = true, UseShellExecute = false }))
                process.StandardOutput.BaseStream.CopyTo(ppm);
            var pixels = ppm.ToArray();
            // A binary PPM: "P6\n<width> <height>\n255\n" and then three bytes a pixel.
            var header = System.Text.Encoding.ASCII.GetString(pixels, 0, 30).Split('\n');
            // The pixel data starts after the three header lines and their three newlines. For a
            // 595 by 842 page that is 2 + 7 + 3 + 3 = 15 bytes. The header must fit in the 30
            // bytes decoded above.
            int width = int.Parse(header[1].Split(' ')[0]), start = header[0].Length + header[1].Length + header[2].Length + 3;
            var bounds = colours.ToDictionary(c => c, c => new[] { int.MaxValue, int.MaxValue, -1, -1 });
            // i + 2 < Length ensures a complete three-byte pixel is read.
            for (int i = start; i + 2 < pixels.Length; i += 3)
                foreach (var c in colours.Where(c => Math.Abs(pixels[i] - c.R) < 40 && Math.Abs(pixels[i + 1] - c.G) < 40 && Math.Abs(pixels[i + 2] - c.B) < 40))
                {
                    // Three bytes a pixel: for example, the pixel index divided by the width gives
                    // the row, and the remainder gives the column.
                    int x = (i - start) / 3 % width, y = (i - start) / 3 / width;
                    var b = bounds[c];
                    b[0] = Math.Min(b[0], x); b[1] = Math.Min(b[1], y); b[2] = Math.Max(b[2], x); b[3] = Math.Max(b[3], y);
                }
            return bounds;
        }

        private static Bitmap Solid(Color colour)
        {
            var image = new Bitmap(8, 8);
            using (var g = Graphics.FromImage(image))
                g.Clear(colour);
            return image;
        }

        private static List<string> PdfLines(string path)
        {
            // -layout keeps a row's text on one line, in the column where it was drawn. Reading to
            // the end before WaitForExit stops a full output pipe from blocking both processes.
            var process = Process.Start(new ProcessStartInfo("pdftotext", $"-layout \"{path}\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            var text = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            // Form feeds separate pages, and blank lines are dropped, so the list holds only lines
            // with text.
            return text.Split('\n', '\f').Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
        }

        [Fact]
        public void Parse_ReadsSectionsElementsAndBindings()
        {
            var report = ReportDocument.Parse(Layout());

            Assert.Equal("Standings", report.ReportName);
            // Section types 0, 1 and 2 read back as FixedTop, FillHeight and FixedBottom.
            Assert.Equal("FixedTop FillHeight FixedBottom", string.Join(" ", report.ReportSections.Select(x => x.SectionType)));
            Assert.Equal("{Row.Rank}. {Row.Name}", ((global::Synetix.Reporting.Elements.TextObject)report.ReportSections[1].ReportElements.Single()).Text);
            Assert.IsType<global::Synetix.Reporting.Elements.Special.PageCountObject>(report.ReportSections[2].ReportElements.Single());
            Assert.True(report.BindingObjects[1].Validate(Rows(1)));
        }

        [Fact]
        public void Parse_RefusesTypesOutsideTheReportLibrary()
        {
            var layout = Layout().Replace("\"Text\": \"Final standings\",",
                "\"Text\": \"Final standings\", \"Tag\": { \"$type\": \"CalleDor.Tests.Synetix.Master, CalleDor.Tests\", \"Title\": \"Cup\" },");

            // The type exists in the test assembly, yet a $type outside the report library is
            // still refused when the layout is parsed.
            Assert.Throws<JsonSerializationException>(() => ReportDocument.Parse(layout));
        }

        [Fact]
        public void Parse_GivesSettingsAndFontsThatCompareByValue()
        {
            // A font named without its data; the settings also made in code, and read without a culture.
            var layout = Layout().Replace("\"ReportSections\": [", "\"FontResources\": { \"Title\": { \"Name\": \"DejaVu Sans\", \"Style\": \"Bold\" } }, \"ReportSections\": [");
            var first = ReportDocument.Parse(layout);
            var second = ReportDocument.Parse(layout);
            var noCulture = ReportDocument.Parse(layout.Replace(", \"CurrentCulture\": \"en-US\"", ""));

            // new Margin(48) must equal the four margins of 48 read from the layout.
            Assert.Equal(first.ReportSettings, new ReportDocumentSettings(794, 1123, 96, ReportMeasureUnit.Pixels, PageOrientation.Portrait, new Margin(48), new CultureInfo("en-US")));
            Assert.Equal(first.FontResources["Title"], second.FontResources["Title"]);
            // The two parses with a culture are equal and count once. The parse without a culture
            // differs, so the set holds two settings.
            Assert.Equal(2, new HashSet<ReportDocumentSettings> { first.ReportSettings, second.ReportSettings, noCulture.ReportSettings }.Count);
        }

        [Fact]
        public void Export_WritesEveryRowAcrossPagesWithPageCount()
        {
            // The sources are given as rows then master, the reverse of the bindings' order, and
            // are still matched.
            var lines = Export(ReportDocument.Parse(Layout()), Rows(60), Masters("Spring Cup"));

            Assert.Equal(Enumerable.Range(1, 60).Select(i => $"{i}. Player {i}"), lines.Where(x => x.Contains("Player")));
            // The header repeats on each page, and the footer counts the pages: 60 rows fill two
            // pages.
            Assert.Equal(new[] { "Spring Cup", "Final standings", "Page 1 of 2", "Spring Cup", "Final standings", "Page 2 of 2" }, lines.Where(x => !x.Contains("Player")));
        }

        [Fact]
        public void Print_LandsAsPdfWithTheSameRows()
        {
            // No "ff" in the title: the print path draws it as a ligature that the text extraction cannot read.
            var title = "Print " + Guid.NewGuid().ToString("N").Replace('f', 'x');
            var since = DateTime.Now.AddSeconds(-2);

            // Default PrinterSettings sends the job to the default printer, which cups-pdf writes
            // into ~/PDF.
            ReportDocument.Parse(Layout()).Print(new PrinterSettings(), Masters(title), Rows(60));

            var path = Printed(title, since);
            Assert.NotNull(path);
            var lines = PdfLines(path);
            Assert.Equal(Enumerable.Range(1, 60).Select(i => $"{i}. Player {i}"), lines.Where(x => x.Contains("Player")));
            // A line low in the header and a right-aligned page count were lost to libgdiplus' text units.
            Assert.Contains("Final standings", lines);
            Assert.Contains("Page 2 of 2", lines);
        }

        /// <summary>
        /// Shapes turned about their Center, a framed picture, and rows that may grow: the export
        /// places them where the print does.
        /// </summary>
        [Fact]
        public void Export_PlacesShapesAndGrowingRowsAsPrintDoes()
        {
            // StrokeWidth 0 leaves only the fill. Rotation turns the shape about Center (30, 40).
            static string Shape(string type, string colour, int x, int y, int rotation, string more = "") =>
                $$"""
                , { "$type": "Synetix.Reporting.Elements.{{type}}, Synetix.Reporting", "BackgroundColor": "{{colour}}", "StrokeWidth": 0,
                    "Position": { "X": {{x}}, "Y": {{y}} }, "Center": { "X": 30, "Y": 40 }, "Width": 100, "Height": 60, "Rotation": {{rotation}}{{more}} }
                """;
            // Every shape has its own colour so that Bounds can tell them apart. Blue and green
            // come from the images; yellow and white are the image elements' backgrounds, with
            // yellow framed by 20 px margins.
            var header = Shape("BoxObject", "Red", 350, 80, 0) + Shape("CircleObject", "Lime", 550, 80, 0)
                + Shape("ImageObject", "Yellow", 350, 250, 0, """, "ImageKey": "blue", "ImageSize": 1, "Margins": { "Top": 20, "Bottom": 20, "Left": 20, "Right": 20 }""")
                + Shape("BoxObject", "Magenta", 350, 450, 30) + Shape("CircleObject", "Orange", 550, 450, 60)
                + Shape("ImageObject", "White", 550, 250, 45, """, "ImageKey": "green", "ImageSize": 1""");
            // Only the body's text element has "Width": 698, "Height": 20 followed by a comma, so
            // CanGrow is added to that element alone.
            var report = ReportDocument.Parse(Layout(header: header).Replace("\"Width\": 698, \"Height\": 20,", "\"CanGrow\": true, \"Width\": 698, \"Height\": 20,"));
            // Color.Name lowercased gives "blue" and "green", matching the ImageKey values in the
            // layout.
            foreach (var colour in new[] { Color.Blue, Color.Green })
                report.ImageResources[colour.Name.ToLower()] = Solid(colour);
            var title = "Shapes " + Guid.NewGuid().ToString("N").Replace('f', 'x');
            var exported = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            var since = DateTime.Now.AddSeconds(-2);

            report.Export(exported, Rows(50), Masters(title));
            report.Print(new PrinterSettings(), Masters(title), Rows(50));

            var printed = Printed(title, since);
            Assert.NotNull(printed);
            var colours = new[] { Color.Red, Color.Lime, Color.Yellow, Color.Blue, Color.Magenta, Color.Orange, Color.Green };
            var expected = Bounds(printed, colours);
            var actual = Bounds(exported, colours);
            // Each edge may differ by up to 2 points between the print and the export. The message
            // lists every colour that moved beyond that, with both sets of bounds.
            var moved = colours.Where(c => expected[c].Zip(actual[c], (a, b) => Math.Abs(a - b)).Any(d => d > 2))
                .Select(c => $"{c.Name}: printed {string.Join(",", expected[c])}, exported {string.Join(",", actual[c])}").ToList();
            Assert.True(moved.Count == 0, string.Join("; ", moved));
            // The rows on each page, as the page count line ends the page.
            string Pages(string path) => string.Join(" ", PdfLines(path).Where(x => x.Contains("Player") || x.StartsWith("Page")).Select(x => x.Split('.')[0]));
            Assert.Equal(Pages(printed), Pages(exported));
        }

        [Fact]
        public void Export_AppliesEachRowsFormulasToThatRow()
        {
            // The row text takes its value from the Label formula, so it prints "Rank n" and not
            // the player's name. The image's ImageKey takes its value from Picture, which gives
            // blue only for rank 2.
            var report = ReportDocument.Parse(Layout("""
                "Label": { "$type": "Synetix.Reporting.Formulas.CSharpFormula, Synetix.Reporting", "Compiled": true, "Text": "return \"Rank \" + dataSource[\"Row\"].Rank;" },
                "Picture": { "$type": "Synetix.Reporting.Formulas.CSharpFormula, Synetix.Reporting", "Compiled": true, "Text": "return dataSource[\"Row\"].Rank == 2 ? \"blue\" : \"green\";" }
                """, "\"Text\": \"Label\"", row: """
                , { "$type": "Synetix.Reporting.Elements.ImageObject, Synetix.Reporting", "ImageKey": "green", "ImageSize": 1,
                    "Position": { "X": 400, "Y": 0 }, "Width": 40, "Height": 15, "Formulas": { "ImageKey": "Picture" } }
                """));
            report.ImageResources["blue"] = Solid(Color.Blue);
            report.ImageResources["green"] = Solid(Color.Green);
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");

            report.Export(path, Rows(3), Masters("Cup"));

            Assert.Equal(new[] { "Rank 1", "Rank 2", "Rank 3" }, PdfLines(path).Where(x => x.StartsWith("Rank") || x.Contains("Player")));
            // The second row starts 48 + 60 + 20 px (96 pt) from the top of the page.
            Assert.InRange(Bounds(path, Color.Blue)[Color.Blue][1], 95, 97);
        }

        [Fact]
        public void Export_DrawsTheBorderItsFormulaGives()
        {
            // The Frame formula's text, "Red", replaces the border's own Black colour.
            var report = ReportDocument.Parse(Layout("""
                "Frame": { "$type": "Synetix.Reporting.Formulas.Formula, Synetix.Reporting", "Text": "Red" }
                """, header: """
                , { "$type": "Synetix.Reporting.Elements.TextObject, Synetix.Reporting", "Text": "Framed", "FontName": "DejaVu Sans", "FontStyle": "Book",
                    "Position": { "X": 400, "Y": 0 }, "Width": 100, "Height": 30,
                    "Border": { "BorderColor": "Black", "Width": 2, "TopBorder": 1, "BottomBorder": 1, "LeftBorder": 1, "RightBorder": 1, "Formulas": { "BorderColor": "Frame" } } }
                """));
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");

            report.Export(path, Rows(1), Masters("Cup"));

            // The frame's left edge is 48 + 400 px (336 pt) from the page's left.
            Assert.InRange(Bounds(path, Color.Red)[Color.Red][0], 334, 337);
        }

        [Theory]
        [InlineData(46, 1)]
        [InlineData(47, 2)]
        public void Export_StartsANewPageWhenTheBodyIsFull(int rows, int pages)
        {
            // The body holds 702.5 pt between header and footer, 15 pt a row: 46 rows a page.
            var lines = Export(ReportDocument.Parse(Layout()), Rows(rows), Masters("Cup"));

            Assert.Equal(Enumerable.Range(1, pages).Select(i => $"Page {i} of {pages}"), lines.Where(x => x.StartsWith("Page")));
            // The line just before "Page 1 of N" is the last row on the first page: at most row
            // 46.
            Assert.Equal($"{Math.Min(rows, 46)}. Player {Math.Min(rows, 46)}", lines[lines.IndexOf($"Page 1 of {pages}") - 1]);
        }

        [Fact]
        public void Export_DrawsARowTallerThanThePageOnAPageOfItsOwn()
        {
            // A body height of 2000 px is taller than the whole 1123 px page.
            var layout = Layout().Replace("\"SectionType\": 1, \"Height\": 20", "\"SectionType\": 1, \"Height\": 2000");

            // Running the export on a task with a 60-second wait makes an export that never ends
            // fail the test instead of hanging it.
            var export = Task.Run(() => Export(ReportDocument.Parse(layout), Rows(2), Masters("Cup")));

            Assert.True(export.Wait(TimeSpan.FromSeconds(60)), "The export never ended.");
            Assert.Equal(new[] { "1. Player 1", "2. Player 2" }, export.Result.Where(x => x.Contains("Player")));
            // Each oversized row still gets a page of its own.
            Assert.Equal(new[] { "Page 1 of 2", "Page 2 of 2" }, export.Result.Where(x => x.StartsWith("Page")));
        }

        [Fact]
        public void Export_KeepsTheLastRowOfAShorterSourceAndLeavesOutAHiddenSection()
        {
            // The row also shows the master's title. The master source holds one item against
            // three rows, so its single value must be kept for every row. The footer is hidden, so
            // no page count line appears.
            var layout = Layout(row: """
                , { "$type": "Synetix.Reporting.Elements.TextObject, Synetix.Reporting", "Text": "{Master.Title}",
                  "FontName": "DejaVu Sans", "FontStyle": "Book", "FontSize": 10, "Position": { "X": 600, "Y": 0 }, "Width": 98, "Height": 20,
                  "DataSource": { "Master.Title": { "DataSourceName": "CalleDor.Tests.Synetix.Master.Title, CalleDor.Tests" } } }
                """).Replace("{ \"Name\": \"Footer\",", "{ \"Name\": \"Footer\", \"Visible\": false,");

            var lines = Export(ReportDocument.Parse(layout), Masters("Cup"), Rows(3));

            // Runs of spaces are collapsed because -layout pads the gap between the two columns.
            Assert.Equal(new[] { "Cup", "Final standings", "1. Player 1 Cup", "2. Player 2 Cup", "3. Player 3 Cup" },
                lines.Select(x => string.Join(" ", x.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void Export_RejectsSourcesThatDoNotMatchTheBindings(int sources)
        {
            var report = ReportDocument.Parse(Layout());
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");

            var error = Assert.Throws<ArgumentException>(() =>
            {
                if (sources == 0) report.Export(path);
                else if (sources == 1) report.Export(path, Rows(3));
                else report.Export(path, Rows(3), Rows(3));
            });

            // With zero or one source the message reports the count (2 expected). With two Rows
            // lists the count matches but the types do not, so the data source error is reported
            // instead. In every case no file is written.
            Assert.StartsWith(sources == 2 ? ReportResources.DataSourceError : string.Format(ReportResources.DataSourceMultiplicity, 2, sources), error.Message);
            Assert.False(File.Exists(path));
        }

        [Theory]
        [InlineData("""{ "$type": "Synetix.Reporting.Formulas.CSharpFormula, Synetix.Reporting", "Compiled": true, "Text": "return dataSource[\"Row\"].Rank % 2 == 0;" }""", "2,4,6")]
        [InlineData("""{ "$type": "Synetix.Reporting.Formulas.Formula, Synetix.Reporting", "Text": "false" }""", "")]
        public void Export_HidesRowsByTheVisibleFormula(string formula, string shown)
        {
            // "Visible": "Shown" ties each row's visibility to the Shown formula.
            var report = ReportDocument.Parse(Layout("\"Shown\": " + formula, "\"Visible\": \"Shown\""));

            var lines = Export(report, Rows(6), Masters("Cup"));

            // A hidden row leaves no line at all. With every row hidden, the list is empty.
            Assert.Equal(shown, string.Join(",", lines.Where(x => x.Contains("Player")).Select(x => x.Split('.')[0])));
        }
    }
}
