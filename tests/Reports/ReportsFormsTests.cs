using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalleDor.Engine.Models;
using CalleDor.Engine.Models.Enuns;
using CalleDor.Engine.Resources;
using CalleDor.Tests.Engine;
using CalleDor.Windows.Export;
using CalleDor.Windows.Print;
using Xunit;

namespace CalleDor.Tests.Reports
{
    /// <summary>
    /// The print and export windows, each run through its own button with its dialog answered.
    /// </summary>
    public class ReportsFormsTests
    {
        private static readonly string[] Titles = { "Players", "Pairings", "Result slips", "Standings", "Penalties" };

        [Fact]
        public void PrintWindows_EachPrintsItsReport()
        {
            TestEnvironment.Reset();
            var t = Played();
            // The two-second margin still counts a PDF whose write time falls just before this
            // moment.
            var since = DateTime.Now.AddSeconds(-2);
            foreach (Form form in new Form[] { new FormPrintPlayers(t.EventID), new FormPrintPairings(t.EventID, PairingsReportOrder.Tables),
                new FormPrintMatchResultSlips(t.EventID), new FormPrintStandings(t.EventID), new FormPrintPenalties(t.EventID) })
            {
                Run(form, "Print", Dialogs.Accept);
            }
            Assert.Empty(TestEnvironment.Errors);
            Assert.Equal(Titles, Printed(t.EventID, since));
        }

        [Fact]
        public void BatchPrint_PrintsEveryReport()
        {
            TestEnvironment.Reset();
            var t = Played();
            var since = DateTime.Now.AddSeconds(-2);
            Run(new FormPrintAll(t.EventID), "Print", Dialogs.Accept);
            Assert.Empty(TestEnvironment.Errors);
            Assert.Equal(Titles, Printed(t.EventID, since));
        }

        [Fact]
        public void ExportWindows_WriteTheChosenFormat_AndRefuseOthers()
        {
            var folder = TestEnvironment.Reset();
            var t = Played();
            string file(string name) => Path.Combine(folder, name);
            Run(new FormExportPlayers(t.EventID), "Export", Dialogs.SaveAs(file("players.xml")));
            Run(new FormExportPairings(t.EventID), "Export", Dialogs.SaveAs(file("pairings.xlsx")));
            Run(new FormExportStandings(t.EventID), "Export", Dialogs.SaveAs(file("standings.pdf")));
            // This is checked before the refused export, so the three valid exports are shown to
            // raise no error of their own.
            Assert.Empty(TestEnvironment.Errors);
            Run(new FormExportStandings(t.EventID), "Export", Dialogs.SaveAs(file("standings.txt")));

            // Choosing .txt raises exactly one error, the extension message, and writes no file.
            Assert.Equal(new[] { MyResources.EXPORT_FAIL_EXTENSION }, TestEnvironment.Errors);
            Assert.Contains("<Name>Last1, Name1</Name>", File.ReadAllText(file("players.xml")));
            Assert.True(new FileInfo(file("pairings.xlsx")).Length > 0);
            Assert.Contains("Last1, Name1", PdfText(file("standings.pdf")));
            Assert.False(File.Exists(file("standings.txt")));
        }

        /// <summary>
        /// A round played by five players, one of them with a penalty, under an ID of its own.
        /// </summary>
        private static Tournament Played()
        {
            var t = Build.Tournament(5);
            // No "ff" in the ID: the print path draws it as a ligature that the text extraction cannot read.
            t.EventID = "RPT-" + Guid.NewGuid().ToString("N").Substring(0, 8).Replace('f', 'x');
            t.Judges.Add(new Staff { PlayerID = "9001", PlayerName = "Jo", PlayerLastName = "Judge", StaffType = StaffType.HeadJudge });
            t.Players[0].Penalties.Add(new PenaltyInformation { Round = 1, TypeOfPenalty = Penalty.Warning, Infraction = Infraction.Tardiness, Judge = "9001" });
            t.PairNextRound();
            Build.FinishRound(t);
            return t;
        }

        private static void Run(Form form, string button, Action<Form> answer)
        {
            using (form)
            {
                form.Show();
                Dialogs.While(() => Dialogs.Click(form, button), answer);
            }
        }

        /// <summary>
        /// The reports of this event that cups-pdf writes into ~/PDF of the printing user.
        /// </summary>
        private static List<string> Printed(string eventId, DateTime since)
        {
            // The home folder is the sixth field of the current user's /etc/passwd entry. First
            // throws if the user has no entry.
            var folder = Path.Combine(File.ReadLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5], "PDF");
            var found = new List<string>();
            // Polls for up to a minute, 500 ms apart, because cups-pdf writes each job some time
            // after the window returns. It stops as soon as every title has been found.
            for (int i = 0; i < 120 && found.Count < Titles.Length; i++, Thread.Sleep(500))
            {
                // Only files written since the test started count, so PDFs left by earlier runs
                // are ignored. The folder may not exist before the first job.
                var texts = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Where(f => File.GetLastWriteTime(f) >= since).Select(PdfText).ToList() : new List<string>();
                // Spaces are left out of the comparison: the text extraction may split a word.
                found = Titles.Where(x => texts.Select(text => text.Replace(" ", "")).Any(text => text.TrimStart().StartsWith(x.Replace(" ", "")) && text.Contains(eventId))).ToList();
            }
            // The list follows the order of Titles, not the order of the files. The assertion
            // therefore checks which reports arrived, not the order they were printed in.
            return found;
        }

        private static string PdfText(string path)
        {
            // The "-" argument makes pdftotext write the text to standard output, where it is
            // read.
            using (var p = Process.Start(new ProcessStartInfo("pdftotext", $"\"{path}\" -") { RedirectStandardOutput = true, UseShellExecute = false }))
            {
                return p.StandardOutput.ReadToEnd();
            }
        }
    }
}
