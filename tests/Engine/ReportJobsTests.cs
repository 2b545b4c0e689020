using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Models.Enuns;
using CalleDor.Engine.Resources;
using DocumentFormat.OpenXml.Packaging;
using Xunit;

namespace CalleDor.Tests.Engine
{
    /// <summary>
    /// The engine's reports, exported to files and printed to the cups-pdf printer.
    /// </summary>
    public class ReportJobsTests
    {
        /// <summary>
        /// The file extension alone picks the export format. Any other extension returns false and
        /// reports one error.
        /// </summary>
        [Fact]
        public void ExportReports_ToPdfExcelAndXmlReadBack()
        {
            var folder = TestEnvironment.Reset();
            var t = Build.Tournament(5);
            t.PairNextRound();
            Build.FinishRound(t);
            string file(string name) => Path.Combine(folder, name);

            foreach (var ext in new[] { ".pdf", ".xlsx", ".xml" })
            {
                Assert.True(t.ExportPlayersReport(false, PlayersReportOrder.Name, file("players" + ext)));
                Assert.True(t.ExportPairingsReport(1, PairingsReportOrder.Tables, file("pairings" + ext)));
                Assert.True(t.ExportStandingsReport(1, false, file("standings" + ext)));
            }
            Assert.False(t.ExportPlayersReport(false, PlayersReportOrder.Name, file("players.txt")));
            Assert.Equal(new[] { MyResources.EXPORT_FAIL_EXTENSION }, TestEnvironment.Errors);

            // The players report writes names last name first.
            Assert.Contains("Last1, Name1", PdfText(file("players.pdf")));
            Assert.Contains(t.EventID, PdfText(file("pairings.pdf")));
            Assert.Contains("Standings", PdfText(file("standings.pdf")));

            using (var xlsx = SpreadsheetDocument.Open(file("standings.xlsx"), false))
            {
                var rows = xlsx.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Row>().Select(r => r.InnerText).ToList();
                // InnerText joins the header cells with nothing between them: ID, Name, Rank,
                // Tiebreak, Points.
                Assert.Equal("IDNameRankTiebreakPoints", rows[0]);
                // One header row plus one row per each of the 5 players.
                Assert.Equal(6, rows.Count);
            }

            var players = (List<ReportPlayers>)new XmlSerializer(typeof(List<ReportPlayers>)).Deserialize(File.OpenRead(file("players.xml")));
            // Last1..Last5 sort in enrollment order, so the Name ordering matches t.Players here.
            Assert.Equal(t.Players.Select(x => ((Player)x).GetName(NameOrderOptions.LastName_First)), players.Select(x => x.Name));
        }

        [Fact]
        public void ExportStandings_LeavesOutDroppedOnlyWhenAskedAndKeepsANamelessTeam()
        {
            var folder = TestEnvironment.Reset();
            var t = Build.Tournament(4, method: PlayerMethod.TwoPlayersTeam);
            ((Team)t.Players[0]).TeamName = null;
            t.PairNextRound();
            Build.FinishRound(t);
            Assert.True(t.DropPlayer("T4", false));

            foreach (var includeDropped in new[] { true, false })
            {
                // The file is named after the flag, as "True.xlsx" or "False.xlsx".
                var file = Path.Combine(folder, includeDropped + ".xlsx");
                Assert.True(t.ExportStandingsReport(1, includeDropped, file));
                using (var xlsx = SpreadsheetDocument.Open(file, false))
                    Assert.Equal(includeDropped ? 5 : 4, xlsx.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Row>().Count());
            }
        }

        [Fact]
        public void PrintReports_LandAsPdfsOfTheDefaultPrinter()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(4);
            t.Judges.Add(new Staff { PlayerID = "9001", PlayerName = "Jo", PlayerLastName = "Judge", StaffType = StaffType.HeadJudge });
            t.Players[0].Penalties.Add(new PenaltyInformation { Round = 1, TypeOfPenalty = Penalty.Warning, Infraction = Infraction.Tardiness, Judge = "9001" });
            t.PairNextRound();
            Build.FinishRound(t);
            // No "ff" in the name: the print path draws it as a ligature that the text extraction cannot read.
            var user = "u" + Guid.NewGuid().ToString("N").Substring(0, 8).Replace('f', 'x');
            // Only PDFs written from two seconds before the jobs count, so files left by earlier
            // runs are ignored.
            var since = DateTime.Now.AddSeconds(-2);

            Assert.True(t.PrintPlayersReport(PlayersReportOrder.ID, true, new PrinterSettings()));
            Assert.True(t.PrintPairingsReport(1, PairingsReportOrder.Players, "Good luck", new PrinterSettings()));
            Assert.True(t.PrintResultSlipsReport(1, true, true, false, "1-2", new PrinterSettings()));
            Assert.True(t.PrintStandingsReport(1, true, new PrinterSettings()));
            Assert.True(t.PrintPenaltiesReport(string.Empty, new PrinterSettings()));
            // The registration sheet carries no event ID, so the random user value identifies its
            // PDF.
            Assert.True(PelneLinEngine.PrintNewPlayerRegistrationModule("4242", "Lou Late", user, "secret", new PrinterSettings()));
            Assert.Empty(TestEnvironment.Errors);

            // cups-pdf writes each job into ~/PDF of the printing user, named after the report.
            var home = File.ReadLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5];
            // Each entry pairs the text a PDF must start with and a text it must contain.
            var wanted = new[] { "Players", "Pairings", "Result slips", "Standings", "Penalties" }.Select(x => new[] { x, t.EventID }).Append(new[] { "New player registration", user }).ToList();
            var found = new List<string[]>();
            // Polls up to 120 times, 500 ms apart, which is about one minute. The folder may not
            // exist until the first job lands.
            for (int i = 0; i < 120 && found.Count < wanted.Count; i++, Thread.Sleep(500))
            {
                var texts = Directory.Exists(Path.Combine(home, "PDF")) ? Directory.GetFiles(Path.Combine(home, "PDF"), "*.pdf").Where(f => File.GetLastWriteTime(f) >= since).Select(PdfText).ToList() : new List<string>();
                // Spaces are left out of the comparison: the text extraction may split a word.
                found = wanted.Where(w => texts.Select(x => x.Replace(" ", "")).Any(x => x.TrimStart().StartsWith(w[0].Replace(" ", "")) && x.Contains(w[1]))).ToList();
            }
            // Only titles are compared. Where keeps the order of wanted, so a missing job shows as
            // a gap.
            Assert.Equal(wanted.Select(x => x[0]), found.Select(x => x[0]));
        }

        private static string PdfText(string path)
        {
            // With "-", pdftotext writes the text to standard output.
            using (var p = Process.Start(new ProcessStartInfo("pdftotext", $"\"{path}\" -") { RedirectStandardOutput = true, UseShellExecute = false }))
            {
                // The output is read to the end before waiting, so a full pipe cannot block the
                // child process.
                var text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }
    }
}
