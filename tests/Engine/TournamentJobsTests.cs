using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using CalleDor.Engine;
using CalleDor.Engine.Extensions;
using CalleDor.Engine.Models;
using CalleDor.Engine.Models.Enuns;
using CalleDor.Engine.Resources;
using SkiaSharp;
using Xunit;
using ZXing;
using ZXing.Common;

namespace CalleDor.Tests.Engine
{
    /// <summary>
    /// One test per job of the engine, called as the program calls it.
    /// </summary>
    public class TournamentJobsTests
    {
        [Fact]
        public void CreateTournament_ListsAndSavesItOnce()
        {
            var folder = TestEnvironment.Reset();
            var t = Build.Tournament(0, type: TournamentType.Nationals);

            // The NAT- prefix comes from TournamentType.Nationals.
            Assert.Matches("^NAT-[A-Z0-9]{10}$", t.EventID);
            Assert.Same(t, PelneLinEngine.OpenTournaments.Single());
            // File name is name + " - " + event ID + date as ddMMyyyy. For 1 May 2024 that is
            // "01052024".
            Assert.Single(Directory.GetFiles(folder, "Spring Cup - " + t.EventID + "01052024.galrinex"));
            // The same event ID is refused a second time, with exactly one error.
            Assert.False(PelneLinEngine.AddTournamentToList(t));
            Assert.Equal(new[] { MyResources.SAME_TOURNAMENT_ID_ERROR }, TestEnvironment.Errors);
        }

        [Fact]
        public void SaveAndLoadTournament_GivesItBackUnchanged()
        {
            var folder = TestEnvironment.Reset();
            var t = Build.Tournament(5);
            t.PairNextRound();
            Build.FinishRound(t);
            var file = Directory.GetFiles(folder, "*.galrinex").Single();

            // The open list holds one tournament per event ID, and the loaded copy must end up as
            // its only entry.
            Assert.True(PelneLinEngine.RemoveTournamentFromList(t.EventID));
            Assert.True(PelneLinEngine.LoadTournamentFromFile(file, true, out var loaded));

            // XmlSerializer gives the standings rows an empty penalty list where the file has none.
            Func<Tournament, string> xml = x => Regex.Replace(x.ToXElement().ToString(), @"\s*<Penalties />", "");
            Assert.Equal(xml(t), xml(loaded));
            Assert.Same(loaded, PelneLinEngine.OpenTournaments.Single());
        }

        [Fact]
        public void PlayersFile_AddReplaceRemoveSaveLoadAndImport()
        {
            var folder = TestEnvironment.Reset();
            // Nothing has been saved since Reset, so there is no players file to read yet.
            Assert.False(PelneLinEngine.LoadPlayersFile());
            var localId = Rng.GetRandomNumericString(10);
            PelneLinEngine.AddPlayer(new GlobalPlayer { PlayerID = localId, PlayerName = "Ann", PlayerLastName = "Lee" });
            PelneLinEngine.AddPlayer(new GlobalPlayer { PlayerID = "7001", PlayerName = "Bob", PlayerLastName = "Ray" });
            PelneLinEngine.ReplacePlayer(localId, new GlobalPlayer { PlayerID = localId, PlayerName = "Anna", PlayerLastName = "Lee" });
            // Editing to an ID already listed asks to replace it; "No" leaves both entries.
            TestEnvironment.ConfirmationAnswer = false;
            PelneLinEngine.ReplacePlayer(localId, new GlobalPlayer { PlayerID = "7001", PlayerName = "Anna", PlayerLastName = "Lee" });
            Assert.Equal(new[] { localId, "7001" }, PelneLinEngine.GlobalPlayers.Select(x => x.PlayerID));
            TestEnvironment.ConfirmationAnswer = true;
            PelneLinEngine.SavePlayersFile();
            // The reload below finds only Anna, so this removal also rewrites the file just saved.
            PelneLinEngine.RemovePlayer("7001");

            // Clears the list in memory so the next check can only come from the file.
            PelneLinEngine.GlobalPlayers = null;
            Assert.True(PelneLinEngine.LoadPlayersFile());
            Assert.Equal("Anna Lee", PelneLinEngine.GlobalPlayers.Single().GetName());

            // A local ('-') ID already listed is updated after the question; a new ID is added.
            var xml = Path.Combine(folder, "import.xml");
            new List<GlobalPlayer>
            {
                new GlobalPlayer { PlayerID = localId, PlayerName = "Annie", PlayerLastName = "Lee" },
                new GlobalPlayer { PlayerID = "8001", PlayerName = "Cid", PlayerLastName = "Fox" }
            }.ToXElement().Save(xml);
            PelneLinEngine.ImportPlayers(PelneLinEngine.LoadPlayersFile(xml));
            // One entry updated and one added. Both are counted.
            Assert.Equal(string.Format(MyResources.ImportPlayersComplete, 1, 1), TestEnvironment.Messages.Last());
            Assert.Equal("Annie", PelneLinEngine.GlobalPlayers.Single(x => x.PlayerID == localId).PlayerName);

            // Two teams of three give six new players. The players file then holds Annie, Cid and
            // these six, eight in all.
            var teams = Build.Tournament(2, method: PlayerMethod.ThreePlayersTeam);
            // Reset leaves only the file written by this Build call.
            var file = Directory.GetFiles(folder, "*.galrinex").Single();
            Assert.True(PelneLinEngine.LoadTournamentFromFile(file, false, out var fromFile));
            PelneLinEngine.ImportPlayers(fromFile);
            Assert.Equal(string.Format(MyResources.ImportPlayersComplete, 6, 0), TestEnvironment.Messages.Last());
            Assert.Equal(8, PelneLinEngine.LoadPlayersFile(Path.Combine(folder, "Players.xml")).Count);

            // A players file that cannot be read is left as it is.
            File.WriteAllText(Path.Combine(folder, "Players.xml"), "<ArrayOfGlobalPlayer>");
            Assert.False(PelneLinEngine.LoadPlayersFile());
            Assert.Equal("<ArrayOfGlobalPlayer>", File.ReadAllText(Path.Combine(folder, "Players.xml")));
        }

        [Fact]
        public void EnrollAndDropSoloPlayers()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(6);

            Assert.False(t.EnrollPlayer(new Player { ID = Build.Id(1) }));
            Assert.Equal(MyResources.ALREADY_ENROLLED, TestEnvironment.Errors.Single());
            // Dropped before any round, the player is removed outright: 6 becomes 5.
            Assert.True(t.DropPlayer(Build.Id(6)));
            Assert.Equal(5, t.Players.Count);

            t.PairNextRound();
            // Once a round exists, dropping asks first. The player stays listed, marked with the
            // round.
            Assert.True(t.DropPlayer(Build.Id(2)));
            Assert.Equal(string.Format(MyResources.DROP_PLAYER_QUESTION, "Name2 Last2"), TestEnvironment.Questions.Last());
            Assert.Equal(new int?(1), t.Players.Single(x => x.ID == Build.Id(2)).DropAtRound);
            Assert.Equal(4, t.GetActivePlayers().Count);
            // The drop has already been written to the file.
            PelneLinEngine.LoadTournamentFromFile(Directory.GetFiles(Settings.Folder, "*.galrinex").Single(), false, out var saved);
            Assert.Equal(new int?(1), saved.Players.Single(x => x.ID == Build.Id(2)).DropAtRound);

            // Enrolling a dropped player again asks, then makes the player active.
            Assert.True(t.EnrollPlayer(new Player { ID = Build.Id(2) }));
            Assert.Equal(MyResources.RE_ENROLL, TestEnvironment.Questions.Last());
            Assert.Equal(5, t.GetActivePlayers().Count);
        }

        [Theory]
        [InlineData(PlayerMethod.TwoPlayersTeam, 2)]
        [InlineData(PlayerMethod.ThreePlayersTeam, 3)]
        public void EnrollAndPairTeams(PlayerMethod method, int members)
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(5, method: method);

            Assert.All(t.Players, x => Assert.Equal(members, ((Team)x).TeamMembers.Count));
            Assert.True(t.PairNextRound());
            // Five teams leave one bye, shown as "0", which sorts first.
            Assert.Equal(new[] { "0", "T1", "T2", "T3", "T4", "T5" }, t.Rounds[0].Pairings.SelectMany(x => new[] { x.P1, x.P2 }).OrderBy(x => x));
            Assert.True(t.DropPlayer("T3"));
            Assert.Equal(DropReason.Drop, t.Players.Single(x => x.ID == "T3").DropReason);
        }

        [Fact]
        public void AssignedSeatAndStartingTable_PlaceTheTables()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(8);
            t.StartingTable = 11;
            t.Players[5].AssignedSeat = 14;

            t.PairNextRound();

            // Eight players make four tables numbered from StartingTable: 11 to 14.
            Assert.Equal(new[] { 11, 12, 13, 14 }, t.Rounds[0].Pairings.Select(x => x.TableNumber).OrderBy(x => x));
            Assert.Equal(14, t.Rounds[0].Pairings.Single(x => x.P1 == t.Players[5].ID || x.P2 == t.Players[5].ID).TableNumber);
        }

        [Fact]
        public void SwissRounds_PairRepairAndCancel()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(7);

            Assert.True(t.PairNextRound());
            // With 7 players, one takes the bye against "0". That table is won in advance.
            var bye = t.Rounds[0].Pairings.Single(x => x.P2 == "0");
            Assert.Equal(PairingResult.Player1Win, bye.Result);
            Assert.True(t.Players.Single(x => x.ID == bye.P1).Bye);
            // No new round while the current round has open tables.
            Assert.False(t.PairNextRound());

            Build.FinishRound(t);
            Assert.True(t.PairNextRound());
            Build.FinishRound(t);
            // With true, the last round is repaired after a question, not followed by a third.
            // Seven players leave three open tables beside the bye.
            Assert.True(t.PairNextRound(true));
            Assert.Equal(MyResources.RecalculateLastRound, TestEnvironment.Questions.Last());
            Assert.Equal(new[] { 1, 2 }, t.Rounds.Select(x => x.RoundNo));
            Assert.Equal(3, t.Rounds[1].Pairings.Count(x => x.Result == PairingResult.None));

            Assert.True(t.CancelLastRound(true));
            Assert.Equal(MyResources.CancelLastRound, TestEnvironment.Questions.Last());
            Assert.Single(t.Rounds);
        }

        [Fact]
        public void ManualPairings_ReplaceTheLastRoundAndAreSaved()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(6);
            t.PairNextRound();

            Assert.True(t.CancelLastRound(false));
            Assert.True(t.CreateRoundWithPairings(new List<Pairing>
            {
                Build.Table(1, Build.Id(1), Build.Id(6)), Build.Table(2, Build.Id(2), Build.Id(5)), Build.Table(3, Build.Id(3), Build.Id(4))
            }));

            // All three tables were given by hand, so all three are locked. The round stays open
            // until results are in.
            Assert.Equal(3, t.Rounds.Single().LockedPairings);
            Assert.False(t.Rounds.Single().Finished);
            PelneLinEngine.LoadTournamentFromFile(Directory.GetFiles(Settings.Folder, "*.galrinex").Single(), false, out var saved);
            Assert.Equal(Build.Id(6), saved.Rounds.Single().Pairings.Single(x => x.TableNumber == 1).P2);
        }

        [Fact]
        public void SingleElimination_ByesThenFinalAndThirdPlace()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(6, PairingMethod.SingleElimination);

            t.PairNextRound();
            // Six players fill a bracket of eight: four tables, two of them byes already won.
            Assert.Equal(4, t.Rounds[0].Pairings.Count);
            Assert.Equal(2, t.Rounds[0].Pairings.Count(x => x.P2 == "0" && x.Result == PairingResult.Player1Win));
            Build.FinishRound(t);
            // Losers of round 1 leave, so 3 winners and the...
            Assert.Equal(4, t.GetActivePlayers().Count);

            t.PairNextRound();
            Assert.Equal(2, t.Rounds[1].Pairings.Count);
            Build.FinishRound(t);

            t.PairNextRound();
            // The round with two players left asks whether to add a third-place table.
            Assert.Equal(MyResources.AskThirdPlacePlayoff, TestEnvironment.Questions.Last());
            var final = t.Rounds[2].Pairings.Single(x => x.TableNumber != t.ThirdPlacePlayoffTable);
            var third = t.Rounds[2].Pairings.Single(x => x.TableNumber == t.ThirdPlacePlayoffTable);
            t.RegisterResult(3, final.TableNumber, PairingResult.Player2Win);
            t.RegisterResult(3, third.TableNumber, PairingResult.Player1Win);

            // Final winner first, then final loser, then third-place winner.
            Assert.Equal(new[] { final.P2, final.P1, third.P1 }, t.Rounds[2].Tiebreak.Take(3).Select(x => x.ID));
            Assert.Equal(DropReason.PlayoffLoss, t.Players.Single(x => x.ID == final.P1).DropReason);
        }

        [Fact]
        public void ResultsAndStandings_PointsOpponentsAndCompetitionRanks()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(4);
            string a = Build.Id(1), b = Build.Id(2), c = Build.Id(3), d = Build.Id(4);
            t.CreateRoundWithPairings(new List<Pairing> { Build.Table(1, a, b), Build.Table(2, c, d) });
            Build.FinishRound(t);
            t.CreateRoundWithPairings(new List<Pairing> { Build.Table(1, a, c), Build.Table(2, b, d) });
            Build.FinishRound(t);

            // A 6 points, B and C 3 points with the same opponents' figures, D 0. Points holds
            // the points, then OMW% and OOMW% in three digits each: A's opponents B and C are at
            // 50 %, B's opponents' opponents (B, C, C, B) too.
            var standings = t.Rounds[1].Tiebreak;
            Assert.Equal(new[] { a, b, c, d }, standings.Select(x => x.ID));
            // Competition ranking: the tie shares rank 2 and rank 3 is skipped.
            Assert.Equal(new[] { 1, 2, 2, 4 }, standings.Select(x => x.Rank));
            Assert.Equal(new[] { 6, 3, 3, 0 }, standings.Select(x => x.Win));
            Assert.StartsWith("6500", standings[0].Points);
            Assert.Equal(standings[1].Points, standings[2].Points);
            Assert.EndsWith("500", standings[1].Points);
            Assert.Equal(1, t.Players.Single(x => x.ID == a).Rank);
        }

        [Fact]
        public void PlayoffCut_TopWithSameRankChoiceThenPlayoffWithThirdPlace()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(8);
            var ids = t.Players.Select(x => x.ID).ToList();
            t.CreateRoundWithPairings(new List<Pairing>
            {
                Build.Table(1, ids[0], ids[1]), Build.Table(2, ids[2], ids[3]), Build.Table(3, ids[4], ids[5]), Build.Table(4, ids[6], ids[7])
            });
            Build.FinishRound(t);
            t.RegisterResult(1, 4, PairingResult.DoubleLoss, true);

            // Ranks 1,1,1 for the winners, 4,4,4 for the losers: the fourth seat is shared by three.
            t.StartPlayoff(4, DropReason.Top, (names, selectable) => null);
            Assert.Equal(8, t.GetActivePlayers().Count);
            List<string> offered = null;
            // The callback receives the tied names and how many may be picked. It returns indexes
            // into those names.
            t.StartPlayoff(4, DropReason.Top, (names, selectable) => { offered = names; Assert.Equal(1, selectable); return new[] { 2 }; });
            // The next round paired is treated as the first playoff round.
            t.PlayoffRound = t.Rounds.Max(x => x.RoundNo) + 1;

            // Each offered name carries the ID between parentheses.
            var kept = offered[2].Split('(', ')')[1];
            Assert.Equal(new[] { ids[0], ids[2], ids[4], kept }.OrderBy(x => x), t.GetActivePlayers().Select(x => x.ID).OrderBy(x => x));
            Assert.Equal(4, t.Players.Count(x => x.DropReason == DropReason.Top));

            t.PairNextRound();
            Assert.Contains(t.Rounds[1].Pairings, x => x.P1 == kept || x.P2 == kept);
            Build.FinishRound(t);
            t.PairNextRound();
            Assert.NotNull(t.ThirdPlacePlayoffTable);
            Build.FinishRound(t);

            var final = t.Rounds[2].Pairings.Single(x => x.TableNumber != t.ThirdPlacePlayoffTable);
            var third = t.Rounds[2].Pairings.Single(x => x.TableNumber == t.ThirdPlacePlayoffTable);
            // Final winner, final loser, third-place winner, third-place loser.
            Assert.Equal(new[] { final.P1, final.P2, third.P1, third.P2 }, t.Rounds[2].Tiebreak.Take(4).Select(x => x.ID));
            Assert.Equal(DropReason.DrawLock, t.Players.Single(x => x.ID == final.P2).DropReason);
        }

        [Fact]
        public void PlayoffCut_CutDropsBelowTheLineWithoutAsking()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(6);
            t.CreateRoundWithPairings(new List<Pairing>
            {
                Build.Table(1, Build.Id(1), Build.Id(2)), Build.Table(2, Build.Id(3), Build.Id(4)), Build.Table(3, Build.Id(5), Build.Id(6))
            });
            Build.FinishRound(t);

            // Three winners fill the three seats exactly. With no tie at the line, the throwing
            // callback must never run.
            t.StartPlayoff(t.Players.Count(x => x.Win >= 3), DropReason.Cut, (names, selectable) => throw new System.InvalidOperationException());

            Assert.Equal(new[] { Build.Id(1), Build.Id(3), Build.Id(5) }, t.GetActivePlayers().Select(x => x.ID));
            Assert.All(t.Players.Where(x => x.Win == 0), x => Assert.Equal(DropReason.Cut, x.DropReason));
        }

        [Fact]
        public void PenaltiesAndStaff_AreSavedWithTheTournament()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(4);
            t.Judges.Add(new Staff { PlayerID = "9001", PlayerName = "Jo", PlayerLastName = "Judge", StaffType = StaffType.HeadJudge });
            t.Players[1].Penalties.Add(new PenaltyInformation { Round = 1, TypeOfPenalty = Penalty.GameLoss, Infraction = Infraction.SlowPlay, Description = "late", Judge = "9001" });
            // Judges and penalties were added to the lists directly, so the file is written
            // explicitly.
            PelneLinEngine.SaveTournamentToFile(t);

            PelneLinEngine.LoadTournamentFromFile(Directory.GetFiles(Settings.Folder, "*.galrinex").Single(), false, out var saved);

            Assert.Equal(StaffType.HeadJudge, saved.Judges.Single().StaffType);
            var penalty = saved.Players[1].Penalties.Single();
            Assert.Equal(new object[] { Penalty.GameLoss, Infraction.SlowPlay, "late", "9001" }, new object[] { penalty.TypeOfPenalty, penalty.Infraction, penalty.Description, penalty.Judge });
        }

        [Fact]
        public void QrCodeParser_ReadsThePlayerNumberFromAPicture()
        {
            // The writer gives four bytes per pixel, copied as they are into the Bgra8888 bitmap.
            var pixels = new BarcodeWriterPixelData
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new EncodingOptions { Width = 200, Height = 200, Margin = 2 }
            }.Write("https://example.org/#player#0042");
            using (var bitmap = new SKBitmap(pixels.Width, pixels.Height, SKColorType.Bgra8888, SKAlphaType.Premul))
            {
                Marshal.Copy(pixels.Pixels, 0, bitmap.GetPixels(), pixels.Pixels.Length);

                // The text after "#player#" comes back as a string, so "0042" keeps its leading
                // zeros.
                Assert.True(QrCodeParser.Parse(bitmap, QrCodeParser.QrType.FighterId, out var id));
                Assert.Equal("0042", id);
            }
        }
    }
}
