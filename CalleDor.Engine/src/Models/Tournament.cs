/*
 * Holds one event's enrollments, rounds and standings, and runs its whole life cycle. Players are
 * enrolled, dropped or replaced, and each round is paired: randomly for the first Swiss round, by
 * standing after that, or as a seeded bracket for single elimination and playoffs. Results are
 * then registered and standings rebuilt by CalculateTies. Players and Rounds are the shared state:
 * each Round owns its Pairings and a Tiebreak snapshot, and CalculateTies copies Win, Points and
 * Rank back onto Players for the pairing code to sort on. A new round needs a result on every
 * existing pairing, and after ValidateTournament consolidates the event, enrollment changes are
 * refused.
 */
using Newtonsoft.Json;
using CalleDor.Engine.Extensions;
using CalleDor.Engine.Resources;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Synetix.Reporting;

namespace CalleDor.Engine.Models
{
    /// <summary>
    /// Rapresents one tournament containing all of its information (Team or Solo)
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(Player))]
    [XmlInclude(typeof(Team))]
    public class Tournament
    {



        #region Properties

        /// <summary>
        /// Track the duration of a single round
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public Stopwatch Stopwatch { get; set; }

        /// <summary>
        /// get the consolidated tournament's viewer url
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string TournamentUrl
        {
            get
            {
                // Both values are set together by ValidateTournament after a successful upload, so
                // an unconsolidated event, or one without an id, yields null rather than a partial
                // address.
                if (!Consolidated || !ConsolidatedId.HasValue)
                {
                    return null;
                }

                // HasValue was checked above, so ToString on the nullable gives the plain number,
                // which is appended after the site address and the details path.
                return TalraVik.Website + TalraVik.OW_TOURNAMENTS_DETAILS + ConsolidatedId.ToString();
            }
        }

        /// <summary>
        /// Tournament name
        /// </summary>
        public string TournamentName { get; set; }

        /// <summary>
        /// TCG Event unique identifier
        /// </summary>
        public string EventID { get; set; }

        /// <summary>
        /// Event's date
        /// </summary>
        public DateTime EventDate { get; set; }

        /// <summary>
        /// Type of tournament
        /// </summary>
        public TournamentType T_Type { get; set; }

        /// <summary>
        /// Official r/ tournament type
        /// </summary>
        public EventType EventType { get; set; }

        /// <summary>
        /// Method used to calculate every round's pairings
        /// </summary>
        public PairingMethod PairingMethod { get; set; }

        /// <summary>
        /// Indicates whether tournament is a solo (1 player per enrollment), team (3 player per enrollment) event
        /// </summary>
        public PlayerMethod PlayerMethod { get; set; }

        /// <summary>
        /// Tournament description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// List of all enrolled players
        /// </summary>
        public List<EnrollmentInfo> Players { get; set; }

        /// <summary>
        /// List of all tournament's rounds and pairings 
        /// </summary>
        public List<Round> Rounds { get; set; }

        /// <summary>
        /// Date of when tournament was consolidated
        /// </summary>
        public DateTime? ConsolidatedDate { get; set; }

        /// <summary>
        /// Flag indicating whether tournament is consolidated
        /// </summary>
        public bool Consolidated { get; set; }

        /// <summary>
        /// Consolidated tournament id from the command center webservices
        /// </summary>
        public long? ConsolidatedId { get; set; }

        /// <summary>
        /// Starting round number for playoffs
        /// </summary>
        public int PlayoffRound { get; set; }

        /// <summary>
        /// Table number of the 3rd place playoff (where available in MTG playoff ruleset)
        /// </summary>
        public int? ThirdPlacePlayoffTable { get; set; }

        /// <summary>
        /// The first table number to use in the tournament
        /// </summary>
        public int? StartingTable { get; set; }

        /// <summary>
        /// The list of judges and staff to be acknoledged
        /// </summary>
        public List<Staff> Judges { get; set; }

        /// <summary>
        /// Indicates whether to enable automatic notification for new round
        /// </summary>
        public bool AutoNotification { get; set; }
        #endregion



        #region Events

        /// <summary>
        /// Occurs when a tournament match result has been registered
        /// </summary>
        public static event EventHandler<TournamentResultRegisteredEventArgs> OnTournamentResultRegistered;

        /// <summary>
        /// Occurs when a new round is pited or the last round regenerated
        /// </summary>
        public static event EventHandler<EventArgs> OnTournamentRoundChange;
        #endregion



        #region Functions

        /// <summary>
        /// Create and return a new event identifier
        /// </summary>
        /// <param name="type">The official type of the event</param>
        /// <returns>A string value</returns>
        public static string GenerateEventID(TournamentType type)
        {
            string prefix = "";

            // Maps the event type to a three-letter prefix. Several pairs of types share one
            // prefix, so the identifier alone cannot tell those types apart.
            switch (type)
            {
                case TournamentType.CCL: prefix = "CCL"; break;
                case TournamentType.Fetival: prefix = "FES"; break;
                case TournamentType.SummerFighter: prefix = "SUM"; break;
                case TournamentType.LaunchEvent: prefix = "LNC"; break;
                case TournamentType.Nationals: prefix = "NAT"; break;
                case TournamentType.NationalsJunior: prefix = "JNT"; break;
                case TournamentType.RegionalQualifier: prefix = "REG"; break;
                // StoreQualifier and SuperSeriesQualifier fall through to the same prefix, as do
                // the two final types below and the two store event types further down.
                case TournamentType.StoreQualifier:
                case TournamentType.SuperSeriesQualifier:
                    prefix = "SSQ";
                    break;
                case TournamentType.StoreQualifier_Final:
                case TournamentType.SuperSeriesFinal:
                    prefix = "SQF";
                    break;
                case TournamentType.TeamStoreQualifier: prefix = "TSQ"; break;
                case TournamentType.TeamStoreQualifier_Final: prefix = "TQF"; break;
                case TournamentType.Worlds: prefix = "WRD"; break;
                case TournamentType.Top100: prefix = "TOP"; break;
                case TournamentType.StoreEvent:
                case TournamentType.SuperStoreEvent:
                    prefix = "STR";
                    break;

                // Generic and any enum value not listed here, including values added to
                // TournamentType later, all get the generic prefix.
                case TournamentType.Generic:
                default:
                    prefix = "GEN";
                    break;
            }

            // The result is the prefix, a hyphen and ten characters from Rng, for example "CCL-"
            // followed by ten characters, fourteen in all. Uniqueness rests only on that random
            // suffix.
            return $"{prefix}-{Rng.GetRandomAlphanumericString(10)}";
        }

        /// <summary>
        /// Get the max round reached per tournament
        /// </summary>
        /// <returns></returns>
        public int GetMaxRound()
        {
            // Returns 0 when there are no rounds, so callers that compute GetMaxRound() + 1 get 1
            // for the first round. It reads the highest RoundNo, not Rounds.Count, whereas
            // MaxRoundReached counts rounds.
            if (Rounds == null || Rounds.Count <= 0)
                return 0;

            return Rounds.Max(x => x.RoundNo);
        }

        /// <summary>
        /// Gets all players that have not dropped the event
        /// </summary>
        /// <param name="round">Round number to take consideration of</param>
        /// <returns>List of enrolled and active players</returns>
        public List<EnrollmentInfo> GetActivePlayers(int? round = null)
        {
            // Without an argument the reference is the latest round, which GetMaxRound recomputes
            // for each player inside the filter.
            if (!round.HasValue)
            {
                // A player stays active only while never dropped or dropped at a later round than
                // the reference. A drop at round R therefore removes the player from every call
                // made for round R onward: with DropAtRound 3, the player is inactive when the
                // latest round is 3 but active for round 2.
                return Players.Where(x => !x.DropAtRound.HasValue || (x.DropAtRound.HasValue && x.DropAtRound.Value > GetMaxRound())).ToList();
            }

            return Players.Where(x => !x.DropAtRound.HasValue || (x.DropAtRound.HasValue && x.DropAtRound.Value > round.Value)).ToList();
        }

        /// <summary>
        /// Gets all players that have not dropped the event prior to round start
        /// </summary>
        /// <param name="round">Round number to take consideration of</param>
        /// <returns>List of enrolled and active players</returns>
        public List<EnrollmentInfo> GetActivePlayersAtRoundStart(int? round = null)
        {
            // Differs from GetActivePlayers only in the comparison: here a player dropped exactly
            // at the reference round still counts, because they were present when that round
            // began.
            if (!round.HasValue)
            {
                return Players.Where(x => !x.DropAtRound.HasValue || (x.DropAtRound.HasValue && !(x.DropAtRound.Value < GetMaxRound()))).ToList();
            }

            // Example: with DropAtRound 3 and round 3, 3 < 3 is false, so the player is included,
            // whereas GetActivePlayers(3) would leave them out.
            return Players.Where(x => !x.DropAtRound.HasValue || (x.DropAtRound.HasValue && !(x.DropAtRound.Value < round.Value))).ToList();
        }

        /// <summary>
        /// Create a new round with the given pairings list
        /// </summary>
        /// <param name="pairings">The list of pairing</param>
        /// <returns>True if the new round was created correctly, False otherwise</returns>
        public bool CreateRoundWithPairings(List<Pairing> pairings)
        {
            Logger.Write(LogType.Message, "Tournament", "Creating round with custom pairings");

            // Refuses with fewer than four enrollments or while any pairing in any round still
            // lacks a result. The given pairings are used as passed: no FixAssignedSeats, no
            // stopwatch restart and no OnTournamentRoundChange, unlike PairNextRound.
            if (!CheckForRoundPairing())
                return false;

            Rounds.Add(new Round()
            {
                Pairings = pairings,
                RoundNo = GetMaxRound() + 1,
                Tiebreak = new List<EnrollmentInfo>()
            });

            // GetMaxRound now returns the round just added. FixBye then records a win for every
            // pairing whose P2 is "0", and each of those calls goes through RegisterResult with
            // its tie recalculation and save.
            FixBye(GetMaxRound());
            // Saved like every other round change, so the manual round reaches the file.
            PelneLinEngine.SaveTournamentToFile(this);

            return true;
        }

        /// <summary>
        /// Pairs the next round or tournament playoffs/single elimination
        /// </summary>
        /// <param name="recalLast"></param>
        /// <returns></returns>
        public bool PairNextRound(bool recalLast = false)
        {
            // Set only by the prompt in the elimination check below and read when the round after
            // the semifinals is built.
            bool wantThirdPlacePlayoff = false;

            // The start-of-event and round-limit prompts apply only to a normal pairing.
            // Recalculating the last round asks its own question instead.
            if (!recalLast)
            {
                // Only before the first round: enrollments whose ID contains a hyphen are treated
                // as temporary. In team mode every enrollment is cast to Team and each member's ID
                // is checked.
                if (Rounds.Count == 0)
                {
                    var isTemporary = false;

                    if (PlayerMethod == PlayerMethod.Individual)
                    {
                        isTemporary = Players.Any(x => x.ID.Contains("-"));
                    }
                    else
                    {
                        isTemporary = Players.Any(x => ((Team)x).TeamMembers.Any(y => y.ID.Contains("-")));
                    }

                    if (isTemporary)
                    {
                        // OnConfirmationPrompt is a delegate that returns the operator's answer.
                        // Declining here leaves the tournament unchanged.
                        if (!PelneLinEngine.OnConfirmationPrompt.Invoke(MyResources.StartWithTemp, MyResources.TITLE_INFORMATION))
                        {
                            return false;
                        }
                    }

                    Logger.Write(LogType.Message, "Tournament", "Beginning tournament");
                }

                // The round-limit warning is limited to the Swiss phase: no warning in single
                // elimination or once playoffs have started, where the bracket decides the number
                // of rounds.
                if (Rounds.Count > 0 && MaxRoundReached() && PairingMethod != PairingMethod.SingleElimination && PlayoffRound == 0)
                {
                    if (!PelneLinEngine.OnConfirmationPrompt.Invoke(MyResources.MaxRoundCountReached, MyResources.TITLE_INFORMATION))
                    {
                        return false;
                    }
                }
            }
            else
            {
                // Declining leaves everything unchanged. Accepting leads to
                // CheckForRoundPairing(true), which removes the last round so that the same round
                // number is paired again.
                if (!PelneLinEngine.OnConfirmationPrompt.Invoke(MyResources.RecalculateLastRound, MyResources.TITLE_INFORMATION))
                    return false;
            }

            Logger.Write(LogType.Message, "Tournament", "Pairing next round");

            // With recalLast this call performs the CancelLastRound, so the code below reads
            // Rounds without the old last round.
            if (!CheckForRoundPairing(recalLast))
                return false;

            if (PairingMethod == PairingMethod.SingleElimination || PlayoffRound > 0)
            {
                // Asks about a third-place match only when two active players remain and more than
                // three were active at the previous round. Example: after semifinals among four,
                // both losers have DropAtRound equal to the latest round, so GetActivePlayers()
                // returns 2 while GetActivePlayers(max - 1) still returns 4.
                if (GetActivePlayers().Count == 2 && GetActivePlayers(GetMaxRound() - 1).Count > 3)
                    wantThirdPlacePlayoff = PelneLinEngine.OnConfirmationPrompt.Invoke(MyResources.AskThirdPlacePlayoff, MyResources.TITLE_INFORMATION);
            }

            // Every elimination-style round is built here, either from seeds or from the winners
            // of the previous round.
            if (PlayoffRound > 0 || PairingMethod == PairingMethod.SingleElimination) //PLAYOFFS or SINGLE ELIMINATION of ANY KIND
            {
                Logger.Write(LogType.Message, "Tournament", "Pairing playoff/single elimination");
                var nextRoundNo = GetMaxRound() + 1;
                var nextPairings = new List<Pairing>();

                // A fresh bracket is seeded for the first round of a single elimination event or
                // for the round number stored in PlayoffRound. Every later bracket round follows
                // from the previous round's winners.
                if (nextRoundNo == 1 || nextRoundNo == PlayoffRound)
                {
                    Logger.Write(LogType.Message, "Tournament", "Creating seed");

                    // Seeds follow Rank, the standing CalculateTies copied onto Players, and a
                    // random Guid breaks equal ranks.
                    var sortedPlayers = GetActivePlayers().OrderBy(x => x.Rank).ThenBy(x => Guid.NewGuid()).ToList();

                    // In pure single elimination the ranking is thrown away and the whole field is
                    // shuffled, so seeds are random.
                    if (PairingMethod == PairingMethod.SingleElimination)
                        sortedPlayers = sortedPlayers.OrderBy(x => Guid.NewGuid()).ToList();

                    // Rounds the field up to the next power of two. Example: 6 players give log2 6
                    // ≈ 2.585, ceiling 3, so 8 seats; 8 players give exactly 3, so 8 seats.
                    var totalPlayerSeats = (int)Math.Pow(2, Math.Ceiling(Math.Log(sortedPlayers.Count, 2.0)));

                    // Builds the bracket order by mirroring: each pass replaces every seed r with
                    // r and (2n + 1 - r), where n is the current length. Traced for 8 seats: [1]
                    // becomes [1,2], then [1,4,2,3], then [1,8,4,5,2,7,3,6], giving the matches
                    // 1v8, 4v5, 2v7 and 3v6.
                    var roundSequence = new List<int>();
                    var prefillingSequence = new List<int>() { 1 };

                    while (roundSequence.Count < totalPlayerSeats)
                    {
                        var nextRow = new List<int>();

                        foreach (var r in prefillingSequence)
                        {
                            nextRow.Add(r);
                            nextRow.Add(prefillingSequence.Count * 2 + 1 - r);
                        }

                        // The loop ends as soon as a generated row is long enough. With a single
                        // seat the first pass already yields [1,2].
                        if (nextRow.Count >= totalPlayerSeats)
                        {
                            roundSequence.AddRange(nextRow);
                            break;
                        }

                        prefillingSequence.Clear();
                        prefillingSequence.AddRange(nextRow);
                    }

                    var currentTableNo = StartingTable ?? 1;
                    for (var i = 0; i < roundSequence.Count; i += 2)
                    {
                        // Seeds are 1-based and sortedPlayers is 0-based. The first seed of each
                        // pair always comes from the top half of the seats, and the field is
                        // larger than half the seats, so p1 is always found.
                        var p1Seat = roundSequence[i] - 1;
                        var p2Seat = roundSequence[i + 1] - 1;

                        var match = new Pairing();

                        EnrollmentInfo p1 = null;
                        EnrollmentInfo p2 = null;

                        if (p1Seat < sortedPlayers.Count)
                            p1 = sortedPlayers[p1Seat];

                        // Seeds beyond the field have no player, so their opponent gets the "0"
                        // bye marker. Example: with 6 players, seeds 7 and 8 are empty, so seeds 2
                        // and 1 receive byes in the 2v7 and 1v8 matches.
                        if (p2Seat < sortedPlayers.Count)
                            p2 = sortedPlayers[p2Seat];

                        match.P1 = p1.ID;
                        match.P2 = p2 == null ? "0" : p2.ID;
                        // Tables are numbered consecutively from StartingTable, or from 1 when it
                        // is unset, in bracket order, so adjacent tables hold matches whose
                        // winners meet in the next round.
                        match.TableNumber = currentTableNo;
                        nextPairings.Add(match);
                        currentTableNo++;

                        Logger.Write(LogType.Message, "Tournament", $"Creating pairing between {match.P1} and {match.P2}");
                    }
                }
                else
                {
                    //STANDARD MTG PLAYOFFS:
                    //Top 8: 4v5, 3v6, 2v7, 1v8 | SF: winners 4v5 vs 1v8 ; winners 3v6 vs 2v7 | F: for winners | 3th: for losers
                    //Top 4: 2v3, 1v4 | F: for winners | 3th: for losers

                    var previousPairings = Rounds.FirstOrDefault(x => x.RoundNo == GetMaxRound()).Pairings.ToList();

                    // With an odd number of tables, a dummy table won by "0" is appended. The last
                    // real table's winner is then paired with "0" and gets a bye, because no
                    // enrollment matches that ID.
                    if (previousPairings.Count % 2 == 1)
                    {
                        previousPairings.Add(new Pairing()
                        {
                            TableNumber = previousPairings.Max(x => x.TableNumber) + 1,
                            P1 = "0",
                            P2 = "0",
                            Result = PairingResult.Player1Win
                        });
                    }

                    // Sorting by table number makes tables 1 and 2 feed the first new match,
                    // tables 3 and 4 the second, and so on. After the seeded round above, that
                    // pairs the winner of 1v8 with the winner of 4v5, and the winner of 2v7 with
                    // the winner of 3v6.
                    previousPairings = previousPairings.OrderBy(x => x.TableNumber).ToList();
                    var currentTableNo = StartingTable ?? 1;

                    for (int j = 0; j < previousPairings.Count; j += 2)
                    {
                        var match = new Pairing();

                        if (j < previousPairings.Count)
                        {
                            var previousTableResult = previousPairings[j].Result;

                            // Only a Player1Win or Player2Win names a winner. A draw, a double
                            // loss or a missing result sends "0" forward, so the other side of the
                            // new match gets a bye.
                            if (previousTableResult == PairingResult.Player1Win || previousTableResult == PairingResult.Player2Win)
                            {
                                EnrollmentInfo player1 = null;

                                if (previousTableResult == PairingResult.Player1Win)
                                {
                                    player1 = Players.FirstOrDefault(x => x.ID == previousPairings[j].P1);
                                }
                                else if (previousTableResult == PairingResult.Player2Win)
                                {
                                    player1 = Players.FirstOrDefault(x => x.ID == previousPairings[j].P2);
                                }

                                // A winner who has since been dropped, so their DropReason is no
                                // longer Active, is replaced by "0" as well.
                                match.P1 = player1 != null && player1.DropReason == DropReason.Active ? player1.ID : "0";
                            }
                            else
                            {
                                match.P1 = "0";
                            }
                        }
                        else
                            match.P1 = "0";

                        // The partner table is the next one in table order. When it is absent, P2
                        // falls back to "0".
                        var nextPairingIndex = j + 1;
                        if (nextPairingIndex < previousPairings.Count)
                        {
                            var previousTableResult = previousPairings[nextPairingIndex].Result;

                            if (previousTableResult == PairingResult.Player1Win || previousTableResult == PairingResult.Player2Win)
                            {
                                EnrollmentInfo player2 = null;

                                if (previousTableResult == PairingResult.Player1Win)
                                {
                                    player2 = Players.FirstOrDefault(x => x.ID == previousPairings[nextPairingIndex].P1);
                                }
                                else if (previousTableResult == PairingResult.Player2Win)
                                {
                                    player2 = Players.FirstOrDefault(x => x.ID == previousPairings[nextPairingIndex].P2);
                                }

                                match.P2 = player2 != null && player2.DropReason == DropReason.Active ? player2.ID : "0";
                            }
                            else
                            {
                                match.P2 = "0";
                            }
                        }
                        else
                            match.P2 = "0";

                        // Table numbers restart from StartingTable every bracket round rather than
                        // continuing from the previous round.
                        match.TableNumber = currentTableNo;
                        nextPairings.Add(match);
                        currentTableNo++;

                        Logger.Write(LogType.Message, "Tournament", $"Creating pairing between {match.P1} and {match.P2}");
                    }

                    // The same two-player condition as above, now combined with the operator's
                    // answer, so a third-place match is added only for the final.
                    if (GetActivePlayers().Count == 2 && wantThirdPlacePlayoff && GetActivePlayers(GetMaxRound() - 1).Count > 3)
                    {
                        // The && operators bind tighter than ||, so this collects players who lost
                        // as P1 or lost as P2 in the previous round. Nothing is added unless
                        // exactly two such players are found.
                        var losers = Players.Where(x => previousPairings.Any(y => y.P1 == x.ID && y.Result == PairingResult.Player2Win || y.P2 == x.ID && y.Result == PairingResult.Player1Win)).Select(x => x.ID).ToList();

                        if (losers != null && losers.Count == 2)
                        {
                            var match = new Pairing()
                            {
                                Manual = false,
                                P1 = losers[0],
                                P2 = losers[1],
                                Result = PairingResult.None,
                                TableNumber = currentTableNo
                            };

                            // Remembering the table lets RegisterResult skip its elimination drops
                            // for this match and lets CalculateTies move its winner into third
                            // place.
                            ThirdPlacePlayoffTable = currentTableNo;
                            nextPairings.Add(match);

                            Logger.Write(LogType.Message, "Tournament", $"Creating pairing between {match.P1} and {match.P2}");
                        }
                    }
                }

                // Assigned seats are applied before the round is stored. FixBye then records the
                // byes, and RegisterResult drops no one for them, because a bye has no P2 player
                // and a Player1Win eliminates only P2.
                nextPairings = FixAssignedSeats(nextPairings);
                Rounds.Add(new Round
                {
                    Pairings = nextPairings,
                    RoundNo = nextRoundNo,
                    Tiebreak = new List<EnrollmentInfo>()
                });

                FixBye(GetMaxRound());
            }
            else if (PairingMethod == PairingMethod.SwissDraw) // SWISS
            {
                // The first Swiss round is random, since there are no standings yet. Every later
                // round pairs players by standing and avoids rematches.
                if (Rounds.Count > 0)
                {
                    // Rounds is unchanged between this call and the Add below, so both compute the
                    // same round number.
                    var swissPairings = CalculateSwissPairings(GetMaxRound() + 1);
                    swissPairings = FixAssignedSeats(swissPairings);

                    Rounds.Add(new Round
                    {
                        Pairings = swissPairings,
                        RoundNo = GetMaxRound() + 1,
                        Tiebreak = new List<EnrollmentInfo>()
                    });
                }
                else
                {
                    // Random pairing uses GetActivePlayers(1), which keeps players with no drop or
                    // a drop after round 1.
                    var randomPairings = CalculateRandomPairings(1);
                    randomPairings = FixAssignedSeats(randomPairings);

                    Rounds.Add(new Round
                    {
                        Pairings = randomPairings,
                        RoundNo = 1,
                        Tiebreak = new List<EnrollmentInfo>()
                    });
                }

                FixBye(GetMaxRound());
            }
            else if (PairingMethod == PairingMethod.DoubleSwissElimination)
            {
                throw new NotSupportedException();
            }
            else if (PairingMethod == PairingMethod.RoundRobin)
            {
                throw new NotSupportedException();
            }

            Logger.Write(LogType.Message, "Tournament", $"Round {GetMaxRound()} created with {Rounds.First(x => x.RoundNo == GetMaxRound()).Pairings.Count} pairings");

            // Each newly paired round restarts the stopwatch. RegisterResult stops it and stores
            // the Duration when this round's standings are first completed.
            if (Stopwatch != null && Stopwatch.IsRunning)
                Stopwatch.Stop();

            Stopwatch = new Stopwatch();
            Stopwatch.Start();

            // The event is static, so subscribers hear about every Tournament instance, with this
            // one as the sender.
            OnTournamentRoundChange?.Invoke(this, new EventArgs());
            PelneLinEngine.SaveTournamentToFile(this);

            return true;
        }

        /// <summary>
        /// Calculates tiebreaks for the tournament after a certain round
        /// </summary>
        /// <param name="roundNumber"></param>
        public void CalculateTies(int roundNumber)
        {
            // Rebuilds the standings as of roundNumber. Each player is copied, wins are scored,
            // then a text Points value is formed from wins, opponents' win rate and the opponents'
            // opponents' win rate. Head-to-head marks are applied, rows are sorted and ranked, and
            // the result is stored in the round and copied back to Players.
            Logger.Write(LogType.Message, "Data", "Begin tiebreaker calculation");
            var round = Rounds.FirstOrDefault(x => x.RoundNo == roundNumber);

            if (round != null)
            {
                var tieBreaks = new List<EnrollmentInfo>();

                if (PlayerMethod == PlayerMethod.Individual)
                {
                    foreach (var item in Players)
                    {
                        // Only decisive wins in rounds up to roundNumber count, and a registered
                        // bye counts as a win for P1. Draws score nothing. Example: 2 wins in 3
                        // rounds give Win = 2 × EnrollmentInfo.WIN_POINTS.
                        int points = Rounds.Where(x => x.RoundNo <= roundNumber).Sum(x => x.Pairings.Count(y => (y.Result == PairingResult.Player1Win && y.P1 == item.ID) || (y.Result == PairingResult.Player2Win && y.P2 == item.ID))) * EnrollmentInfo.WIN_POINTS;
                        // Fresh Player objects are built so that sorting and re-ranking never
                        // touch the live enrollments until the copy-back at the end.
                        var player = item as Player;

                        tieBreaks.Add(new Player()
                        {
                            DropAtRound = (item.DropAtRound.HasValue && item.DropAtRound.Value > roundNumber) ? null : item.DropAtRound,
                            ID = item.ID,
                            PlayerLastName = player.PlayerLastName,
                            PlayerName = player.PlayerName,
                            Win = points,
                            Points = points == 0 ? string.Empty : points.ToString(),
                            DropReason = item.DropAtRound.HasValue ? (item.DropAtRound.Value <= roundNumber ? item.DropReason : DropReason.Active) : DropReason.Active
                        });
                    }
                }
                else
                {
                    foreach (var item in Players)
                    {
                        int points = Rounds.Where(x => x.RoundNo <= roundNumber).Sum(x => x.Pairings.Count(y => (y.Result == PairingResult.Player1Win && y.P1 == item.ID) || (y.Result == PairingResult.Player2Win && y.P2 == item.ID))) * EnrollmentInfo.WIN_POINTS;
                        var team = item as Team;

                        tieBreaks.Add(new Team()
                        {
                            DropAtRound = (item.DropAtRound.HasValue && item.DropAtRound.Value > roundNumber) ? null : item.DropAtRound,
                            ID = item.ID,
                            TeamName = team.TeamName,
                            Win = points,
                            Points = points == 0 ? string.Empty : points.ToString(),
                            DropReason = item.DropAtRound.HasValue ? (item.DropAtRound.Value <= roundNumber ? item.DropReason : DropReason.Active) : DropReason.Active
                        });
                    }
                }

                Logger.Write(LogType.Message, "Tournament", "Tiebreaker: calculating players win percentage");
                var winPercentages = new Dictionary<string, double>();
                foreach (var player in tieBreaks)
                {
                    // Counts the rounds the player took part in: roundNumber, or the drop round if
                    // that came earlier.
                    int totalRounds = player.DropAtRound.HasValue ? (player.DropAtRound.Value > roundNumber ? roundNumber : player.DropAtRound.Value) : roundNumber;
                    // Win divided by three points per round, bounded by Mathf.Clamp to 0.333 and
                    // 1. Example: Win 6 over 3 rounds gives 6 / 9 ≈ 0.667, and Win 0 is raised to
                    // 0.333.
                    winPercentages.Add(player.ID, Mathf.Clamp<double>(player.Win / (totalRounds * 3d), 0.333, 1d));
                }

                //Per mtg rule: Opp % = Get the Opponent's games/rounds, if they received byes, then A+B+C+D+....+X divided by amount of players
                Logger.Write(LogType.Message, "Tournament", "Tiebreaker: calculating win percetage of opponents and opponents' opponents");
                foreach (var player in tieBreaks)
                {
                    // Players dropped before this round keep the Win and Points already stored on
                    // their live enrollment, with "0" when none is stored, and get no opponent
                    // percentages.
                    if (player.DropAtRound.HasValue && player.DropAtRound.Value < roundNumber)
                    {
                        var score = Players.FirstOrDefault(x => x.ID == player.ID).Points;
                        var win = Players.FirstOrDefault(x => x.ID == player.ID).Win;

                        if (string.IsNullOrWhiteSpace(score))
                            player.Points = "0";
                        else
                        {
                            player.Points = score;
                            player.Win = win;
                        }

                        continue;
                    }

                    //players won rounds / total rounds * 3
                    var opponents = new List<string>();

                    // Opponents come from every pairing up to roundNumber except byes. An opponent
                    // met twice is counted twice in the average.
                    foreach (var pairing in Rounds.Where(x => x.RoundNo <= roundNumber).SelectMany(x => x.Pairings.Where(y => (y.P1 == player.ID || y.P2 == player.ID) && y.P2 != "0")))
                    {
                        if (pairing.P1 == player.ID && pairing.P2 != player.ID)
                            opponents.Add(pairing.P2);

                        if (pairing.P1 != player.ID && pairing.P2 == player.ID)
                            opponents.Add(pairing.P1);
                    }

                    // Opponents missing from the win-rate table contribute 0.
                    var totalScore = opponents.Sum(x => winPercentages.TryGetValue(x, out var w) ? w : 0d) / opponents.Count;
                    // Capping at 0.999 keeps the text in the form "0.xxx", and Remove(0, 2) drops
                    // the "0." so exactly three digits are appended. Example: 0.5625 formats as
                    // "0.563" and appends "563".
                    player.Points += Mathf.Clamp<double>(totalScore, 0d, 0.999).ToString("0.000").Remove(0, 2);

                    //opponents opponent
                    var opponentsOpponents = new List<string>();
                    // Each opponent's opponents include this player, who is therefore part of
                    // their own second tiebreak.
                    foreach (var opponent in opponents)
                    {
                        foreach (var pairing in Rounds.Where(x => x.RoundNo <= roundNumber).SelectMany(x => x.Pairings.Where(y => (y.P1 == opponent || y.P2 == opponent) && y.P2 != "0")))
                        {
                            if (pairing.P1 == opponent && pairing.P2 != opponent)
                                opponentsOpponents.Add(pairing.P2);

                            if (pairing.P1 != opponent && pairing.P2 == opponent)
                                opponentsOpponents.Add(pairing.P1);
                        }
                    }

                    totalScore = opponentsOpponents.Sum(x => winPercentages.TryGetValue(x, out var w) ? w : 0d) / opponentsOpponents.Count;
                    // Appends a second block of three digits, so a player with Win 6 might end as
                    // "6" + "563" + "512" = "6563512".
                    player.Points += Mathf.Clamp<double>(totalScore, 0d, 0.999).ToString("0.000").Remove(0, 2);
                }

                Logger.Write(LogType.Message, "Tournament", "Tiebreaker: checking head to head comparisons");
                // Rows are grouped by the full Points text, so only exact ties on all three parts
                // fall into one group.
                var samePointsGroups = tieBreaks.GroupBy(x => x.Points).Select(x => x.ToList()).ToList();

                foreach (var tiedGroup in samePointsGroups)
                {
                    // Head-to-head is applied only to two-way ties. Ties among three or more rows
                    // are left to the name and ID ordering.
                    if (tiedGroup.Count == 2)
                    {
                        var players = new List<string>();
                        foreach (var item in tiedGroup)
                        {
                            if (!players.Contains(item.ID))
                                players.Add(item.ID);
                        }

                        // The first pairing found between the two tied players within the counted
                        // rounds decides. A draw or double loss marks neither player.
                        var headToHead = Rounds.Where(x => x.RoundNo <= roundNumber).SelectMany(x => x.Pairings).FirstOrDefault(x => players.Contains(x.P1) && players.Contains(x.P2));

                        if (headToHead != null)
                        {
                            if (headToHead.Result == PairingResult.Player1Win)
                                tieBreaks.FirstOrDefault(x => x.ID == headToHead.P1).Rank = 1;
                            else if (headToHead.Result == PairingResult.Player2Win)
                                tieBreaks.FirstOrDefault(x => x.ID == headToHead.P2).Rank = 1;
                        }
                    }
                }

                // Active rows sort before dropped ones, because false orders first. Among dropped
                // rows, the later DropAtRound comes first, so players who lasted longer stand
                // higher.
                Logger.Write(LogType.Message, "Tournament", "Tiebreaker: applying ordering options");
                // Points is compared as text, which only works because Win is sorted first: rows
                // with equal Win carry the same numeric prefix, so their Points strings have the
                // same length and text order matches number order. The head-to-head winner
                // (marker 1) sorts ahead of the other row.
                var sortedTieBreaks = PlayerMethod == PlayerMethod.Individual ?
                    tieBreaks.OrderBy(x => x.DropAtRound.HasValue)
                        .ThenByDescending(x => x.DropAtRound)
                        .ThenByDescending(x => x.Win)
                        .ThenByDescending(x => x.Points)
                        .ThenByDescending(x => x.Rank)
                        .ThenBy(x => ((Player)x).PlayerLastName)
                        .ThenBy(x => ((Player)x).PlayerName)
                        .ThenBy(x => x.ID).ToList() :
                        tieBreaks.OrderBy(x => x.DropAtRound.HasValue)
                        .ThenByDescending(x => x.DropAtRound)
                        .ThenByDescending(x => x.Win)
                        .ThenByDescending(x => x.Points)
                        .ThenByDescending(x => x.Rank)
                        .ThenBy(x => ((Team)x).TeamName)
                        .ThenBy(x => x.ID).ToList();

                // Applies in single elimination, or in playoffs when a third-place table exists
                // and this is the latest round. Table number comparison with a null
                // ThirdPlacePlayoffTable never matches, so nothing moves.
                if (PairingMethod == PairingMethod.SingleElimination || (PlayoffRound > 0 && ThirdPlacePlayoffTable.HasValue && round.RoundNo == GetMaxRound()))
                {
                    var pairing = round.Pairings.FirstOrDefault(x => x.TableNumber == ThirdPlacePlayoffTable);
                    string thirdPlacePlayerId = null;

                    if (pairing?.Result == PairingResult.Player1Win)
                    {
                        thirdPlacePlayerId = pairing.P1;
                    }
                    else if (pairing?.Result == PairingResult.Player2Win)
                    {
                        thirdPlacePlayerId = pairing.P2;
                    }

                    var thirdPlacePlayer = sortedTieBreaks.FirstOrDefault(x => x.ID == thirdPlacePlayerId);

                    if (thirdPlacePlayer != null)
                    {
                        sortedTieBreaks.Remove(thirdPlacePlayer);
                        // The third-place winner is placed at index 2, directly after the two
                        // finalists, whatever their tiebreak order was.
                        sortedTieBreaks.Insert(2, thirdPlacePlayer);
                    }
                }

                // Assigns competition ranks: rows with the same Points share a rank, and the next
                // different row skips ahead. Example: A, then B and C tied, then D give 1, 2, 2,
                // 4. A head-to-head winner (marker 1) instead advances the rank by one, so its
                // tied partner ranks one lower.
                for (int j = 0, ranking = 1, offset = 0; j < sortedTieBreaks.Count; j++)
                {
                    // The marker is read before Rank is overwritten with the computed position.
                    var currentRank = sortedTieBreaks[j].Rank;
                    sortedTieBreaks[j].Rank = ranking;

                    // The last row has no successor to compare with and keeps the current ranking.
                    if (j + 1 < sortedTieBreaks.Count)
                    {
                        if (currentRank == 1)
                        {
                            ranking++;
                        }
                        else
                        {
                            offset++;
                            if (sortedTieBreaks[j + 1].Points != sortedTieBreaks[j].Points)
                            {
                                ranking += offset;
                                offset = 0;
                            }
                        }
                    }
                }

                // Replaces the round's snapshot. GetStandingsReportData and the Duration check in
                // RegisterResult both read this list.
                round.Tiebreak = sortedTieBreaks;

                // The copy-back makes the latest computed standing the live Rank, Win and Points
                // that seeding, Swiss pairing and reports use. Callers that recompute several
                // rounds go in ascending order, so the latest round's values are the ones that
                // remain.
                foreach (var item in sortedTieBreaks)
                {
                    var player = Players.FirstOrDefault(x => x.ID == item.ID);

                    if (player != null)
                    {
                        player.Points = item.Points;
                        player.Rank = item.Rank;
                        player.Win = item.Win;
                    }
                }
            }
        }

        /// <summary>
        /// Validate an event before uploading
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ValidateTournament()
        {
            // Checks run in order: at least one round, no missing result, no temporary enrollment.
            // Only then does the operator confirm the upload. Every refusal shows a prompt and
            // returns false.
            Logger.Write(LogType.Message, "Tournament", $"Beginning validation of tournament {TournamentName}");

            if (Rounds.Count == 0)
            {
                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.VALID_NOROUND, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Tournament", "Tournament validation: tournament has no rounds");
                return false;
            }

            // Any pairing in any round with no result blocks validation.
            if (Rounds.SelectMany(x => x.Pairings).Any(x => x.Result == PairingResult.None))
            {
                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.VALID_PENDING, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Tournament", "Tournament validation: tournament has pairings without result");
                return false;
            }

            bool temporary = false;

            if (PlayerMethod == PlayerMethod.Individual)
            {
                temporary = Players.Any(x => x.ID.Contains("-"));
            }
            else
            {
                // In team mode a team is temporary if any member's ID contains a hyphen.
                temporary = Players.Sum(x => ((Team)x).TeamMembers.Count(y => y.ID.Contains("-"))) != 0;
            }

            if (temporary)
            {
                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.VALID_TEMPORARY, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Tournament", "Tournament validation: tournament has temporary players");
                return false;
            }

            if (PelneLinEngine.OnConfirmationPrompt.Invoke(MyResources.VALIDATE, MyResources.TITLE_INFORMATION))
            {
                // UploadTournamentData returns the server id, or no value when the upload fails.
                // In that case the event stays unconsolidated and editable.
                var uploadedId = await TalraVik.UploadTournamentData(this);
                if (uploadedId.HasValue)
                {
                    Logger.Write(LogType.Message, "Tournament", $"Tournament {TournamentName} validated");

                    // Consolidated makes DropPlayer, EnrollPlayer and ReEnrollPlayer refuse
                    // changes, and turns off every Can… check below.
                    Consolidated = true;
                    ConsolidatedDate = DateTime.Now;
                    ConsolidatedId = uploadedId;
                    PelneLinEngine.SaveTournamentToFile(this);

                    PelneLinEngine.OnMessagePrompt.Invoke(MyResources.Validation_Ok, MyResources.TITLE_INFORMATION);
                    return true;
                }
                else
                {
                    PelneLinEngine.OnErrorPrompt.Invoke(MyResources.Validation_Error_Upload, MyResources.TITLE_ERROR);
                }
            }

            return false;
        }

        /// <summary>
        /// Indicates whether everyone has played against eachother OR if the maximum number of rounds has been reached
        /// </summary>
        /// <returns></returns>
        public bool HasEveryonePlayedAgainstEachOther()
        {
            // The ordering and ShuffleKeepRank do not affect the answer, because the check below
            // looks at every pair of players regardless of order.
            var players = GetActivePlayers().OrderBy(x => x.Rank).ThenBy(x => Guid.NewGuid()).ToList();
            players = ShuffleKeepRank(players);

            var previousPairings = Rounds.SelectMany(x => x.Pairings).ToList();

            return HasEveryonePlayedAgainstEachOther(players, previousPairings);
        }

        /// <summary>
        /// Compares every ordered pair of players against all pairings in either seat order and
        /// stops at the first pair that never met. An empty or single-player list returns true.
        /// </summary>
        private bool HasEveryonePlayedAgainstEachOther(List<EnrollmentInfo> players, List<Pairing> matches)
        {
            foreach (var p1 in players)
            {
                foreach (var p2 in players)
                {
                    if (p1.ID == p2.ID)
                        continue;

                    if (!matches.Any(x => (x.P1 == p1.ID && x.P2 == p2.ID) || x.P1 == p2.ID && x.P2 == p1.ID))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Calculates the maximum round count for this tournament
        /// </summary>
        /// <returns></returns>
        public int CalculateMaxRoundByPlayers()
        {
            // Uses every enrollment, dropped ones included. Up to 2 players gives 1 round and up
            // to 4 gives 3. From 5 on, the count starts at 3 and adds one per doubling beyond 8: 5
            // to 8 give 3, 9 to 16 give 4, 17 to 32 give 5.
            var playerCount = Players.Count;

            if (playerCount <= 2)
                return 1;
            if (playerCount <= 4)
                return 3;

            int maxRound = 3;

            // Example for 17 players: i = 8 and i = 16 are both below 17, so two rounds are added
            // to give 5. At i = 32 the loop stops.
            for (int i = 8; i < playerCount; i *= 2)
            {
                maxRound++;
            }

            return maxRound;
        }

        /// <summary>
        /// Indicates whether the number of rounds allows the next round to be created
        /// </summary>
        /// <returns></returns>
        public bool MaxRoundReached()
        {
            return MaxRoundReached(CalculateMaxRoundByPlayers());
        }

        private bool MaxRoundReached(int round)
        {
            // Compares against the number of stored rounds. Example: with 10 players the limit is
            // 4, so this turns true once four rounds exist.
            return round <= Rounds.Count;
        }

        /// <summary>
        /// Register the match result of a tournament's table
        /// </summary>
        /// <param name="round">Round number</param>
        /// <param name="table">Table number</param>
        /// <param name="result">Result to register</param>
        /// <param name="forceOverwrite">Overwrite a table with a result to match</param>
        /// <returns></returns>
        public bool RegisterResult(int round, int table, PairingResult result, bool forceOverwrite = false)
        {
            // Finds the pairing by round number and table number. Tables must be unique within a
            // round for the right match to be updated.
            var match = Rounds.FirstOrDefault(x => x.RoundNo == round).Pairings.FirstOrDefault(x => x.TableNumber == table);

            var currentTableResult = match.Result;

            // An existing result is kept unless forceOverwrite is set. FixBye and result
            // corrections pass true, and passing None with true clears a result.
            if (currentTableResult != PairingResult.None && !forceOverwrite)
                return false;

            Logger.Write(LogType.Message, "Tournament", $"Register match result: round {round} table {table} - {result.ToString()}");
            match.Result = result;

            // Any table whose P2 is "0" marks P1 as having had a bye, whatever result is written.
            // ShuffleKeepRank reads that flag.
            if (match.P2 == "0")
            {
                var player1 = Players.FirstOrDefault(x => x.ID == match.P1);
                player1.Bye = true;
            }

            // Operator precedence makes this (playoff round reached and playoffs active) or single
            // elimination. The third-place table is excluded, so its players are not dropped
            // again.
            if (round >= PlayoffRound && PlayoffRound != 0 || PairingMethod == PairingMethod.SingleElimination)
            {
                if ((ThirdPlacePlayoffTable != null && match.TableNumber != ThirdPlacePlayoffTable) || ThirdPlacePlayoffTable == null)
                {
                    var player1 = Players.FirstOrDefault(x => x.ID == match.P1);
                    var player2 = match.P2 == "0" ? null : Players.FirstOrDefault(x => x.ID == match.P2);

                    // A P1 win, a draw or a double loss eliminates P2 at this round. The reason
                    // recorded depends only on whether the event is single elimination.
                    switch (result)
                    {
                        case PairingResult.Player1Win:
                        case PairingResult.Draw:
                        case PairingResult.DoubleLoss:
                            if (player2 != null)
                            {
                                player2.DropAtRound = round;
                                player2.DropReason = PairingMethod == PairingMethod.SingleElimination ? DropReason.PlayoffLoss : DropReason.DrawLock;
                            }
                            break;
                    }

                    // A P2 win, a draw or a double loss eliminates P1, so a draw or double loss
                    // removes both players.
                    if (result == PairingResult.Player2Win || result == PairingResult.Draw || result == PairingResult.DoubleLoss)
                    {
                        player1.DropAtRound = round;
                        player1.DropReason = PairingMethod == PairingMethod.SingleElimination ? DropReason.PlayoffLoss : DropReason.DrawLock;
                    }

                    //re-active player
                    switch (currentTableResult)
                    {
                        case PairingResult.Player1Win:
                        case PairingResult.Draw:
                        case PairingResult.DoubleLoss:
                            if (player2 != null && (result == PairingResult.Player2Win || result == PairingResult.None))
                            {
                                ReEnrollPlayer(player2.ID);
                            }
                            break;
                    }

                    if (currentTableResult == PairingResult.Player2Win || currentTableResult == PairingResult.Draw || currentTableResult == PairingResult.DoubleLoss)
                    {
                        if (result == PairingResult.Player1Win || result == PairingResult.None)
                        {
                            ReEnrollPlayer(player1.ID);
                        }
                    }
                }
            }

            // Clearing a result in the latest round leaves it incomplete, so its stale standings
            // are emptied.
            if (currentTableResult != PairingResult.None && result == PairingResult.None)
            {
                if (round == GetMaxRound())
                    Rounds.FirstOrDefault(x => x.RoundNo == round).Tiebreak = new List<EnrollmentInfo>();
            }

            // Recomputes standings for this round and every later round whose pairings all have
            // results, in ascending order, so the live player values end on the latest complete
            // round.
            foreach (var r in Rounds.OrderBy(x => x.RoundNo))
            {
                if (r.RoundNo < round)
                    continue;

                if (!r.Pairings.Any(x => x.Result == PairingResult.None))
                {
                    CalculateTies(r.RoundNo);
                }
            }

            if (Stopwatch != null)
            {
                // A non-empty Tiebreak on the latest round means it has just been completed.
                var completedRound = Rounds.FirstOrDefault(x => x.Tiebreak.Count != 0 && x.RoundNo == round);
                if (GetMaxRound() == round && completedRound != null)
                {
                    Stopwatch.Stop();
                    // The format gives text like "00:45:12:3456". Nulling the stopwatch stops
                    // later corrections from overwriting the duration. The stopwatch is excluded
                    // from XML and JSON serialization, so a tournament read back that way has none
                    // and records no duration.
                    completedRound.Duration = Stopwatch.Elapsed.ToString("hh\\:mm\\:ss\\:ffff");
                    Stopwatch = null;
                }
            }

            // Unlike the round-change event, this one is raised with a null sender.
            OnTournamentResultRegistered?.Invoke(null, new TournamentResultRegisteredEventArgs());
            PelneLinEngine.SaveTournamentToFile(this);

            return true;
        }

        /// <summary>
        /// Assign DropReason to players where attended determined by rank
        /// </summary>
        /// <param name="maxPlayers">Attended Players</param>
        /// <param name="dropReason">People who are not attended to get this DropReason</param>
        /// <param name="sameTiebreak">A function for the same tiebreak case of the match</param>
        public void StartPlayoff(int maxPlayers, DropReason dropReason, Func<List<string>, int, int[]> sameTiebreak)
        {
            // Applies the playoff cut. Active players are taken in Rank order, everyone past
            // maxPlayers is dropped at the current round with the given reason, and a tie across
            // the cut line is settled by the sameTiebreak callback.
            Logger.Write(LogType.Message, "Tournament", $"Applying playoff cut");

            var players = GetActivePlayers().OrderBy(x => x.Rank).ToList();
            var round = GetMaxRound();

            // The list is taken once, so the drops made in this loop do not change which players
            // are examined.
            for (int i = 0; i < players.Count(); i++)
            {
                //more than 8 -> drop!
                if (maxPlayers <= i)
                {
                    var item = Players.FirstOrDefault(x => x.ID == players[i].ID);
                    item.DropAtRound = round;
                    item.DropReason = dropReason;
                }

                // assume if highest cutoff were 8, theres 9 players, sameTiebreak will only work on 0:0:1:1:1:1. 
                // The last two 1's are scope of sameTiebreak
                else if (i + 1 == maxPlayers && i + 1 < players.Count())
                {
                    var lastInCut = players[i];
                    var firstLower = players[i + 1];

                    // A tie only matters when the last player inside the cut and the first outside
                    // share the same Rank.
                    if (lastInCut.Rank == firstLower.Rank)
                    {
                        //the index indicates the rest of points can fight
                        var tiedNames = new List<string>();

                        int selectable = 0;
                        bool lastInCutSeen = false;
                        // Collects every player with the tied rank. The group is contiguous
                        // because the list is sorted by Rank. selectable counts group members up
                        // to and including the last one inside the cut, which is the number of cut
                        // places the group holds.
                        for (int j = 0; j < players.Count(); j++)
                        {
                            EnrollmentInfo thisInRow = players[j];

                            if (thisInRow.Rank == lastInCut.Rank)
                            {
                                string name = string.Empty;

                                if (PlayerMethod == PlayerMethod.Individual)
                                {
                                    // Each entry is the player's name from GetName followed by the
                                    // ID in parentheses, so the callback can tell apart players
                                    // with the same name.
                                    name = ((Player)thisInRow).GetName(NameOrderOptions.LastName_First) + " (" + thisInRow.ID + ")";
                                }
                                else
                                {
                                    name = ((Team)thisInRow).TeamName + " (" + thisInRow.ID + ")";
                                }

                                tiedNames.Add(name);

                                if (!lastInCutSeen)
                                {
                                    selectable++;

                                    if (thisInRow == lastInCut)
                                    {
                                        lastInCutSeen = true;
                                    }
                                }
                            }

                            if (lastInCutSeen && thisInRow.Rank != lastInCut.Rank)
                            {
                                break;
                            }
                        }

                        //the whole list must be exclusively selected from the scope of sameTiebreak. And all other should be rest
                        int[] keptIndices = sameTiebreak(tiedNames, selectable);
                        // A null answer stops the whole cut at this point, so players ranked below
                        // the tied group are not dropped either.
                        if (keptIndices == null)
                        {
                            return;
                        }

                        // keptIndices must list the group indices in ascending order; every
                        // other member of the group is dropped. How many are kept is whatever the
                        // callback returns.
                        for (int j = 0, counter = 0; j < tiedNames.Count; j++)
                        {
                            if (counter >= keptIndices.Count() || keptIndices[counter] != j)
                            {
                                // Maps group index j back to the sorted list: the group starts at
                                // i - selectable + 1. Example: maxPlayers 4 and ranks 1,2,3,3,3,6
                                // give i = 3, selectable = 2, and group indices 0..2 map to list
                                // positions 2..4.
                                var item = Players.FirstOrDefault(x => x.ID == players[i - selectable + j + 1].ID);
                                item.DropAtRound = round;
                                item.DropReason = dropReason;
                            }
                            else
                            {
                                counter++;
                            }
                        }

                        // Jumps past the rest of the group, whose fate the callback already
                        // decided. In the example, i becomes 4, the loop moves to 5, and that
                        // player is dropped by the maxPlayers check.
                        i += tiedNames.Count - selectable;
                    }
                }
            }
        }

        /// <summary>
        /// Deactivate a player from the tournament
        /// </summary>
        /// <param name="playerID"></param>
        /// <param name="askConfirm"></param>
        /// <returns></returns>
        public bool DropPlayer(string playerID, bool askConfirm = true)
        {
            if (Consolidated)
            {
                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.VALID_NO_EDIT, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Tournament", "Unable to drop player because tournament is validated");
                return false;
            }

            var player = Players.FirstOrDefault(x => x.ID == playerID);
            if (player != null)
            {
                // Dropping an already dropped player returns false. An unknown ID skips this block
                // and still returns true with nothing changed.
                if (player.DropAtRound.HasValue)
                {
                    return false;
                }

                if (askConfirm)
                {
                    var question = string.Format(MyResources.DROP_PLAYER_QUESTION, PlayerMethod == PlayerMethod.Individual ? ((Player)player).GetName(NameOrderOptions.FirstName_First) : ((Team)player).TeamName);
                    bool doIt = PelneLinEngine.OnConfirmationPrompt.Invoke(question, MyResources.TITLE_INFORMATION);

                    if (!doIt)
                    {
                        return false;
                    }
                }

                // Before the first round the enrollment is simply removed. Afterwards it is kept
                // so past pairings still resolve, and only marked as dropped.
                if (Rounds.Count == 0)
                {
                    Players.Remove(player);
                }
                else
                {
                    // Dropping at the current round removes the player from GetActivePlayers() at
                    // once, while GetActivePlayersAtRoundStart for this round still includes them.
                    player.DropAtRound = GetMaxRound();
                    player.DropReason = DropReason.Drop;

                    // Standings are refreshed only when the latest round is complete, because
                    // CalculateTies for an incomplete round would rank partial results.
                    if (!Rounds.OrderByDescending(x => x.RoundNo).FirstOrDefault().Pairings.Any(x => x.Result == PairingResult.None))
                    {
                        CalculateTies(GetMaxRound());
                    }
                }
                PelneLinEngine.SaveTournamentToFile(this);
            }

            return true;
        }

        /// <summary>
        /// Enroll a player in a tournament.
        /// IMPORTANT! The ID/PlayerId value must be the License Number of the player
        /// </summary>
        /// <param name="player"></param>
        /// <param name="askConfirm"></param>
        /// <returns></returns>
        public bool EnrollPlayer(EnrollmentInfo player, bool askConfirm = true)
        {
            if (Consolidated)
            {
                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.VALID_NO_EDIT, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Tournament", "Unable to enroll player because tournament is validated");
                return false;
            }

            var existingPlayer = Players.FirstOrDefault(x => x.ID == player.ID);
            // A matching ID that is still active is refused. A dropped one goes through
            // ReEnrollPlayer instead of a new enrollment.
            if (existingPlayer != null && existingPlayer.DropReason == DropReason.Active)
            {
                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.ALREADY_ENROLLED, MyResources.TITLE_INFORMATION);
                Logger.Write(LogType.Error, "Tournament", $"Player with id {player.ID} is already enrolled");
                return false;
            }
            if (existingPlayer != null && existingPlayer.DropReason != DropReason.Active)
            {
                if (askConfirm)
                {
                    bool doIt = PelneLinEngine.OnConfirmationPrompt.Invoke(MyResources.RE_ENROLL, MyResources.TITLE_INFORMATION);

                    if (!doIt)
                    {
                        return false;
                    }
                }

                ReEnrollPlayer(existingPlayer.ID);
                PelneLinEngine.SaveTournamentToFile(this);
                return true;
            }

            EnrollmentInfo enrollment = null;

            // A fresh Player or Team is built from the given object's fields, with zeroed
            // standings. The cast assumes the argument's type matches PlayerMethod.
            if (PlayerMethod == PlayerMethod.Individual)
            {
                enrollment = new Player
                {
                    DropAtRound = null,
                    Penalties = new List<PenaltyInformation>(),
                    ID = player.ID,
                    PlayerLastName = ((Player)player).PlayerLastName,
                    PlayerName = ((Player)player).PlayerName,
                    Points = "0",
                    Win = 0,
                    Rank = 0,
                    TeamPosition = 0,
                    DropReason = DropReason.Active,
                    Bye = false,
                    AssignedSeat = null
                };
            }
            else
            {
                enrollment = new Team
                {
                    Bye = false,
                    DropAtRound = null,
                    DropReason = DropReason.Active,
                    ID = player.ID,
                    Penalties = new List<PenaltyInformation>(),
                    Points = "0",
                    Rank = 0,
                    TeamMembers = ((Team)player).TeamMembers,
                    TeamName = ((Team)player).TeamName,
                    Win = 0,
                    AssignedSeat = null
                };
            }


            // A late entrant gets a pairing against "0" in every existing round, recorded as a P2
            // win. Because no enrollment has ID "0", that scores nothing, and the player joins
            // with zero wins. The tables are numbered one past each round's highest.
            if (Rounds.Count > 0)
            {
                // The Bye flag is set even though these pairings are losses, which affects where
                // ShuffleKeepRank places the player.
                enrollment.Bye = true;
                Players.Add(enrollment);

                foreach (var item in Rounds)
                {
                    item.Pairings.Add(new Pairing()
                    {
                        P1 = enrollment.ID,
                        P2 = "0",
                        Result = PairingResult.Player2Win,
                        TableNumber = item.Pairings.Max(x => x.TableNumber) + 1
                    });
                }

                // Only rounds whose pairings all have results are recomputed, in ascending order,
                // so the late entrant appears in every complete round's standings.
                foreach (var item in Rounds.OrderBy(x => x.RoundNo))
                {
                    if (!item.Pairings.Any(x => x.Result == PairingResult.None))
                        CalculateTies(item.RoundNo);
                }

                // Reset = true marks this notification as a full refresh after rounds were
                // changed, rather than a single table result.
                OnTournamentResultRegistered?.Invoke(this, new TournamentResultRegisteredEventArgs() { Reset = true });
            }
            else
                Players.Add(enrollment);

            Logger.Write(LogType.Message, "Tournament", $"Player {player.ID} enrolled successfully");
            PelneLinEngine.SaveTournamentToFile(this);

            return true;
        }

        /// <summary>
        /// Re-activate a player in an event
        /// </summary>
        /// <param name="id"></param>
        public void ReEnrollPlayer(string id)
        {
            // Used by EnrollPlayer, RegisterResult and CancelLastRound. It neither recomputes
            // standings nor saves; its callers do that when needed.
            if (Consolidated)
            {
                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.VALID_NO_EDIT, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Tournament", "Unable to re-enroll player because tournament is validated");
                return;
            }

            var playerTour = Players.FirstOrDefault(x => x.ID == id);

            //fix player standings and status
            playerTour.DropAtRound = null;
            // Clearing both fields puts the player back into GetActivePlayers for every round.
            playerTour.DropReason = DropReason.Active;

            Logger.Write(LogType.Message, "Tournament", $"Player {playerTour.ID} re-enrolled successfully");

            //fix pairings
            foreach (var round in Rounds)
            {
                // Each round the player is missing from, such as rounds played after the drop,
                // gets a pairing against "0" recorded as a P2 win. That scores as a loss and keeps
                // every round's pairings covering the player.
                if (!round.Pairings.Any(x => x.P1 == playerTour.ID || x.P2 == playerTour.ID))
                {
                    round.Pairings.Add(new Pairing()
                    {
                        P1 = playerTour.ID,
                        P2 = "0",
                        Result = PairingResult.Player2Win,
                        TableNumber = round.Pairings.Max(x => x.TableNumber) + 1
                    });
                }
            }
        }

        /// <summary>
        /// Replace a player in a tournament with a new one. Useful for temporary
        /// players that bring the league number's after wards
        /// </summary>
        /// <param name="playerID"></param>
        /// <param name="newPlayer"></param>
        public void ReplacePlayer(string playerID, GlobalPlayer newPlayer)
        {
            // Works only for individual events. In team mode the call returns without changes.
            if (PlayerMethod == PlayerMethod.Individual)
            {
                var enrolled = (Player)Players.FirstOrDefault(x => x.ID == playerID);

                // The new ID must not belong to another enrollment. ReferenceEquals lets the
                // replaced player keep an ID that is already their own.
                if (Players.Count(x => !ReferenceEquals(x, enrolled) && x.ID == newPlayer.PlayerID) > 0)
                {
                    PelneLinEngine.OnMessagePrompt.Invoke(MyResources.ALREADY_ENROLLED, MyResources.TITLE_INFORMATION);
                    Logger.Write(LogType.Warning, "Tournament", "New player is already inside the tournament");
                    return;
                }

                Logger.Write(LogType.Message, "Tournament", "Replacing player inside rounds and pairings");

                // An unknown playerID leaves everything as is. Otherwise the enrollment is updated
                // in place, so its standings and penalties stay with the new identity.
                if (enrolled != null)
                {
                    //fix player
                    enrolled.ID = newPlayer.PlayerID;
                    enrolled.PlayerLastName = newPlayer.PlayerLastName;
                    enrolled.PlayerName = newPlayer.PlayerName;

                    //fix pairings
                    foreach (var round in Rounds)
                    {
                        // Every pairing and every standings copy that carried the old ID is
                        // rewritten, because pairings and tiebreaks refer to players only by ID.
                        foreach (var match in round.Pairings)
                        {
                            if (match.P1 == playerID)
                                match.P1 = enrolled.ID;

                            if (match.P2 == playerID)
                                match.P2 = enrolled.ID;
                        }

                        //fix standings
                        foreach (var inTiebreaker in round.Tiebreak)
                        {
                            if (inTiebreaker.ID == playerID)
                                inTiebreaker.ID = enrolled.ID;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cancel and remove the last round
        /// </summary>
        /// <param name="askConfirmation"></param>
        /// <returns></returns>
        public bool CancelLastRound(bool askConfirmation = false)
        {
            if (askConfirmation && !PelneLinEngine.OnConfirmationPrompt.Invoke(MyResources.CancelLastRound, MyResources.TITLE_INFORMATION))
                return false;

            // Only the latest round may have missing results. Any pending result in an earlier
            // round blocks the cancel.
            if (Rounds.OrderByDescending(x => x.RoundNo).Skip(1).Sum(x => x.Pairings.Count(y => y.Result == PairingResult.None)) != 0)
                return false;

            var lastRound = Rounds.OrderByDescending(x => x.RoundNo).FirstOrDefault();
            var byePlayers = lastRound.Pairings.Where(x => x.P2 == "0").Select(x => x.P1).ToList();

            foreach (var item in byePlayers)
            {
                // Counts this player's byes over all rounds, the round being removed included. If
                // this was the only one, the Bye flag is cleared, so a player with an earlier bye
                // keeps the flag.
                var count = Rounds.Sum(x => x.Pairings.Count(y => y.P1 == item && y.P2 == "0"));

                if (count <= 1)
                {
                    Players.FirstOrDefault(x => x.ID == item).Bye = false;
                }
            }

            // The third-place table belonged to the removed round, so it is forgotten. Pairing the
            // next bracket round may set it again.
            Rounds.Remove(lastRound);
            ThirdPlacePlayoffTable = null;
            // After removal, the new highest round plus one is the number of the round just
            // cancelled, or 1 when none remain.
            Logger.Write(LogType.Message, "Tournament", $"Round {((Rounds.Count > 0 ? Rounds.Max(x => x.RoundNo) + 1 : 1).ToString())} cancelled successfully");

            foreach (var player in Players.Where(x => x.DropAtRound.HasValue))
            {
                // Players dropped at the removed round, such as players who lost that round or
                // dropped during it, are re-activated. Their ReEnrollPlayer call may also add
                // bye-loss pairings to rounds that lack them.
                if (player.DropAtRound.Value == GetMaxRound() + 1)
                {
                    ReEnrollPlayer(player.ID);
                }
            }

            // Standings go back to the new latest round. With no rounds left, every player's Win,
            // Rank and Points are reset.
            if (Rounds.Count > 0)
            {
                CalculateTies(GetMaxRound());
            }
            else
            {
                foreach (var player in Players)
                {
                    player.Win = 0;
                    player.Rank = 0;
                    player.Points = "0";
                }
            }

            // The stopwatch belonged to the cancelled round, so it is dropped. The next
            // PairNextRound starts a new one.
            if (Stopwatch != null)
            {
                Stopwatch.Stop();
                Stopwatch = null;
            }

            OnTournamentRoundChange?.Invoke(this, new EventArgs());
            PelneLinEngine.SaveTournamentToFile(this);

            return true;
        }

        /// <summary>
        /// Given a round returns the first free table number
        /// </summary>
        /// <param name="roundNo"></param>
        /// <returns></returns>
        public int GetFirstFreeTable(int roundNo)
        {
            // Walks the sorted table numbers counting from 1, ignoring StartingTable, and returns
            // the first gap, or one past the last table. Example: tables 1, 2, 4 give 3; tables 1,
            // 2, 3 give 4; tables 2, 3 give 1.
            var round = Rounds.FirstOrDefault(x => x.RoundNo == roundNo);
            var tableNo = 1;

            if (round.Pairings.Count > 0)
            {
                var pairs = round.Pairings.OrderBy(x => x.TableNumber).ToList();

                for (int i = 0; i < pairs.Count; i++)
                {
                    if (tableNo == pairs[i].TableNumber)
                    {
                        tableNo++;
                        continue;
                    }

                    return tableNo;
                }
            }

            return tableNo;
        }

        /// <summary>
        /// Indicates whether the next round can be created
        /// </summary>
        /// <returns></returns>
        public bool CanMatchNextRound()
        {
            // The first round needs at least four enrollments, matching CheckForRoundPairing.
            // Later rounds need every pairing to have a result.
            if ((Rounds.Count == 0 && Players.Count >= 4) || (Rounds.Count > 0 && Rounds.Sum(x => x.Pairings.Count(y => y.Result == PairingResult.None)) == 0))
            {
                // At least two active players are needed. In the Swiss phase, pairing also stops
                // once everyone has met everyone; in playoffs that check is skipped. A
                // consolidated event is closed.
                if (GetActivePlayers().Count > 1 && ((PlayoffRound == 0 && !HasEveryonePlayedAgainstEachOther()) || PlayoffRound != 0) && !Consolidated)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Indicates whether playoffs can be drawn
        /// </summary>
        /// <returns></returns>
        public bool CanStartPlayoffs()
        {
            if (Rounds.Count > 0)
            {
                // The cut can only be made once, from a fully reported Swiss phase, and never
                // after consolidation.
                if (Rounds.Count(x => x.Pairings.Any(y => y.Result == PairingResult.None)) == 0 && PlayoffRound == 0)
                {
                    return !Consolidated;
                }
            }

            return false;
        }

        /// <summary>
        /// Indicates whether manual pairings can be made
        /// </summary>
        /// <returns></returns>
        public bool CanManualPairings()
        {
            if (Rounds.Count > 0)
            {
                // Manual pairings are offered after the first round and before playoffs. Pending
                // results are not checked here, but CreateRoundWithPairings refuses them.
                if (GetActivePlayers().Count > 1 && PlayoffRound == 0)
                {
                    return !Consolidated;
                }
            }

            return false;
        }

        /// <summary>
        /// Indicates whether the last round can be cancelled
        /// </summary>
        /// <returns></returns>
        public bool CanCancelRounds()
        {
            // Cancelling is limited to the Swiss phase of an unconsolidated event.
            return Rounds.Count > 0 && PlayoffRound == 0 && !Consolidated;
        }

        /// <summary>
        /// Indicates whether no rounds have been created and is in preparation phase
        /// </summary>
        /// <returns></returns>
        public bool StatusIsInPreparation()
        {
            return Rounds.Count == 0;
        }

        /// <summary>
        /// Indicates whether no result is pending in any round and playoffs have not started yet
        /// </summary>
        /// <returns></returns>
        public bool StatusIsRunning()
        {
            // Running and Playoff differ only in PlayoffRound, and both exclude consolidated
            // events, which report only as Ended.
            return Rounds.Count > 0 && !Consolidated && PlayoffRound == 0;
        }

        /// <summary>
        /// Indicates whether playoffs are currently running
        /// </summary>
        /// <returns></returns>
        public bool StatusIsPlayoff()
        {
            return Rounds.Count > 0 && !Consolidated && PlayoffRound != 0;
        }

        /// <summary>
        /// Indicates whether the event is closed
        /// </summary>
        /// <returns></returns>
        public bool StatusIsEnded()
        {
            return Consolidated;
        }

        /// <summary>
        /// Check if we can pair the round
        /// </summary>
        /// <param name="recalLast">Redo the last round</param>
        /// <returns></returns>
        private bool CheckForRoundPairing(bool recalLast = false)
        {
            // Counts every enrollment, dropped ones included, so four entries are enough even if
            // fewer are still active.
            if (Players.Count < 4)
            {
                return false;
            }

            if (recalLast)
            {
                // Cancels without a prompt because PairNextRound has already asked. If the cancel
                // is refused because earlier rounds have pending results, pairing stops.
                if (!CancelLastRound(false))
                    return false;
            }
            else if (Rounds != null && Rounds.Count > 0)
            {
                // Any missing result in any round blocks a new round.
                if (Rounds.SelectMany(x => x.Pairings).Any(x => x.Result == PairingResult.None))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Automatically register draw x:y for pairing with bye
        /// </summary>
        /// <param name="round"></param>
        private void FixBye(int round)
        {
            // Each bye table is forced to a P1 win through RegisterResult, so every bye triggers
            // its own standings update, event and save.
            foreach (var item in Rounds.FirstOrDefault(x => x.RoundNo == round).Pairings.Where(x => x.P2 == "0"))
            {
                Logger.Write(LogType.Message, "Tournament", $"Giving Bye to {item.P1}");
                RegisterResult(round, item.TableNumber, PairingResult.Player1Win, true);
            }
        }

        /// <summary>
        /// Fix players with assigned seats
        /// </summary>
        /// <param name="input">List of input pairings</param>
        /// <returns>List of fixed pairings</returns>
        private List<Pairing> FixAssignedSeats(List<Pairing> input)
        {

            // Moves each seated player's pairing to their assigned table, in ascending seat order,
            // and shifts the tables in between by one to close the gap. Example: tables 1 to 5,
            // with a player at table 2 assigned to 4; their match moves to 4, and tables 3 and 4
            // become 2 and 3.
            if (Players.Any(x => x.AssignedSeat.HasValue))
            {
                var sortedPlayers = Players.Where(x => x.AssignedSeat.HasValue).OrderBy(x => x.AssignedSeat.Value);
                foreach (var item in sortedPlayers)
                {
                    // A player is matched in either seat. A player with no pairing this round,
                    // such as a dropped one, is skipped.
                    var assignedSeatPairing = input.FirstOrDefault(x => x.P1 == item.ID || x.P2 == item.ID);

                    if (assignedSeatPairing != null)
                    {
                        var originalTable = assignedSeatPairing.TableNumber;
                        assignedSeatPairing.TableNumber = item.AssignedSeat.Value;

                        if (item.AssignedSeat.Value > originalTable)
                        {
                            for (int i = originalTable + 1; i <= item.AssignedSeat.Value; i++)
                            {
                                var otherPairing = input.FirstOrDefault(x => x.TableNumber == i && x != assignedSeatPairing);
                                if (otherPairing != null)
                                    otherPairing.TableNumber -= 1;
                            }
                        }
                        else if (item.AssignedSeat.Value < originalTable)
                        {
                            // Moving to a lower table shifts the tables between the target and the
                            // old position up by one instead.
                            for (int i = originalTable - 1; i >= item.AssignedSeat.Value; i--)
                            {
                                var otherPairing = input.FirstOrDefault(x => x.TableNumber == i && x != assignedSeatPairing);
                                if (otherPairing != null)
                                    otherPairing.TableNumber += 1;
                            }
                        }
                    }
                }
            }

            return input;
        }

        /// <summary>
        /// Calculate next pairings using the Swiss method
        /// </summary>
        /// <param name="roundNumber"></param>
        /// <returns></returns>
        private List<Pairing> CalculateSwissPairings(int roundNumber)
        {
            // Orders active players by Rank with random ties, shuffles within equal Win, and then
            // repairs rematches by swapping players with similar Win. Adjacent players in the
            // final list become matches, and an odd last player gets the bye.
            Logger.Write(LogType.Message, "Tournament", $"Begin swiss pairing calculation");

            var matches = new List<Pairing>();

            //get current round's players
            var players = GetActivePlayers().OrderBy(x => x.Rank).ThenBy(x => Guid.NewGuid()).ToList();
            // ShuffleKeepRank changes the order only inside groups with the same Win, so the
            // standing order is kept while equal players are mixed.
            players = ShuffleKeepRank(players);

            //copy of original pairing in memory
            var originalPairing = new List<EnrollmentInfo>(players);

            //get all previous pairings
            var previousPairings = Rounds.Where(x => x.RoundNo < roundNumber).SelectMany(x => x.Pairings).ToList();

            // Once every active player has met every other, rematches cannot be avoided, so the
            // repair step is skipped.
            if (HasEveryonePlayedAgainstEachOther(GetActivePlayers(), Rounds.SelectMany(x => x.Pairings).ToList()))
            {
                //we can skip
            }
            else
            {
                //scan dupe players
                var dupeCheck = PairingsDupeCheck(players, previousPairings);

                // PairingsDupeCheck returns the list index of the first adjacent pair that has
                // already met. The loop repeats until no rematch is left or no swap makes
                // progress.
                while (dupeCheck != -1)
                {
                    var high = players[dupeCheck].Win;
                    var swaps = new List<int> { dupeCheck };
                    List<EnrollmentInfo> newPlayerList = null;

                    for (int j = 0; j < roundNumber * EnrollmentInfo.WIN_POINTS * 2; j++)
                    {
                        // The Win window widens alternately upward and downward. Around Win w, j =
                        // 0, 1, 2, 3 give [w, w], [w, w+1], [w-1, w+1], [w-1, w+2], and the search
                        // ends at roundNumber × WIN_POINTS × 2 steps.
                        int highPoint = high + (j + 1) / 2;
                        int lowPoint = high - j / 2;

                        // Tries a swap cycle of one other player first, then longer cycles, so the
                        // smallest rearrangement found in the narrowest window is used.
                        for (int remaining = 1; remaining <= players.Count; remaining++)
                        {
                            newPlayerList = ScanNonDupePairings(players, previousPairings, highPoint, lowPoint, swaps, remaining);

                            if (newPlayerList.Count > 0)
                            {
                                break;
                            }
                        }

                        if (newPlayerList.Count > 0)
                        {
                            break;
                        }
                    }

                    // If no swap in any window makes progress, the shuffled order from before the
                    // repair is restored and paired as it is, rematches included.
                    if (newPlayerList.Count == 0)
                    {
                        players = originalPairing;
                        break;
                    }

                    dupeCheck = PairingsDupeCheck(newPlayerList, previousPairings);
                    players = newPlayerList;
                }
            }

            var tableNo = StartingTable ?? 1;

            // Pairs from the front of the list, so the top of the standings plays each other.
            while (players.Count > 1)
            {
                var match = new Pairing
                {
                    P1 = players[0].ID,
                    P2 = players[1].ID,
                    Result = PairingResult.None,
                    TableNumber = tableNo
                };

                players.RemoveAt(0);
                players.RemoveAt(0);

                matches.Add(match);
                tableNo++;

                Logger.Write(LogType.Message, "Tournament", $"Creating pairing between {match.P1} and {match.P2}");
            }

            // With an odd count the last remaining player, at the bottom of the order, gets the
            // "0" bye at the next table. FixBye later records it as a win.
            if (players.Count > 0)
            {
                var bye = new Pairing
                {
                    P1 = players[0].ID,
                    P2 = "0",
                    TableNumber = tableNo,
                    Result = PairingResult.None
                };

                matches.Add(bye);

                Logger.Write(LogType.Message, "Tournament", $"Creating pairing between {bye.P1} and {bye.P2}");
            }

            return matches;
        }

        /// <summary>
        /// Calculate next pairings completely at random. Use for first round calculation
        /// </summary>
        /// <param name="roundNumber"></param>
        /// <returns></returns>
        private List<Pairing> CalculateRandomPairings(int roundNumber)
        {
            Logger.Write(LogType.Message, "Tournament", $"Begin completely random pairing calculation");

            var matches = new List<Pairing>();
            // Players still active at round 1 are shuffled with random Guids, ignoring standings.
            var playersInTour = GetActivePlayers(roundNumber).OrderBy(x => Guid.NewGuid()).ToList();
            var tableNo = StartingTable ?? 1;

            for (int i = 0; i < playersInTour.Count; i += 2)
            {
                // With an odd count the last shuffled player gets the "0" bye marker.
                var hasPlayer2 = i + 1 < playersInTour.Count;

                matches.Add(new Pairing
                {
                    P1 = playersInTour[i].ID,
                    P2 = hasPlayer2 ? playersInTour[i + 1].ID : "0",
                    Result = PairingResult.None,
                    TableNumber = tableNo
                });
                tableNo++;

                Logger.Write(LogType.Message, "Tournament", $"Creating pairing between {playersInTour[i].ID} and {(hasPlayer2 ? playersInTour[i + 1].ID : "0")}");
            }

            return matches;
        }

        /// <summary>
        /// Given two players list, returns the next position of the first player that has dupe pairings. -1 indicates no dupes remaining
        /// </summary>
        /// <param name="players"></param>
        /// <returns></returns>
        private int PairingsDupeCheck(List<EnrollmentInfo> players, List<Pairing> matches)
        {
            // Only the pairs (0,1), (2,3) and so on are checked, in either seat order. An odd last
            // player is ignored. The returned index is the first slot of the offending pair.
            for (int i = 0; i < players.Count / 2; i++)
            {
                if (matches.Any(x => (x.P1 == players[i * 2].ID && x.P2 == players[i * 2 + 1].ID) || (x.P1 == players[i * 2 + 1].ID && x.P2 == players[i * 2].ID)))
                {
                    return i * 2;
                }
            }

            return -1;
        }

        /// <summary>
        /// A depth-first search: it picks unused positions whose Win lies within [lowPoints,
        /// highPoints] until remainingSlots positions have been added to swapList, then rotates
        /// them.
        /// </summary>
        private List<EnrollmentInfo> ScanNonDupePairings(List<EnrollmentInfo> players, List<Pairing> matches, int highPoints, int lowPoints, List<int> swapList, int remainingSlots)
        {
            for (int i = 0; i < players.Count; i++)
            {
                if (players[i].Win >= lowPoints && players[i].Win <= highPoints && !swapList.Contains(i))
                {
                    var newSwapList = new List<int>();
                    newSwapList.AddRange(swapList);
                    newSwapList.Add(i);

                    if (remainingSlots == 1)
                    {
                        var swappedPlayers = ResolveSwaps(players, newSwapList);

                        var newDupeCheck = PairingsDupeCheck(swappedPlayers, matches);

                        // A result is accepted when it has no rematch at all, or its first rematch
                        // lies after the one being repaired. Each accepted step therefore moves
                        // the problem further down the list.
                        if (newDupeCheck == -1 || newDupeCheck > swapList[0])
                        {
                            return swappedPlayers;
                        }
                    }
                    else
                    {
                        var resultList = ScanNonDupePairings(players, matches, highPoints, lowPoints, newSwapList, remainingSlots - 1);

                        if (resultList.Count > 0)
                        {
                            return resultList;
                        }
                    }
                }
            }

            // An empty list signals that no rotation worked for these bounds and this cycle
            // length.
            return new List<EnrollmentInfo>();
        }

        /// <summary>
        /// Returns a copy with the players at the listed positions rotated, leaving the original
        /// untouched. Traced for positions [a, b, c]: the player from a goes to b, b's goes to c,
        /// and c's goes to a. With two positions it is a plain swap.
        /// </summary>
        private List<EnrollmentInfo> ResolveSwaps(List<EnrollmentInfo> players, List<int> swaps)
        {
            var newPlayers = new List<EnrollmentInfo>();
            newPlayers.AddRange(players);

            if (swaps.Count == 0)
            {
                return newPlayers;
            }

            if (players.Count == 0)
                return newPlayers;

            var firstP = players[swaps[0]];

            for (int j = 0; j < swaps.Count; j++)
            {
                var idxNext = j == swaps.Count - 1 ? swaps[0] : swaps[j + 1];

                var tempP = newPlayers[idxNext];
                newPlayers[idxNext] = firstP;
                firstP = tempP;

                newPlayers[swaps[0]] = firstP;
            }

            return newPlayers;
        }

        /// <summary>
        /// Works through each Win level from the first player's Win down to 0, shuffling the span
        /// that holds that level. It then pulls up to three players whose Bye flag is false into
        /// the last three slots of the span, moving the players found there forward.
        /// </summary>
        private List<EnrollmentInfo> ShuffleKeepRank(List<EnrollmentInfo> input)
        {
            if (input.Count == 0)
            {
                return input;
            }

            Random rand = new Random();

            //points -> from higher points to lower points
            for (int points = input[0].Win; points >= 0; points--)
            {
                //find how many player has this exact point
                int start = input.Count;
                // Finds the first and last index with this Win. A level no one has leaves start at
                // Count, and both the shuffle and the swap loop then do nothing.
                int end = 0;
                for (int j = 0; j < input.Count; j++)
                {
                    if (input[j].Win == points)
                    {
                        start = Math.Min(start, j);
                        end = Math.Max(end, j);
                    }
                }
                end++;

                input = ShuffleRange(input, rand, start, end);

                //rimitigation for active players to drop players
                var cursor = end - 3;
                // Scans upward from just before the last three slots. Each player found with Bye
                // false is swapped into the next tail slot, cursor advances, and the scan ends
                // when three slots are filled or the span start is passed. Spans shorter than four
                // are left alone.
                for (var current = Math.Max(start, cursor - 1); current < end - 3 && cursor < end && cursor >= start && current >= 0 && current < input.Count; current--)
                {
                    if (!input[current].Bye && SwapPlayers(input, cursor, current, true))
                    {
                        cursor++;
                    }
                }
            }

            return input;
        }

        private List<EnrollmentInfo> ShuffleRange(List<EnrollmentInfo> list, Random rand, int start, int finish)
        {
            // A Fisher-Yates shuffle over the half-open range [start, finish), done in place on
            // the given list.
            for (int i = finish - 1; i > start; i--)
            {
                int j = rand.Next(start, i + 1);
                if (i != j)
                {
                    EnrollmentInfo x = list[j];
                    list[j] = list[i];
                    list[i] = x;
                }
            }

            return list;
        }

        private bool SwapPlayers(List<EnrollmentInfo> list, int firstPlayer, int secondPlayer, bool onlyIfSamePoints = true)
        {
            // With the flag set, players with different Win are never exchanged, so a swap cannot
            // break the standing order.
            if (onlyIfSamePoints && list[firstPlayer].Win != list[secondPlayer].Win)
            {
                return false;
            }

            var oldFirst = list[firstPlayer];
            list[firstPlayer] = list[secondPlayer];
            list[secondPlayer] = oldFirst;

            return true;
        }

        /// <summary>
        /// Exports a players report in various format
        /// </summary>
        /// <param name="activePlayersOnly"></param>
        /// <param name="order"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool ExportPlayersReport(bool activePlayersOnly, PlayersReportOrder order, string path)
        {
            // The extension is matched case-sensitively against ".pdf", ".xlsx" and ".xml". Any
            // other extension throws inside the try and ends in the export-failure prompt with
            // false.
            string ext = Path.GetExtension(path);

            Logger.Write(LogType.Message, "Tournament", $"Begin creation of players file for export as '{ext}'");

            // The report data is gathered before the try, so a failure there is not turned into
            // the error prompt.
            GetPlayersReportData(activePlayersOnly, order, out List<ReportPlayers> data, out List<ReportMaster> header);
            try
            {
                switch (ext)
                {
                    case ".pdf":
                        var document = ReportDocument.Parse(MyResources.ReportPlayers);
                        document.Export(path, data, header);
                        break;

                    case ".xlsx":
                        PelneLinEngine.SaveAsExcel(data, path);
                        break;

                    case ".xml":
                        PelneLinEngine.SaveAsXml(data, path);
                        break;

                    default:
                        throw new IOException();
                }

                try
                {
                    // Opens the exported file with its associated program. Failures are ignored,
                    // because the export itself has already succeeded.
                    System.Diagnostics.Process.Start(path);
                }
                catch { }

                Logger.Write(LogType.Message, "Tournament", $"Export players to '{path}' completed.");

                return true;
            }
            catch
            {
                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.EXPORT_FAIL_EXTENSION, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Tournament", $"Export players to '{path}' failed!");
            }
            finally
            {
                GC.Collect();
            }

            return false;
        }

        /// <summary>
        /// Prints out a players report
        /// </summary>
        /// <param name="order"></param>
        /// <param name="onlyActivePlayers"></param>
        /// <param name="printerSettings"></param>
        /// <returns></returns>
        public bool PrintPlayersReport(PlayersReportOrder order, bool onlyActivePlayers, PrinterSettings printerSettings)
        {
            Logger.Write(LogType.Message, "Tournament", $"Begin creation of players file for printing");
            try
            {
                GetPlayersReportData(onlyActivePlayers, order, out List<ReportPlayers> data, out List<ReportMaster> header);

                var document = ReportDocument.Parse(MyResources.ReportPlayers);
                printerSettings.Collate = true;
                document.Print(printerSettings, data, header);

                return true;
            }
            catch
            {
                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.PRINT_FAIL_EXTENSION, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Tournament", $"Players print failed!");
            }
            finally
            {
                GC.Collect();
            }

            return false;
        }

        /// <summary>
        /// Retrieve the map data for printing or for exporting
        /// </summary>
        /// <param name="activePlayersOnly"></param>
        /// <param name="order"></param>
        /// <param name="data"></param>
        /// <param name="header"></param>
        private void GetPlayersReportData(bool activePlayersOnly, PlayersReportOrder order, out List<ReportPlayers> data, out List<ReportMaster> header)
        {
            data = new List<ReportPlayers>();

            // Active-only means DropAtRound is unset, so players cut from playoffs or eliminated
            // are left out too.
            foreach (var item in Players.Where(x => (activePlayersOnly && !x.DropAtRound.HasValue) || !activePlayersOnly))
            {
                if (PlayerMethod == PlayerMethod.Individual)
                {
                    var player = item as Player;

                    // The drop column shows a round only for voluntary drops. Cut or eliminated
                    // players show 0.
                    data.Add(new ReportPlayers()
                    {
                        ID = player.ID,
                        Drop = player.DropAtRound.HasValue && player.DropReason == DropReason.Drop ? player.DropAtRound.Value : 0,
                        Name = player.GetName(NameOrderOptions.LastName_First)
                    });
                }
                else
                {
                    var team = item as Team;

                    var dataItem = new ReportPlayers()
                    {
                        ID = team.ID,
                        Drop = team.DropAtRound.HasValue && team.DropReason == DropReason.Drop ? team.DropAtRound.Value : 0,
                        Name = team.TeamName
                    };

                    for (int j = 0; j < team.TeamMembers.Count(); j++)
                    {
                        // Team members are appended to the team name as numbered, indented lines.
                        dataItem.Name += Environment.NewLine + "   " + (j + 1).ToString() + " - " + team.TeamMembers[j].GetName(NameOrderOptions.LastName_First);
                    }

                    data.Add(dataItem);
                }
            }

            // Any other order value keeps the enrollment order.
            switch (order)
            {
                case PlayersReportOrder.Name:
                    data = data.OrderBy(x => x.Name).ToList();
                    break;

                case PlayersReportOrder.ID:
                    data = data.OrderBy(x => x.ID).ToList();
                    break;
            }

            header = new List<ReportMaster>() { new ReportMaster() { TournamentName = TournamentName, TournamentDate = EventDate, TournamentID = EventID} };
        }

        /// <summary>
        /// Exports a pairings report in various format
        /// </summary>
        /// <param name="round"></param>
        /// <param name="order"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool ExportPairingsReport(int round, PairingsReportOrder order, string path)
        {
            string ext = Path.GetExtension(path);

            Logger.Write(LogType.Message, "Tournament", $"Begin creation of pairings file for export as '{ext}'");

            // Exports never carry a header message. Only the print path passes one.
            GetPairingsReportData(round, order, string.Empty, out List<ReportPairings> data, out List<ReportPairingsMaster> header);
            try
            {
                switch (ext)
                {
                    case ".pdf":
                        var document = ReportDocument.Parse(MyResources.ReportPairings);
                        document.Export(path, data, header);
                        break;


                    case ".xlsx":
                        PelneLinEngine.SaveAsExcel(data, path);
                        break;

                    case ".xml":
                        PelneLinEngine.SaveAsXml(data, path);
                        break;

                    default:
                        throw new IOException();
                }

                try
                {
                    System.Diagnostics.Process.Start(path);
                }
                catch { }

                Logger.Write(LogType.Message, "Tournament", $"Export pairings to '{path}' completed.");

                return true;
            }
            catch
            {
                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.EXPORT_FAIL_EXTENSION, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Tournament", $"Export pairings to '{path}' failed!");
            }
            finally
            {
                GC.Collect();
            }

            return false;
        }

        /// <summary>
        /// Prints out a pairings report
        /// </summary>
        /// <param name="round"></param>
        /// <param name="order"></param>
        /// <param name="message"></param>
        /// <param name="printerSettings"></param>
        /// <returns></returns>
        public bool PrintPairingsReport(int round, PairingsReportOrder order, string message, PrinterSettings printerSettings)
        {
            Logger.Write(LogType.Message, "Tournament", $"Begin creation of pairings file for printing");
            try
            {
                GetPairingsReportData(round, order, message, out List<ReportPairings> data, out List<ReportPairingsMaster> header);

                var document = ReportDocument.Parse(MyResources.ReportPairings);
                printerSettings.Collate = true;
                document.Print(printerSettings, data, header);

                return true;
            }
            catch
            {
                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.PRINT_FAIL_EXTENSION, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Tournament", $"Pairings print failed!");
            }
            finally
            {
                GC.Collect();
            }

            return false;
        }

        /// <summary>
        /// Retrieve the map data for printing or for exporting
        /// </summary>
        /// <param name="round"></param>
        /// <param name="order"></param>
        /// <param name="message"></param>
        /// <param name="data"></param>
        /// <param name="header"></param>
        private void GetPairingsReportData(int round, PairingsReportOrder order, string message, out List<ReportPairings> data, out List<ReportPairingsMaster> header)
        {
            data = new List<ReportPairings>();
            List<Pairing> pairings = null;
            string type = string.Empty;
            switch (order)
            {
                case PairingsReportOrder.Players:
                    // In player order, every non-bye pairing is duplicated with its seats
                    // reversed, so each player appears once as P1 and can be found under their own
                    // name. Byes appear only once.
                    pairings = Rounds.FirstOrDefault(x => x.RoundNo == round).Pairings.ToList();

                    var reversedPairs = new List<Pairing>();
                    foreach (var item in pairings.Where(x => x.P2 != "0"))
                    {
                        reversedPairs.Add(new Pairing() { P1 = item.P2, P2 = item.P1, Result = item.Result, TableNumber = item.TableNumber });
                    }

                    pairings.AddRange(reversedPairs);

                    if (PlayerMethod == PlayerMethod.Individual)
                    {
                        // Sorted by last name, first name and then ID of the P1 player, looked up
                        // in Players for each comparison.
                        pairings = pairings.OrderBy(x => ((Player)Players.FirstOrDefault(y => y.ID == x.P1)).PlayerLastName)
                                        .ThenBy(x => ((Player)Players.FirstOrDefault(y => y.ID == x.P1)).PlayerName)
                                        .ThenBy(x => Players.FirstOrDefault(y => y.ID == x.P1).ID).ToList();

                        type = "Players";
                    }
                    else
                    {
                        pairings = pairings.OrderBy(x => ((Team)Players.FirstOrDefault(y => y.ID == x.P1)).TeamName)
                                        .ThenBy(x => Players.FirstOrDefault(y => y.ID == x.P1).ID).ToList();

                        type = "Teams";
                    }

                    break;
                case PairingsReportOrder.Tables:
                    // Table order keeps each pairing once, in table order.
                    pairings = Rounds.FirstOrDefault(x => x.RoundNo == round).Pairings.OrderBy(x => x.TableNumber).ToList();
                    type = "Tables";
                    break;
                default:
                    break;
            }

            foreach (var item in pairings)
            {
                if (PlayerMethod == PlayerMethod.Individual)
                {
                    var player1 = Players.FirstOrDefault(x => x.ID == item.P1) as Player;
                    // The "0" marker has no enrollment, so the bye side is labelled "***BYE***"
                    // with 0 points.
                    var player2 = item.P2 != "0" ? Players.FirstOrDefault(x => x.ID == item.P2) as Player : null;

                    data.Add(new ReportPairings()
                    {
                        ID1 = item.P1,
                        ID2 = item.P2,
                        P1 = player1.GetName(NameOrderOptions.LastName_First),
                        P2 = item.P2 != "0" ? player2.GetName(NameOrderOptions.LastName_First) : "***BYE***",
                        Points1 = player1.Win,
                        Points2 = item.P2 != "0" ? player2.Win : 0,
                        Round = round,
                        Table = item.TableNumber,
                        Team1Members = string.Empty,
                        Team2Members = string.Empty
                    });
                }
                else
                {
                    var player1 = Players.FirstOrDefault(x => x.ID == item.P1) as Team;
                    var player2 = item.P2 != "0" ? Players.FirstOrDefault(x => x.ID == item.P2) as Team : null;

                    ReportPairings dataItem = new ReportPairings()
                    {
                        ID1 = item.P1,
                        ID2 = item.P2,
                        P1 = player1.TeamName,
                        P2 = item.P2 != "0" ? player2.TeamName : "***BYE***",
                        Points1 = player1.Win,
                        Points2 = item.P2 != "0" ? player2.Win : 0,
                        Round = round,
                        Table = item.TableNumber,
                        Team1Members = string.Empty,
                        Team2Members = string.Empty
                    };

                    for (int j = 0; j < player1.TeamMembers.Count(); j++)
                    {
                        dataItem.Team1Members += Environment.NewLine + "   " + (j + 1).ToString() + " - " + player1.TeamMembers[j].GetName(NameOrderOptions.LastName_First);
                    }

                    if(player2 != null)
                    {
                        for (int j = 0; j < player2.TeamMembers.Count(); j++)
                        {
                            dataItem.Team2Members += Environment.NewLine + "   " + (j + 1).ToString() + " - " + player2.TeamMembers[j].GetName(NameOrderOptions.LastName_First);
                        }
                    }
                    
                    data.Add(dataItem);
                }
            }

            header = new List<ReportPairingsMaster>() { new ReportPairingsMaster() {
                // RoundOrderType carries "Players", "Teams" or "Tables", matching the ordering
                // used above.
                TournamentName = TournamentName,
                TournamentDate = EventDate,
                TournamentID = EventID,
                Message = message,
                Round = round,
                RoundOrderType = type
            }
            };
        }

        /// <summary>
        /// Exports a standings report in various format
        /// </summary>
        /// <param name="round"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool ExportStandingsReport(int round, bool includeDropped, string path)
        {
            string ext = Path.GetExtension(path);

            Logger.Write(LogType.Message, "Tournament", $"Begin creation of standings file for export as '{ext}'");

            GetStandingsReportData(round, includeDropped, out List<ReportStandings> data, out List<ReportStandingsMaster> header);
            try
            {
                switch (ext)
                {
                    case ".pdf":
                        var document = ReportDocument.Parse(MyResources.ReportStandings);
                        document.Export(path, data, header);
                        break;

                    case ".xlsx":
                        PelneLinEngine.SaveAsExcel(data, path);
                        break;

                    case ".xml":
                        PelneLinEngine.SaveAsXml(data, path);
                        break;

                    default:
                        throw new IOException();
                }

                try
                {
                    System.Diagnostics.Process.Start(path);
                }
                catch { }

                Logger.Write(LogType.Message, "Tournament", $"Export standings to '{path}' completed.");

                return true;
            }
            catch
            {
                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.EXPORT_FAIL_EXTENSION, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Tournament", $"Export standings to '{path}' failed!");
            }
            finally
            {
                GC.Collect();
            }

            return false;
        }

        /// <summary>
        /// Prints out a standings report
        /// </summary>
        /// <param name="round"></param>
        /// <param name="printerSettings"></param>
        /// <returns></returns>
        public bool PrintStandingsReport(int round, bool includeDropped, PrinterSettings printerSettings)
        {
            Logger.Write(LogType.Message, "Tournament", $"Begin creation of standings file for printing");
            try
            {
                GetStandingsReportData(round, includeDropped, out List<ReportStandings> data, out List<ReportStandingsMaster> header);

                var document = ReportDocument.Parse(MyResources.ReportStandings);
                printerSettings.Collate = true;
                document.Print(printerSettings, data, header);

                return true;
            }
            catch
            {
                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.PRINT_FAIL_EXTENSION, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Tournament", $"Standings print failed!");
            }
            finally
            {
                GC.Collect();
            }

            return false;
        }

        /// <summary>
        /// Retrieve the map data for printing or for exporting
        /// </summary>
        /// <param name="round"></param>
        /// <param name="data"></param>
        /// <param name="header"></param>
        private void GetStandingsReportData(int round, bool includeDropped, out List<ReportStandings> data, out List<ReportStandingsMaster> header)
        {
            data = new List<ReportStandings>();

            // Reads the round's Tiebreak snapshot, which stays empty until that round has all
            // results. Without includeDropped only voluntary drops are hidden; cut and eliminated
            // players stay listed.
            foreach (var item in Rounds.FirstOrDefault(x => x.RoundNo == round).Tiebreak.Where(x => includeDropped || (!includeDropped && (!x.DropAtRound.HasValue || (x.DropAtRound.HasValue && x.DropReason != DropReason.Drop)))))
            {
                if (PlayerMethod == PlayerMethod.Individual)
                {
                    var player = item as Player;
                    // Points receives Win and Tiebreak receives the Points text, so the report
                    // shows wins and the combined tiebreak string separately.
                    data.Add(new ReportStandings()
                    {
                        ID = player.ID,
                        Name = player.GetName(NameOrderOptions.LastName_First),
                        Points = player.Win,
                        Rank = player.Rank,
                        Tiebreak = player.Points
                    });
                }
                else
                {
                    var team = item as Team;
                    data.Add(new ReportStandings()
                    {
                        ID = team.ID,
                        Name = team.TeamName,
                        Points = team.Win,
                        Rank = team.Rank,
                        Tiebreak = team.Points
                    });
                }
            }

            data = data.OrderBy(x => x.Rank).ThenBy(x => x.Name).ToList();

            header = new List<ReportStandingsMaster>() { new ReportStandingsMaster() { TournamentName = TournamentName, TournamentDate = EventDate, TournamentID = EventID, Round = round } };
        }

        /// <summary>
        /// Exports result sheets in various format
        /// </summary>
        /// <param name="round"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        /// <param name="tablesFilter"></param>
        public bool PrintResultSlipsReport(int round, bool includeDoubleLoss, bool includeJudgeSign, bool forCutter, string tablesFilter, PrinterSettings printerSettings)
        {
            Logger.Write(LogType.Message, "Tournament", $"Begin creation of result slips file for printing");
            try
            {
                var data = new List<ReportPairings>();
                var tables = new List<int>();

                // The filter is a comma list of tables or hyphen ranges. Example: "1-3,7" gives
                // tables 1, 2, 3 and 7, and an entry like "4-" adds only 4 because its end does
                // not parse.
                if (!string.IsNullOrWhiteSpace(tablesFilter))
                {
                    string[] entries = tablesFilter.Split(new char[] { ',' });

                    foreach (var item in entries)
                    {
                        string[] range = item.Split(new char[] { '-' });

                        int end = 0;
                        if (!int.TryParse(range[0], out var start))
                        {
                            start = 0;
                        }

                        if (range.Count() > 1 && !int.TryParse(range[1], out end))
                        {
                            end = 0;
                        }

                        if (end > 0 && start > 0)
                        {
                            for (int i = start; i <= end; i++)
                            {
                                if (!tables.Contains(i))
                                {
                                    tables.Add(i);
                                }
                            }
                        }
                        else if (!tables.Contains(start))
                        {
                            tables.Add(start);
                        }
                    }
                }

                // Bye tables are never printed. Without a filter, every other table of the round
                // is included, in table order.
                var pairings = Rounds.FirstOrDefault(x => x.RoundNo == round).Pairings.Where(x => x.P2 != "0" && (string.IsNullOrWhiteSpace(tablesFilter) || tables.Contains(x.TableNumber))).OrderBy(x => x.TableNumber).ToList();

                if (!forCutter)
                {
                    foreach (var item in pairings)
                    {
                        if (PlayerMethod == PlayerMethod.Individual)
                        {
                            Player player1 = Players.FirstOrDefault(x => x.ID == item.P1) as Player;
                            Player player2 = Players.FirstOrDefault(x => x.ID == item.P2) as Player;

                            data.Add(new ReportPairings()
                            {
                                ID1 = item.P1,
                                ID2 = item.P2,
                                P1 = player1.GetName(NameOrderOptions.LastName_First),
                                P2 = player2.GetName(NameOrderOptions.LastName_First),
                                Points1 = player1.Win,
                                Points2 = player2.Win,
                                Round = round,
                                Table = item.TableNumber
                            });
                        }
                        else
                        {
                            Team player1 = Players.FirstOrDefault(x => x.ID == item.P1) as Team;
                            Team player2 = Players.FirstOrDefault(x => x.ID == item.P2) as Team;

                            data.Add(new ReportPairings()
                            {
                                ID1 = item.P1,
                                ID2 = item.P2,
                                P1 = player1.TeamName,
                                P2 = player2.TeamName,
                                Points1 = player1.Win,
                                Points2 = player2.Win,
                                Round = round,
                                Table = item.TableNumber
                            });
                        }
                    }
                }
                else
                {
                    int i = 0;
                    int pairingsCounter = 0;
                    // Splits the tables into runs of five. Each run takes tables pairingsPortions
                    // apart, and positions past the end are padded with "EMPTY". Example: 12
                    // tables give 3, so the runs are tables 0,3,6,9,empty, then 1,4,7,10,empty,
                    // then 2,5,8,11,empty (as list positions). Taking the first entries of every
                    // run, then the second entries, and so on, gives the tables in order.
                    int pairingsPortions = (int)Math.Ceiling((float)pairings.Count / 5);

                    while (i < pairingsPortions)
                    {
                        if (PlayerMethod == PlayerMethod.Individual)
                        {
                            if (i + pairingsCounter < pairings.Count)
                            {
                                Player player1 = Players.FirstOrDefault(x => x.ID == pairings[i + pairingsCounter].P1) as Player;
                                Player player2 = Players.FirstOrDefault(x => x.ID == pairings[i + pairingsCounter].P2) as Player;

                                data.Add(new ReportPairings()
                                {
                                    ID1 = pairings[i + pairingsCounter].P1,
                                    ID2 = pairings[i + pairingsCounter].P2,
                                    P1 = player1.GetName(NameOrderOptions.LastName_First),
                                    P2 = player2.GetName(NameOrderOptions.LastName_First),
                                    Points1 = player1.Win,
                                    Points2 = player2.Win,
                                    Round = round,
                                    Table = pairings[i + pairingsCounter].TableNumber
                                });
                            }
                            else
                            {
                                data.Add(new ReportPairings()
                                {
                                    ID1 = "EMPTY",
                                    ID2 = "EMPTY",
                                    P1 = "EMPTY",
                                    P2 = "EMPTY",
                                    Points1 = 0,
                                    Points2 = 0,
                                    Round = round,
                                    Table = 0
                                });
                            }

                            // After five entries the counter returns to zero and the next run
                            // starts one table later.
                            pairingsCounter += pairingsPortions;

                            if (pairingsCounter == pairingsPortions * 5)
                            {
                                pairingsCounter = 0;
                                i++;
                            }
                        }
                        else
                        {
                            if (i + pairingsCounter < pairings.Count)
                            {
                                Team player1 = Players.FirstOrDefault(x => x.ID == pairings[i + pairingsCounter].P1) as Team;
                                Team player2 = Players.FirstOrDefault(x => x.ID == pairings[i + pairingsCounter].P2) as Team;

                                data.Add(new ReportPairings()
                                {
                                    ID1 = pairings[i + pairingsCounter].P1,
                                    ID2 = pairings[i + pairingsCounter].P2,
                                    P1 = player1.TeamName,
                                    P2 = player2.TeamName,
                                    Points1 = player1.Win,
                                    Points2 = player2.Win,
                                    Round = round,
                                    Table = pairings[i + pairingsCounter].TableNumber
                                });
                            }
                            else
                            {
                                data.Add(new ReportPairings()
                                {
                                    ID1 = "EMPTY",
                                    ID2 = "EMPTY",
                                    P1 = "EMPTY",
                                    P2 = "EMPTY",
                                    Points1 = 0,
                                    Points2 = 0,
                                    Round = round,
                                    Table = 0
                                });
                            }

                            pairingsCounter += pairingsPortions;

                            if (pairingsCounter == pairingsPortions * 5)
                            {
                                pairingsCounter = 0;
                                i++;
                            }
                        }
                    }
                }


                var header = new List<ReportResultSlipsMaster>() { new ReportResultSlipsMaster()
                {
                    TournamentName = TournamentName,
                    TournamentDate = EventDate,
                    TournamentID = EventID,
                    IncludeDoubleLoss = includeDoubleLoss,
                    UseJudgeSignature = includeJudgeSign
                }
                };

                var document = ReportDocument.Parse(MyResources.ReportResultSlips);
                printerSettings.Collate = true;
                document.Print(printerSettings, data, header);

                return true;
            }
            catch
            {
                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.PRINT_FAIL_EXTENSION, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Tournament", $"Result slips print failed!");
            }
            finally
            {
                GC.Collect();
            }

            return false;
        }

        /// <summary>
        /// Exports a penalties report in various format
        /// </summary>
        /// <param name="user"></param>
        /// <param name="printerSettings"></param>
        /// <returns></returns>
        public bool PrintPenaltiesReport(string user, PrinterSettings printerSettings)
        {
            Logger.Write(LogType.Message, "Tournament", $"Begin creation of penalties file for printing");
            try
            {
                var data = new List<ReportPenalties>();

                // Only players with penalties are listed. When user is given, the list is narrowed
                // to the enrollment with that ID.
                foreach (var item in Players.Where(x => x.Penalties.Count > 0 && (string.IsNullOrWhiteSpace(user) || (!string.IsNullOrWhiteSpace(user) && x.ID == user))))
                {
                    Staff judge = null;
                    if (PlayerMethod == PlayerMethod.Individual)
                    {
                        var player = item as Player;

                        foreach (var penalty in item.Penalties)
                        {
                            // The judge is found by PlayerID in Judges. An unknown or missing
                            // judge prints as "Not Specified".
                            judge = Judges.FirstOrDefault(x => x.PlayerID == penalty.Judge);

                            data.Add(new ReportPenalties()
                            {
                                ID = item.ID,
                                Note = penalty.Description,
                                Penalty = EnumDictionary.PenaltyNames[penalty.TypeOfPenalty],
                                PlayerName = player.GetName(NameOrderOptions.LastName_First),
                                Round = penalty.Round,
                                Type = EnumDictionary.InfractionNames[penalty.Infraction],
                                Judge = judge == null ? "Not Specified" : judge.GetName(NameOrderOptions.LastName_First) + " (" + judge.PlayerID + ") - " + EnumDictionary.StaffTypeNames[judge.StaffType]
                            });
                        }
                    }
                    else
                    {
                        var team = item as Team;

                        foreach (var penalty in item.Penalties)
                        {
                            judge = Judges.FirstOrDefault(x => x.PlayerID == penalty.Judge);

                            data.Add(new ReportPenalties()
                            {
                                ID = item.ID,
                                Note = penalty.Description,
                                Penalty = EnumDictionary.PenaltyNames[penalty.TypeOfPenalty],
                                PlayerName = team.TeamName,
                                Round = penalty.Round,
                                Type = EnumDictionary.InfractionNames[penalty.Infraction],
                                Judge = judge == null ? "Not Specified" : judge.GetName(NameOrderOptions.LastName_First) + " (" + judge.PlayerID + ") - " + EnumDictionary.StaffTypeNames[judge.StaffType]
                            });
                        }
                    }
                }

                // Rows are grouped by player name and listed by round within each player.
                data = data.OrderBy(x => x.PlayerName).ThenBy(x => x.Round).ToList();

                var header = new List<ReportMaster>() { new ReportMaster() { TournamentName = TournamentName, TournamentDate = EventDate, TournamentID = EventID } };

                var document = ReportDocument.Parse(MyResources.ReportPenalties);
                printerSettings.Collate = true;
                document.Print(printerSettings, data, header);

                return true;
            }
            catch
            {
                PelneLinEngine.OnErrorPrompt.Invoke(MyResources.PRINT_FAIL_EXTENSION, MyResources.TITLE_ERROR);
                Logger.Write(LogType.Error, "Tournament", $"Penalties print failed!");
            }
            finally
            {
                GC.Collect();
            }

            return false;
        }

#endregion
    }
}
