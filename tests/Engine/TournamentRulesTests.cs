using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Models.Enuns;
using Xunit;

namespace CalleDor.Tests.Engine
{
    /// <summary>
    /// The rules the pairing, result and standings jobs rest on.
    /// </summary>
    public class TournamentRulesTests
    {
        [Fact]
        public void SwissPairing_AvoidsRematchesAndCountsByesAsWins()
        {
            // Twenty runs alternate 8 and 7 players, so odd fields get a bye each round, and every
            // third run has the second player win each table.
            for (int run = 0; run < 20; run++)
            {
                // Each run starts from an empty environment so tournaments from earlier runs are
                // not paired again.
                TestEnvironment.Reset();
                var t = Build.Tournament(run % 2 == 0 ? 8 : 7);
                for (int round = 1; round <= 3; round++)
                {
                    Assert.True(t.PairNextRound());
                    Build.FinishRound(t, run % 3 == 0 ? PairingResult.Player2Win : PairingResult.Player1Win);
                }

                // Each table becomes its two IDs sorted and joined, so A|B and B|A count as one
                // meeting. Byes against "0" are left out.
                var tables = t.Rounds.SelectMany(x => x.Pairings).Where(x => x.P2 != "0").Select(x => string.Join("|", new[] { x.P1, x.P2 }.OrderBy(y => y))).ToList();
                // No two players met twice in three rounds.
                Assert.Equal(tables.Count, tables.Distinct().Count());
                foreach (var bye in t.Rounds.SelectMany(x => x.Pairings).Where(x => x.P2 == "0"))
                    Assert.Equal(PairingResult.Player1Win, bye.Result);
                // Every table, bye included, hands out 3 in Win. For example, 8 players give 4
                // tables a round, so 12 tables give 36. 7 players also give 4 tables a round, 3
                // played plus the bye.
                Assert.Equal(t.Rounds.Sum(x => x.Pairings.Count) * 3, t.Players.Sum(x => x.Win));
            }
        }

        [Fact]
        public void Standings_HeadToHeadBreaksATieOfTwo()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(4);
            string a = Build.Id(1), b = Build.Id(2), c = Build.Id(3), d = Build.Id(4);
            // Each array holds two tables as P1, P2, P1, P2.
            foreach (var round in new[] { new[] { a, b, c, d }, new[] { a, c, b, d }, new[] { d, a, b, c } })
            {
                t.CreateRoundWithPairings(new List<Pairing> { Build.Table(1, round[0], round[1]), Build.Table(2, round[2], round[3]) });
                Build.FinishRound(t);
            }

            // A and B end on 6 with equal figures, as do C and D on 3; A beat B and C beat D.
            var standings = t.Rounds[2].Tiebreak;
            // The top two are level on points, so their order can only come from the tiebreak.
            Assert.Equal(standings[0].Points, standings[1].Points);
            Assert.Equal(new[] { a, b, c, d }, standings.Select(x => x.ID));
            // Ranks are distinct: the tie is broken, not shared.
            Assert.Equal(new[] { 1, 2, 3, 4 }, standings.Select(x => x.Rank));
        }

        [Fact]
        public void LateEntry_LosesThePlayedRoundsWithNumericStandings()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(4);
            t.PairNextRound();
            Build.FinishRound(t);
            var resets = new List<bool>();
            // Records the Reset flag of every result event raised during enrolment.
            EventHandler<TournamentResultRegisteredEventArgs> handler = (s, e) => resets.Add(e.Reset);
            // The event is static, so it is unhooked in finally; otherwise later tests would feed
            // this list.
            Tournament.OnTournamentResultRegistered += handler;
            try
            {
                Assert.True(t.EnrollPlayer(new Player { ID = "late", PlayerName = "Lou", PlayerLastName = "Late" }));
            }
            finally
            {
                Tournament.OnTournamentResultRegistered -= handler;
            }

            // A late enrolment raises exactly one result event, and that event has Reset set.
            Assert.Equal(new[] { true }, resets);
            var late = t.Rounds[0].Tiebreak.Single(x => x.ID == "late");
            // The late player is put in the played round as P1 and loses it.
            Assert.Equal(PairingResult.Player2Win, t.Rounds[0].Pairings.Single(x => x.P1 == "late").Result);
            // The points figure is a fixed-width digit string. The late player's is all zeros.
            Assert.Equal("000000", late.Points);
            // After the four who played, so last of five.
            Assert.Equal(5, late.Rank);
        }

        [Fact]
        public void Elimination_CorrectedResultsDropAndBringBackTheRightPlayer()
        {
            TestEnvironment.Reset();
            var t = Build.Tournament(4, PairingMethod.SingleElimination);
            t.PairNextRound();
            var table = t.Rounds[0].Pairings[0];
            EnrollmentInfo p1 = t.Players.Single(x => x.ID == table.P1), p2 = t.Players.Single(x => x.ID == table.P2);
            Func<DropReason[]> reasons = () => new[] { p1.DropReason, p2.DropReason };

            // A win drops only the loser, who becomes PlayoffLoss.
            t.RegisterResult(1, table.TableNumber, PairingResult.Player1Win);
            Assert.Equal(new[] { DropReason.Active, DropReason.PlayoffLoss }, reasons());
            // Without the correction flag, a table that already has a result is refused.
            Assert.False(t.RegisterResult(1, table.TableNumber, PairingResult.Player2Win));
            // With the flag, the result is replaced and the dropped player swaps.
            t.RegisterResult(1, table.TableNumber, PairingResult.Player2Win, true);
            Assert.Equal(new[] { DropReason.PlayoffLoss, DropReason.Active }, reasons());
            // A double loss drops both.
            t.RegisterResult(1, table.TableNumber, PairingResult.DoubleLoss, true);
            Assert.Equal(new[] { DropReason.PlayoffLoss, DropReason.PlayoffLoss }, reasons());
            t.RegisterResult(1, table.TableNumber, PairingResult.Player1Win, true);
            Assert.Equal(new[] { DropReason.Active, DropReason.PlayoffLoss }, reasons());
            // Clearing the result brings both back and leaves no drop round.
            t.RegisterResult(1, table.TableNumber, PairingResult.None, true);
            Assert.Equal(new[] { DropReason.Active, DropReason.Active }, reasons());
            Assert.Null(p2.DropAtRound);
            // A table with no result takes a new one without the flag. In elimination a draw drops
            // both.
            t.RegisterResult(1, table.TableNumber, PairingResult.Draw);
            Assert.Equal(new[] { DropReason.PlayoffLoss, DropReason.PlayoffLoss }, reasons());
            t.RegisterResult(1, table.TableNumber, PairingResult.Player1Win, true);
            Assert.Equal(new[] { DropReason.Active, DropReason.PlayoffLoss }, reasons());
        }

        [Fact]
        public void Logger_AtFullVerbosityWritesMessages()
        {
            TestEnvironment.Reset();
            // Turns logging on at full verbosity in the folder set up by Reset.
            Logger.Initialize(true, LogVerbosity.Full);
            try
            {
                Logger.Write(LogType.Message, "Test", "round paired");
                // Lines read "Log<type>: <text> [<source>]".
                Assert.Contains("LogMessage: round paired [Test]", Logger.OpenLogFile());
            }
            finally
            {
                // Logging goes off again so later tests write no log.
                Logger.Initialize(false, LogVerbosity.Full);
            }
        }
    }
}
