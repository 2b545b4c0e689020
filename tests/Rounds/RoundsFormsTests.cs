using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;
using CalleDor.Tests.App;
using CalleDor.Tests.Engine;
using CalleDor.Windows;
using CalleDor.Windows.Controls;
using Xunit;

namespace CalleDor.Tests.Rounds
{
    /// <summary>
    /// One test per rounds job that a window of its own drives: manual pairings, the playoff cut
    /// with its brackets, and the second-screen results window.
    /// </summary>
    public class RoundsFormsTests
    {
        /// <summary>
        /// Reads a private instance field by name. GetField returns null for a renamed field, so
        /// the test then fails with a NullReferenceException rather than an assertion.
        /// </summary>
        static T Get<T>(Control control, string field) =>
            (T)control.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);

        [Fact]
        public void ManualPairings_SplitAMatchAndPairItsPlayersAgain()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(10);
            t.PairNextRound();
            using (var form = new FormManualPairings(t.EventID))
            {
                form.Show();
                Get<DataGridView>(form, "dataGridViewPairings").Rows[0].Selected = true;
                Get<Button>(form, "buttonSplitSelectedMatch").PerformClick();
                var players = Get<DataGridView>(form, "dataGridViewPlayers");
                Assert.Equal(2, players.Rows.Count);
                // Confirm stays disabled while the two split players are unpaired.
                Assert.False(Get<Button>(form, "buttonConfirm").Enabled);

                players.Rows[0].Cells[0].Value = true;
                players.Rows[1].Cells[0].Value = true;
                Get<Button>(form, "buttonPairPlayers").PerformClick();

                Assert.True(Get<Button>(form, "buttonConfirm").Enabled);
                Assert.True(form.Pairings.Single(x => x.TableNumber == 1).Manual);
                // What FormMain does with the dialog's pairings after OK.
                Assert.True(t.CancelLastRound(false));
                Assert.True(t.CreateRoundWithPairings(form.Pairings));
                // Ten players pair into five tables again.
                Assert.Equal(5, t.Rounds.Single().Pairings.Count);
            }
        }

        [Fact]
        public void PairingsSearch_PassesOverTheBye()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(5);
            Assert.True(t.PairNextRound());
            PelneLinEngine.SaveTournamentToFile(t);
            PelneLinEngine.OpenTournaments.Clear();
            // Once the open list is cleared, the main window has to load the tournament from its
            // saved file.
            var main = StartTests.Open(Directory.GetFiles(Settings.Folder, "*.galrinex").Single());
            try
            {
                Get<ToolStripButton>(main, "toolStripButtonViewPairings").PerformClick();
                Get<TextBox>(main, "textBoxPairingsSearchPlayer").Text = "nobody";
                // Five players leave one bye. A search that matches nobody must empty both the
                // grid and the table list, including the bye.
                Assert.Equal(0, Get<DataGridView>(main, "dataGridViewPairings").Rows.Count);
                Assert.Empty(Get<ComboBox>(main, "comboBoxPairingTable").Items);
            }
            finally
            {
                StartTests.Close(main);
            }
        }

        [Fact]
        public void PlayoffCut_TopFourWithTiedRanksThenBracketsToTheFinal()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(10);
            t.PairNextRound();
            Build.FinishRound(t);
            int top;
            using (var cut = new FormPlayoffCut())
            {
                var sizes = Get<ComboBox>(cut, "comboBoxTop");
                // x & (x - 1) is zero only for zero and powers of two, so every offered cut size
                // must be a power of two.
                Assert.All(sizes.Items.Cast<string>(), x => Assert.Equal(0, int.Parse(x) & (int.Parse(x) - 1)));
                sizes.SelectedItem = "4";
                top = cut.BracketsValue;
            }

            int asked = 0;
            t.StartPlayoff(top, DropReason.Top, (sameRank, selectable) =>
            {
                using (var form = new FormPlayoffCutSameRank(sameRank.ToArray(), selectable))
                {
                    asked++;
                    Assert.Equal(string.Format("{0} players share the same rank at the cut. Check the {1} who go to the playoffs.", sameRank.Count, selectable), Get<Label>(form, "labelInfo").Text);
                    for (int i = 0; i < selectable; i++)
                        Get<CheckedListBox>(form, "checkedListBox").SetItemChecked(i, true);
                    Assert.True(Get<Button>(form, "buttonOk").Enabled);
                    return form.GetSelectedPlayersIndex;
                }
            });
            // The tie dialog must open exactly once. Checking the first `selectable` entries fills
            // the remaining places at the cut.
            Assert.Equal(1, asked);
            Assert.Equal(4, t.GetActivePlayers().Count);

            // Setting PlayoffRound to the next round makes the next pairing a playoff round.
            t.PlayoffRound = t.GetMaxRound() + 1;
            t.PairNextRound();
            Build.FinishRound(t);
            t.PairNextRound();
            using (var brackets = new FormBrackets(t.EventID))
            {
                var rows = brackets.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().ToList();
                // A top four gives two semifinals in round 2. Round 3 holds the final and the
                // third-place match.
                Assert.Equal(new[] { "2", "2", "3", "3 (3rd place)" }, rows.Select(x => x.Cells[0].Value));
                Assert.Matches("^Name\\d+ Last\\d+$", (string)rows[0].Cells[2].Value);
            }

            // The semifinal losers show the playoff drop in the main window's players grid and standings.
            var losers = t.Rounds[1].Pairings.Select(x => x.P2).ToList();
            var dropped = string.Format(MyResources.DropPlayoff, 2);
            PelneLinEngine.OpenTournaments.Clear();
            var main = StartTests.Open(Directory.GetFiles(Settings.Folder, "*.galrinex").Single());
            try
            {
                // In the players grid, column 0 holds the ID and column 4 the drop reason. In the
                // standings, column 4 holds the ID and column 1 ends with the drop reason.
                Assert.Equal(2, Get<DataGridView>(main, "dataGridViewEnrolledPlayers").Rows.Cast<DataGridViewRow>().Count(x => losers.Contains(x.Cells[0].Value as string) && dropped.Equals(x.Cells[4].Value)));
                Get<ToolStripButton>(main, "toolStripButtonViewStandings").PerformClick();
                Assert.Equal(2, Get<DataGridView>(main, "dataGridViewStandings").Rows.Cast<DataGridViewRow>().Count(x => losers.Contains(x.Cells[4].Value as string) && ((string)x.Cells[1].Value).EndsWith(" - " + dropped)));
            }
            finally
            {
                StartTests.Close(main);
            }
        }

        [Fact]
        public void ResultsWindow_ShowsEachTableAndItsWinnerAndSwitchesToLoop()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(10);
            t.PairNextRound();
            var form = new FormTournamentResult(Point.Empty);
            form.Show();
            var rows = Get<Panel>(form, "panelContainer").Controls.Cast<RowDetails>().ToList();
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, rows.Select(x => x.Table).OrderBy(x => x));
            var pairing = t.Rounds.Single().Pairings.Single(x => x.TableNumber == 2);

            // Round 1, table 2. The row must show the winner in bold without the window being
            // refreshed.
            t.RegisterResult(1, 2, PairingResult.Player1Win);

            var row = rows.Single(x => x.Table == 2);
            Assert.Equal("Table 2", Get<Label>(row, "labelTable").Text);
            Assert.Equal("ID: " + pairing.P1, Get<Label>(row, "labelPlayer1ID").Text);
            Assert.True(Get<Label>(row, "labelPlayer1").Font.Bold);
            // The click handler is invoked directly, with a null sender and null arguments.
            form.GetType().GetMethod("PictureBoxChangeMode_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
            Assert.Equal("Loop", form.GetType().GetField("Mode", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form).ToString());

            // Closing the last tournament closes the window for good and unhooks its events, and a
            // mouse move over where it was no longer reaches it.
            PelneLinEngine.RemoveTournamentFromList(t.EventID);
            Assert.True(form.IsDisposed);
            var timeHide = form.GetType().GetField("TimeHide", BindingFlags.NonPublic | BindingFlags.Instance);
            // TimeHide is set to a marker value. A mouse move that still reached the form's
            // message filter would change it, so an unchanged value shows that the filter was
            // removed when the form was disposed.
            timeHide.SetValue(form, 1);
            Cursor.Position = new Point(form.Left + 1, form.Top + 1);
            // 0x0200 is WM_MOUSEMOVE. FilterMessage passes it to every registered message filter,
            // as a real mouse move would.
            var move = Message.Create(IntPtr.Zero, 0x0200, IntPtr.Zero, IntPtr.Zero);
            Application.FilterMessage(ref move);
            Assert.Equal(1, timeHide.GetValue(form));
        }
    }
}
