using System;
using System.Collections.Generic;
using System.Linq;
using CalleDor.Engine;
using CalleDor.Engine.Models;
using CalleDor.Engine.Models.Enuns;

namespace CalleDor.Tests.Engine
{
    /// <summary>
    /// Tournaments made the way the program's settings form and player panel make them.
    /// </summary>
    internal static class Build
    {
        /// <summary>
        /// Adds the tournament to the engine's open list, then enrolls the players one by one. Team
        /// modes give team i the ID "T"+i, and each member gets Id(i*10+m). For example, team 2 of
        /// a two-player event holds 100021 and 100022.
        /// </summary>
        public static Tournament Tournament(int players, PairingMethod pairing = PairingMethod.SwissDraw, PlayerMethod method = PlayerMethod.Individual, TournamentType type = TournamentType.StoreEvent)
        {
            var t = new Tournament
            {
                TournamentName = "Spring Cup",
                EventID = CalleDor.Engine.Models.Tournament.GenerateEventID(type),
                EventDate = new DateTime(2024, 5, 1),
                T_Type = type,
                PairingMethod = pairing,
                PlayerMethod = method,
                Players = new List<EnrollmentInfo>(),
                Rounds = new List<Round>(),
                Judges = new List<Staff>()
            };
            // This runs before any enrollment, so every player is enrolled into a tournament the
            // engine already lists. The same call writes the .galrinex file that the tests reload.
            PelneLinEngine.AddTournamentToList(t);
            for (int i = 1; i <= players; i++)
            {
                if (method == PlayerMethod.Individual)
                    t.EnrollPlayer(new Player { ID = Id(i), PlayerName = "Name" + i, PlayerLastName = "Last" + i });
                else
                    t.EnrollPlayer(new Team
                    {
                        ID = "T" + i,
                        TeamName = "Team" + i,
                        TeamMembers = Enumerable.Range(1, method == PlayerMethod.TwoPlayersTeam ? 2 : 3)
                            .Select(m => new Player { ID = Id(i * 10 + m), PlayerName = "Name" + m, PlayerLastName = "Team" + i, TeamPosition = m }).ToList()
                    });
            }
            return t;
        }

        /// <summary>
        /// D2 pads to at least two digits. Id(1) is "100001" and Id(12) is "100012", but Id(100) is
        /// "1000100".
        /// </summary>
        public static string Id(int i) => "1000" + i.ToString("D2");

        /// <summary>
        /// Registers player 1 as winner on every open table of the last round.
        /// </summary>
        public static void FinishRound(Tournament t, PairingResult result = PairingResult.Player1Win)
        {
            // Needs at least one paired round, or Single throws. Tables already decided, such as
            // byes, are skipped. The list is copied first so that RegisterResult never runs while
            // this query is being enumerated.
            foreach (var p in t.Rounds.Single(x => x.RoundNo == t.GetMaxRound()).Pairings.Where(x => x.Result == PairingResult.None).ToList())
                t.RegisterResult(t.GetMaxRound(), p.TableNumber, result);
        }

        /// <summary>
        /// Manual marks the table as set by hand. The round counts such tables in LockedPairings.
        /// </summary>
        public static Pairing Table(int table, string p1, string p2) => new Pairing { TableNumber = table, P1 = p1, P2 = p2, Manual = true };
    }
}
