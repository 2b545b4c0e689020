/*
 * Maps the engine's enums to display strings for the user interface, one static dictionary per
 * enum. Each public property fills its private backing dictionary the first time it is read, using
 * strings from MyResources, and then returns that same instance on every later read. The Count ==
 * 0 test is the only guard, so no separate initialization call or call order is needed. Callers
 * share and can modify the returned dictionaries.
 */
using CalleDor.Engine.Resources;
using System.Collections.Generic;

namespace CalleDor.Engine
{
    /// <summary>
    /// Contains dictionaries providing the translation of enums into strings for the User Interface
    /// </summary>
    public static class EnumDictionary
    {
        /// <summary>
        /// Backing stores start empty and are filled lazily by the matching property. Being
        /// readonly, the field can never point to another dictionary, so every caller receives the
        /// same instance.
        /// </summary>
        private static readonly Dictionary<EventType, string> _eventTypeNames = new Dictionary<EventType, string>();
        private static readonly Dictionary<PairingMethod, string> _pairingMethodNames = new Dictionary<PairingMethod, string>();
        /// <summary>
        /// Shares its key set with _pairingMethodNames. A new PairingMethod needs an entry in both,
        /// or looking it up in one of them by indexer throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<PairingMethod, string> _pairingMethodDescriptions = new Dictionary<PairingMethod, string>();
        private static readonly Dictionary<PlayerMethod, string> _playerMethodNames = new Dictionary<PlayerMethod, string>();
        private static readonly Dictionary<Penalty, string> _penaltyNames = new Dictionary<Penalty, string>();
        private static readonly Dictionary<PairingResult, string> _pairingResultNames = new Dictionary<PairingResult, string>();
        private static readonly Dictionary<Infraction, string> _infractionNames = new Dictionary<Infraction, string>();
        private static readonly Dictionary<StaffType, string> _staffTypeNames = new Dictionary<StaffType, string>();
        private static readonly Dictionary<TournamentType, string> _tournamentTypeNames = new Dictionary<TournamentType, string>();

        /// <summary>
        /// Resource strings are copied into the dictionary once, on first read. Any later change in
        /// what MyResources returns does not reach entries already stored.
        /// </summary>
        public static Dictionary<TournamentType, string> TournamentTypeNames
        {
            get
            {
                // An empty dictionary means "not filled yet". If a caller clears the returned
                // instance, the next read fills it again; nothing else triggers a refill.
                if (_tournamentTypeNames.Count == 0)
                {
                    // Each Add needs a distinct key, because Dictionary.Add throws
                    // ArgumentException on a duplicate. A TournamentType with no line here is
                    // simply absent: the indexer throws for it and TryGetValue returns false.
                    _tournamentTypeNames.Add(TournamentType.Nationals, MyResources.Tournament_National);
                    _tournamentTypeNames.Add(TournamentType.NationalsJunior, MyResources.Tournament_National_Junior);
                    _tournamentTypeNames.Add(TournamentType.Worlds, MyResources.Tournament_World);
                    _tournamentTypeNames.Add(TournamentType.Top100, MyResources.Tournament_Top100);
                    _tournamentTypeNames.Add(TournamentType.SuperSeriesFinal, MyResources.Tournament_SuperSeriesFinal);
                    _tournamentTypeNames.Add(TournamentType.StoreEvent, MyResources.Tournament_StoreEvent);
                    _tournamentTypeNames.Add(TournamentType.SuperStoreEvent, MyResources.Tournament_SuperStore);
                    _tournamentTypeNames.Add(TournamentType.CCL, MyResources.Tournament_CCL);
                    _tournamentTypeNames.Add(TournamentType.SummerFighter, MyResources.Tournament_SummerFighter);
                    _tournamentTypeNames.Add(TournamentType.Fetival, MyResources.Tournament_Festival);
                    _tournamentTypeNames.Add(TournamentType.SuperSeriesQualifier, MyResources.Tournament_SuperSeriesQualif);
                    _tournamentTypeNames.Add(TournamentType.RegionalQualifier, MyResources.Tournament_RegionalQualif);
                    _tournamentTypeNames.Add(TournamentType.StoreQualifier, MyResources.Tournament_StoreQualif);
                    _tournamentTypeNames.Add(TournamentType.StoreQualifier_Final, MyResources.Tournament_StoreQualifFinal);
                    _tournamentTypeNames.Add(TournamentType.TeamStoreQualifier, MyResources.Tournament_TeamStoreQualif);
                    _tournamentTypeNames.Add(TournamentType.TeamStoreQualifier_Final, MyResources.Tournament_TeamStoreQualifFinal);
                    _tournamentTypeNames.Add(TournamentType.LaunchEvent, MyResources.Tournament_Launch);
                    _tournamentTypeNames.Add(TournamentType.Generic, MyResources.Tournament_Generic);
                }
                // The live backing dictionary is returned, not a copy, so edits made by a caller
                // are seen by every other caller.
                return _tournamentTypeNames;
            }
        }
        /// <summary>
        /// Fills on the same first-read rule as the other properties. Its keys are EventType values
        /// and its values are the format labels from MyResources.
        /// </summary>
        public static Dictionary<EventType, string> EventTypeNames
        {
            get
            {
                if (_eventTypeNames.Count == 0)
                {
                    // Six of the eight EventType values take resource keys beginning with
                    // FormatConstructed; the last two lines use FormatDraft and FormatDraftPack.
                    _eventTypeNames.Add(EventType.ClanFight, MyResources.FormatConstructedClanFight);
                    _eventTypeNames.Add(EventType.ExtremeFight, MyResources.FormatConstructedExtremeFight);
                    _eventTypeNames.Add(EventType.GRegulation, MyResources.FormatConstructedGRegulationFight);
                    _eventTypeNames.Add(EventType.FlashFight, MyResources.FormatConstructedFlash);
                    _eventTypeNames.Add(EventType.RelayFight, MyResources.FormatConstructedTeamRelay);
                    _eventTypeNames.Add(EventType.TagFight, MyResources.FormatConstructedTeamTag);
                    _eventTypeNames.Add(EventType.DraftFight, MyResources.FormatDraft);
                    _eventTypeNames.Add(EventType.PackFight, MyResources.FormatDraftPack);
                }
                return _eventTypeNames;
            }
        }
        /// <summary>
        /// Gives the short label for each pairing method. PairingMethodDescriptions gives the
        /// longer text for the same keys.
        /// </summary>
        public static Dictionary<PairingMethod, string> PairingMethodNames
        {
            get
            {
                if (_pairingMethodNames.Count == 0)
                {
                    // Only SwissDraw and SingleElimination are added, so looking up any other
                    // PairingMethod value by indexer throws KeyNotFoundException.
                    _pairingMethodNames.Add(PairingMethod.SwissDraw, MyResources.SwissDraw);
                    _pairingMethodNames.Add(PairingMethod.SingleElimination, MyResources.SingleElimination);
                }
                return _pairingMethodNames;
            }
        }
        /// <summary>
        /// Holds the explanatory text for each pairing method, using the same lazy fill as
        /// PairingMethodNames.
        /// </summary>
        public static Dictionary<PairingMethod, string> PairingMethodDescriptions
        {
            get
            {
                if (_pairingMethodDescriptions.Count == 0)
                {
                    // The keys must match the two added in PairingMethodNames, so that a name
                    // lookup and a description lookup for the same method both succeed.
                    _pairingMethodDescriptions.Add(PairingMethod.SwissDraw, MyResources.PairingMethodSwiss);
                    _pairingMethodDescriptions.Add(PairingMethod.SingleElimination, MyResources.PairingMethodSingleElimination);
                }
                return _pairingMethodDescriptions;
            }
        }
        /// <summary>
        /// Gives the label for each PlayerMethod value. These describe play as an individual or in
        /// a team of two or three players.
        /// </summary>
        public static Dictionary<PlayerMethod, string> PlayerMethodNames
        {
            get
            {
                if (_playerMethodNames.Count == 0)
                {
                    _playerMethodNames.Add(PlayerMethod.Individual, MyResources.Individual);
                    _playerMethodNames.Add(PlayerMethod.TwoPlayersTeam, MyResources.TwoPlayersTeam);
                    _playerMethodNames.Add(PlayerMethod.ThreePlayersTeam, MyResources.ThreePlayersTeam);
                }
                return _playerMethodNames;
            }
        }
        /// <summary>
        /// Gives the label for each Penalty value. The absence of a penalty is stored as a real
        /// entry rather than left unmapped.
        /// </summary>
        public static Dictionary<Penalty, string> PenaltyNames
        {
            get
            {
                if (_penaltyNames.Count == 0)
                {
                    // Because Penalty.None has its own entry, a lookup for an unpenalized case
                    // returns a label instead of throwing.
                    _penaltyNames.Add(Penalty.None, MyResources.None);
                    _penaltyNames.Add(Penalty.Warning, MyResources.Warning);
                    _penaltyNames.Add(Penalty.GameLoss, MyResources.GameLoss);
                    _penaltyNames.Add(Penalty.DisqualificationWithPrize, MyResources.DisqualificationWithPrize);
                    _penaltyNames.Add(Penalty.DisqualificationWithoutPrize, MyResources.DisqualificationWithoutPrize);
                }
                return _penaltyNames;
            }
        }
        /// <summary>
        /// Gives the display text for a match outcome. Every value a pairing can hold that is added
        /// below, including the unset one, resolves to a string.
        /// </summary>
        public static Dictionary<PairingResult, string> PairingResultNames
        {
            get
            {
                if (_pairingResultNames.Count == 0)
                {
                    // PairingResult.None has an entry, so a pairing whose result is still unset
                    // can be shown without a special case.
                    _pairingResultNames.Add(PairingResult.None, MyResources.PairingResultNone);
                    _pairingResultNames.Add(PairingResult.Player1Win, MyResources.PairingResultP1Win);
                    _pairingResultNames.Add(PairingResult.Player2Win, MyResources.PairingResultP2Win);
                    _pairingResultNames.Add(PairingResult.Draw, MyResources.PairingResultDraw);
                    _pairingResultNames.Add(PairingResult.DoubleLoss, MyResources.PairingResultDoubleLoss);
                }
                return _pairingResultNames;
            }
        }
        /// <summary>
        /// The longest table. Each Infraction value is paired with a resource key made of the
        /// prefix Infraction followed by the enum member name.
        /// </summary>
        public static Dictionary<Infraction, string> InfractionNames
        {
            get
            {
                if (_infractionNames.Count == 0)
                {
                    // None gets its own label here, as it does in PenaltyNames and
                    // PairingResultNames.
                    _infractionNames.Add(Infraction.None, MyResources.InfractionNone);
                    _infractionNames.Add(Infraction.IllegalDeck, MyResources.InfractionIllegalDeck);
                    _infractionNames.Add(Infraction.ConveyIncorrectInformation, MyResources.InfractionConveyIncorrectInformation);
                    _infractionNames.Add(Infraction.UnintentionalIllegalGameState, MyResources.InfractionUnintentionalIllegalGameState);
                    _infractionNames.Add(Infraction.ForgetToResolveAutomaticAbilities, MyResources.InfractionForgetToResolveAutomaticAbilities);
                    _infractionNames.Add(Infraction.FailureToRevealCards, MyResources.InfractionFailureToRevealCards);
                    _infractionNames.Add(Infraction.FailureToDiscardCards, MyResources.InfractionFailureToDiscardCards);
                    _infractionNames.Add(Infraction.LookAtExtraCards, MyResources.InfractionLookAtExtraCards);
                    _infractionNames.Add(Infraction.DrawExtraCards, MyResources.InfractionDrawExtraCards);
                    _infractionNames.Add(Infraction.CardSequenceAltered, MyResources.InfractionCardSequenceAltered);

                    // This key follows the naming pattern too, which is why the resource name
                    // repeats the word: InfractionInfractionOverlook.
                    _infractionNames.Add(Infraction.InfractionOverlook, MyResources.InfractionInfractionOverlook);

                    _infractionNames.Add(Infraction.UnsportsmanlikeConduct, MyResources.InfractionUnsportsmanlikeConduct);
                    _infractionNames.Add(Infraction.Tardiness, MyResources.InfractionTardiness);
                    _infractionNames.Add(Infraction.FailureToPlayProperMatch, MyResources.InfractionFailureToPlayProperMatch);
                    _infractionNames.Add(Infraction.MarkedCards, MyResources.InfractionMarkedCards);
                    _infractionNames.Add(Infraction.ImproperShuffle, MyResources.InfractionImproperShuffle);
                    _infractionNames.Add(Infraction.CardsStacking, MyResources.InfractionCardsStacking);
                    _infractionNames.Add(Infraction.HandlingCardsInAreasBesidesHand, MyResources.InfractionHandlingCardsInAreasBesidesHand);
                    _infractionNames.Add(Infraction.ImproperBehaviour, MyResources.InfractionImproperBehaviour);
                    _infractionNames.Add(Infraction.ConsumptionOfFoodWhilePlaying, MyResources.InfractionConsumptionOfFoodWhilePlaying);
                    _infractionNames.Add(Infraction.UseOfElectronicDevices, MyResources.InfractionUseOfElectronicDevices);
                    _infractionNames.Add(Infraction.NoteTaking, MyResources.InfractionNoteTaking);
                    _infractionNames.Add(Infraction.ImproperResultsOnScoreSheet, MyResources.InfractionImproperResultsOnScoreSheet);
                    _infractionNames.Add(Infraction.DamagedScoreSheet, MyResources.InfractionDamagedScoreSheet);
                    _infractionNames.Add(Infraction.ScoreSheetLost, MyResources.InfractionScoreSheetLost);
                    _infractionNames.Add(Infraction.SlowPlay, MyResources.InfractionSlowPlay);
                    _infractionNames.Add(Infraction.ExcessiveHandShuffling, MyResources.InfractionExcessiveHandShuffling);
                    _infractionNames.Add(Infraction.Cheating, MyResources.InfractionCheating);
                    _infractionNames.Add(Infraction.MoveCardsImproperly, MyResources.InfractionMoveCardsImproperly);
                    _infractionNames.Add(Infraction.AskOutsideAssistance, MyResources.InfractionAskOutsideAssistance);
                    _infractionNames.Add(Infraction.GiveOutsideAssistance, MyResources.InfractionGiveOutsideAssistance);
                    // Others maps to its own label, giving a selectable entry for an infraction
                    // not listed above.
                    _infractionNames.Add(Infraction.Others, MyResources.InfractionOthers);
                }
                return _infractionNames;
            }
        }
        /// <summary>
        /// Gives the label for each StaffType role, filled on first read like every other property
        /// in this class.
        /// </summary>
        public static Dictionary<StaffType, string> StaffTypeNames
        {
            get
            {
                if (_staffTypeNames.Count == 0)
                {
                    // Five roles are added. Any StaffType value missing here is absent from the
                    // dictionary, so the indexer throws for it and TryGetValue returns false.
                    _staffTypeNames.Add(StaffType.Organizer, MyResources.Organizer);
                    _staffTypeNames.Add(StaffType.HeadJudge, MyResources.HeadJudge);
                    _staffTypeNames.Add(StaffType.FloorJudge, MyResources.FloorJudge);
                    _staffTypeNames.Add(StaffType.Scorekeeper, MyResources.Scorekeeper);
                    _staffTypeNames.Add(StaffType.EventStaff, MyResources.EventStaff);
                }
                // This is the same instance on every read, so a change made by one caller is
                // visible to all of them.
                return _staffTypeNames;
            }
        }
    }
}
