using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Resources;
using CalleDor.Tests.App;
using CalleDor.Tests.Engine;
using CalleDor.Tests.Reports;
using CalleDor.Windows;
using Xunit;
using ZXing;
using ZXing.Common;

namespace CalleDor.Tests.Players
{
    /// <summary>
    /// One test per job of the tournament and players windows, driven through the windows' own
    /// controls and handlers.
    /// </summary>
    public class PlayersFormsTests
    {
        /// <summary>
        /// Reads a private field of the form by name. A renamed field makes GetValue throw on null.
        /// </summary>
        static T Get<T>(Form form, string field) =>
            (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// PerformClick runs the button's Click handlers as a user click would.
        /// </summary>
        static void Click(Form form, string button) => Get<Button>(form, button).PerformClick();

        [Fact]
        public void CreateTournament_GivesAnIdOfItsTypeAndIsSaved()
        {
            var folder = TestEnvironment.Reset();
            using (var form = new FormTournamentSettings())
            {
                form.Show();
                Get<TextBox>(form, "textBoxTournamentName").Text = "Spring Cup";
                // A launch event gets an ID starting with "LNC-".
                Get<ComboBox>(form, "comboBoxTournamentType").SelectedValue = TournamentType.LaunchEvent;
                // The combo items follow the PlayerMethod order, so the enum value is the index.
                Get<ComboBox>(form, "comboBoxPlayer").SelectedIndex = (int)PlayerMethod.ThreePlayersTeam;
                Click(form, "buttonConfirm");

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Matches("^LNC-", form.Tournament.EventID);
                Assert.Equal(PlayerMethod.ThreePlayersTeam, form.Tournament.PlayerMethod);
                // Adding the tournament saves a .galrinex file named after it.
                Assert.True(PelneLinEngine.AddTournamentToList(form.Tournament));
                Assert.Single(Directory.GetFiles(folder, "Spring Cup - *.galrinex"));
            }
        }

        [Fact]
        public void EditTournament_KeepsIdAndMethods()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(2, method: PlayerMethod.TwoPlayersTeam, type: TournamentType.Generic);
            var id = t.EventID;
            // Given an ID, the form edits that tournament instead of creating one.
            using (var form = new FormTournamentSettings(id))
            {
                form.Show();
                Get<TextBox>(form, "textBoxTournamentName").Text = "Autumn Cup";
                Get<ComboBox>(form, "comboBoxType").SelectedIndex = (int)EventType.DraftFight;
                Click(form, "buttonConfirm");
                // Writes the edited settings back into t.
                PelneLinEngine.UpdateTournamentInfos(form.Tournament);
            }

            // The ID and player method stay as they were, though only the name and event type were
            // changed.
            Assert.Equal(new object[] { "Autumn Cup", EventType.DraftFight, id, PlayerMethod.TwoPlayersTeam },
                new object[] { t.TournamentName, t.EventType, t.EventID, t.PlayerMethod });
        }

        [Fact]
        public void EditTournament_OfATypeNoLongerOffered_KeepsItsType()
        {
            TestEnvironment.Reset();
            // Store events can no longer be created, only edited.
            var t = Build.Tournament(2, type: TournamentType.StoreEvent);
            using (var form = new FormTournamentSettings(t.EventID))
            {
                form.Show();
                Get<TextBox>(form, "textBoxTournamentName").Text = "Autumn Cup";
                // No message box appears, even though the type is not offered for new tournaments.
                Assert.Empty(Dialogs.While(() => Click(form, "buttonConfirm")));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            Assert.Equal(new object[] { "Autumn Cup", TournamentType.StoreEvent }, new object[] { t.TournamentName, t.T_Type });
        }

        [Fact]
        public void Roster_AddEditAndDeleteALocalPlayer()
        {
            TestEnvironment.Reset();
            TalraVik.UseOffline = true;
            using (var form = new FormPlayerInfo(false, null, true))
            {
                form.Show();
                Get<TextBox>(form, "textBoxLocalPlayerFirstName").Text = "Ann";
                Get<TextBox>(form, "textBoxLocalPlayerSecondName").Text = "Lee";
                Click(form, "buttonConfirm");
                var player = PelneLinEngine.GlobalPlayers.Single();
                // A local player's ID contains a hyphen.
                Assert.Contains("-", player.PlayerID);

                var grid = Get<DataGridView>(form, "dataGridViewGlobalPlayers");
                grid.Rows[0].Selected = true;
                Click(form, "buttonEditSelectedGlobal");
                Get<TextBox>(form, "textBoxLocalPlayerFirstName").Text = "Anna";
                Click(form, "buttonConfirm");
                // The edit is in the players file.
                Assert.True(PelneLinEngine.LoadPlayersFile());
                Assert.Equal("Anna Lee", PelneLinEngine.GlobalPlayers.Single().GetName());

                grid.Rows[0].Selected = true;
                Click(form, "buttonDeleteSelectedGlobal");
                Assert.Empty(PelneLinEngine.GlobalPlayers);
                // Deleting empties both the roster and the grid.
                Assert.Equal(0, grid.Rows.Count);
            }
            TalraVik.UseOffline = false;
        }

        [Fact]
        public void PlayerSearch_MatchesEachWordOfTheQuery()
        {
            TestEnvironment.Reset();
            Build.Tournament(0);
            // The main window opens the tournament from its file.
            PelneLinEngine.OpenTournaments.Clear();
            foreach (var name in new[] { "Ann Lee", "Bob Stone", "Cleo Ray" })
                PelneLinEngine.GlobalPlayers.Add(new GlobalPlayer { PlayerID = "L-" + name[0], PlayerName = name.Split(' ')[0], PlayerLastName = name.Split(' ')[1] });
            var main = StartTests.Open(Directory.GetFiles(Settings.Folder, "*.galrinex").Single());
            try
            {
                // The double and trailing spaces yield no empty words. Any word may match, so
                // "ann" and "stone" each find one player.
                Get<TextBox>(main, "textBoxPlayerSearch").Text = "ann  stone ";
                Click(main, "buttonPlayerSearch");
                // Column 2 of the grid holds the last name.
                Assert.Equal(new[] { "Lee", "Stone" }, Get<DataGridView>(main, "dataGridViewAllPlayers").Rows.Cast<DataGridViewRow>().Select(x => x.Cells[2].Value));
            }
            finally
            {
                StartTests.Close(main);
            }
        }

        [Fact]
        public void AddPlayer_DoubleClickOnTheOnlineResultsHeader_ChoosesNobody()
        {
            TestEnvironment.Reset();
            TalraVik.UseOffline = false;
            using (var form = new FormPlayerInfo())
            {
                form.Show();
                // A double-click on a column header (row -1), with no row selected as after a search.
                form.GetType().GetMethod("DataGridViewOnlinePlayers_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { Get<DataGridView>(form, "dataGridViewOnlinePlayers"), new DataGridViewCellEventArgs(0, -1) });
                // A header double-click does not close the dialog with OK.
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void SeatAndStartingTable_AreStored()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(4);
            using (var form = new FormSittings(t.EventID, Build.Id(2)))
            {
                form.Show();
                Get<NumericUpDown>(form, "numericUpDownSeat").Value = 3;
                // The seat is stored for player 2, given to the form with the event ID.
                Click(form, "btnConfirm");
            }
            using (var form = new FormStartTable(t.EventID))
            {
                form.Show();
                Get<NumericUpDown>(form, "numericUpDownSeat").Value = 5;
                Click(form, "btnConfirm");
            }

            Assert.Equal(3, t.Players.Single(x => x.ID == Build.Id(2)).AssignedSeat);
            Assert.Equal(5, t.StartingTable);
        }

        [Fact]
        public void Penalties_AddAndEditAreSaved()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(4);
            t.PairNextRound();
            t.Judges.Add(new Staff { PlayerID = "9001", PlayerName = "Jo", PlayerLastName = "Judge", StaffType = StaffType.HeadJudge });
            using (var form = new FormPenalties(t.EventID))
            {
                form.Show();
                Click(form, "buttonAddPenalty");
                // Index 0 is round 1, and judge index 0 is the only judge added.
                Get<ComboBox>(form, "comboBoxRounds").SelectedIndex = 0;
                Get<ComboBox>(form, "comboBoxPlayers").SelectedIndex = 1;
                Get<ComboBox>(form, "comboBoxInfractions").SelectedIndex = (int)Infraction.SlowPlay;
                Get<ComboBox>(form, "comboBoxPenalties").SelectedIndex = (int)Penalty.Warning;
                Get<ComboBox>(form, "comboBoxJudge").SelectedIndex = 0;
                Click(form, "buttonSave");

                var grid = Get<DataGridView>(form, "dataGridViewPenalties");
                grid.Rows[0].Selected = true;
                // A double-click on the selected row opens that penalty for editing. The event
                // args are not used.
                form.GetType().GetMethod("DataGridViewPenalties_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid, null });
                Get<ComboBox>(form, "comboBoxPenalties").SelectedIndex = (int)Penalty.GameLoss;
                // Saving the edit replaces the penalty rather than adding a second one.
                Click(form, "buttonSave");
            }

            // The players are listed by last name, so item 1 is the second player.
            var penalty = t.Players.Single(x => x.ID == Build.Id(2)).Penalties.Single();
            Assert.Equal(new object[] { 1, Infraction.SlowPlay, Penalty.GameLoss, "9001" }, new object[] { penalty.Round, penalty.Infraction, penalty.TypeOfPenalty, penalty.Judge });
            // The reloaded file has the edited penalty.
            PelneLinEngine.LoadTournamentFromFile(Directory.GetFiles(Settings.Folder, "*.galrinex").Single(), false, out var saved);
            Assert.Equal(Penalty.GameLoss, saved.Players.Single(x => x.ID == Build.Id(2)).Penalties.Single().TypeOfPenalty);
        }

        [Fact]
        public void Staff_EditedRoleThenCancel_LeavesTheJudgesAsTheyWere()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(2);
            t.Judges.Add(new Staff { PlayerID = "9001", PlayerName = "Jo", PlayerLastName = "Judge", StaffType = StaffType.HeadJudge });
            using (var form = new FormStaff(t.EventID))
            {
                form.Show();
                Get<DataGridView>(form, "dataGridViewStaff").Rows[0].Selected = true;
                Click(form, "buttonEdit");
                Get<ComboBox>(form, "comboBoxStaffRole").SelectedIndex = (int)StaffType.Scorekeeper;
                Click(form, "buttonConfirmAddEdit");
                // The dialog's list, taken only after OK, has the new role.
                Assert.Equal(StaffType.Scorekeeper, form.StaffMembers.Single().StaffType);
                Click(form, "buttonCancel");
            }

            Assert.Equal(StaffType.HeadJudge, t.Judges.Single().StaffType);
        }

        [Fact]
        public void MatchHistory_ListsTableOpponentAndResultOfEachRound()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(4);
            Assert.True(t.PairNextRound());
            Build.FinishRound(t);
            t.PairNextRound();
            // The history is viewed from P2, so the opponent is P1 of the first table.
            var first = t.Rounds[0].Pairings.First();

            using (var form = new FormMatchHistory(t.EventID, first.P2))
            {
                var rows = Get<DataGridView>(form, "dataGridViewHistory").Rows.Cast<DataGridViewRow>().ToList();
                var opponent = ((Player)t.Players.Single(x => x.ID == first.P1)).GetName(NameOrderOptions.LastName_First);
                // The columns are round, table, opponent as "Name (ID)", and the result text
                // naming that opponent.
                Assert.Equal(new object[] { 1, first.TableNumber, opponent + " (" + first.P1 + ")", string.Format(MyResources.P1_WIN, opponent) },
                    rows[0].Cells.Cast<DataGridViewCell>().Select(x => x.Value));
                // Round 2 is paired but has no result, and it is still listed.
                Assert.Equal(2, rows.Count);
            }

            // A late entry lost each earlier round against the bye filler "0".
            Assert.True(t.EnrollPlayer(new Player { ID = Build.Id(5), PlayerName = "Name5", PlayerLastName = "Last5" }));
            using (var form = new FormMatchHistory(t.EventID, Build.Id(5)))
                Assert.Equal(new[] { 1, 2 }.Select(x => new object[] { x, "***BYE***", string.Format(MyResources.P2_WIN, "***BYE***") }),
                    Get<DataGridView>(form, "dataGridViewHistory").Rows.Cast<DataGridViewRow>().Select(r => new[] { r.Cells[0].Value, r.Cells[2].Value, r.Cells[3].Value }));
        }

        /// <summary>
        /// The writer gives 4 bytes per pixel, matching Format32bppArgb. The stride then equals
        /// width × 4, so one copy fills the bitmap. For example, 240 × 240 pixels give 230,400
        /// bytes.
        /// </summary>
        static Bitmap QrCode(string text)
        {
            var pixels = new BarcodeWriterPixelData
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new EncodingOptions { Width = 240, Height = 240, Margin = 2 }
            }.Write(text);
            var bitmap = new Bitmap(pixels.Width, pixels.Height, PixelFormat.Format32bppArgb);
            var data = bitmap.LockBits(new Rectangle(0, 0, pixels.Width, pixels.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(pixels.Pixels, 0, data.Scan0, pixels.Pixels.Length);
            bitmap.UnlockBits(data);
            return bitmap;
        }

        [Fact]
        public void QrCodeReader_ReadsTheFighterIdFromTheCamera()
        {
            // A unique name, so runs do not share the picture. It is deleted in finally.
            var picture = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (var bitmap = QrCode("https://example.org/#player#0042"))
                bitmap.Save(picture, ImageFormat.Png);
            // Points the reader at the picture through this variable. It is cleared in finally so
            // later readers do not get it.
            Environment.SetEnvironmentVariable("CALLEDOR_CAMERA_PICTURE", picture);
            try
            {
                using (var form = new FormQrCodeReader())
                {
                    form.Show();
                    var watch = Stopwatch.StartNew();
                    // Pumps messages for up to 20 seconds, because the reader closes itself
                    // through queued calls.
                    while (form.DialogResult != DialogResult.OK && watch.Elapsed.TotalSeconds < 20)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }

                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    // The ID is the part after "#player#".
                    Assert.Equal("0042", form.PlayerId);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("CALLEDOR_CAMERA_PICTURE", null);
                File.Delete(picture);
            }
        }

        [Fact]
        public void QrCodeReader_KeepsTheIdWhenTheNextFrameShowsNoCode()
        {
            using (var form = new FormQrCodeReader())
            {
                form.Show();
                // The card leaves the camera before the queued close has stopped it.
                var frame = form.GetType().GetMethod("VideoSourcePlayer_NewFrame", BindingFlags.NonPublic | BindingFlags.Instance);
                // A code frame followed by a blank frame. The blank frame must not clear the ID
                // already read.
                foreach (var image in new[] { QrCode("https://example.org/#player#0042"), new Bitmap(240, 240) })
                    frame.Invoke(form, new object[] { null, image });
                var watch = Stopwatch.StartNew();
                // Until the queued close sets OK, or 20 seconds pass.
                while (form.DialogResult != DialogResult.OK && watch.Elapsed.TotalSeconds < 20)
                    Application.DoEvents();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("0042", form.PlayerId);
            }
        }
    }
}
