namespace CalleDor.Engine.Models.Enuns
{
    /// <summary>
    /// Result of a table. None means the result is still pending.
    /// </summary>
    public enum PairingResult
    {
        None,
        Player1Win,
        Player2Win,
        Draw,
        DoubleLoss
    }

    /// <summary>
    /// How the rounds are paired, in the order the tournament settings list them.
    /// </summary>
    public enum PairingMethod
    {
        SwissDraw,
        SingleElimination,
        DoubleSwissElimination,
        RoundRobin
    }

    /// <summary>
    /// Individual players or teams of two or three.
    /// </summary>
    public enum PlayerMethod
    {
        Individual,
        TwoPlayersTeam,
        ThreePlayersTeam
    }

    public enum TournamentType
    {
        Nationals,
        NationalsJunior,
        Worlds,
        Top100,
        SuperSeriesFinal,
        StoreEvent,
        SuperStoreEvent,
        CCL,
        SummerFighter,
        Fetival,
        SuperSeriesQualifier,
        RegionalQualifier,
        StoreQualifier,
        StoreQualifier_Final,
        TeamStoreQualifier,
        TeamStoreQualifier_Final,
        LaunchEvent,
        Generic
    }

    public enum StaffType
    {
        Organizer,
        HeadJudge,
        FloorJudge,
        Scorekeeper,
        EventStaff
    }

    public enum Penalty
    {
        None,
        Warning,
        GameLoss,
        DisqualificationWithPrize,
        DisqualificationWithoutPrize
    }

    public enum Infraction
    {
        None,
        IllegalDeck,
        ConveyIncorrectInformation,
        UnintentionalIllegalGameState,
        ForgetToResolveAutomaticAbilities,
        FailureToRevealCards,
        FailureToDiscardCards,
        LookAtExtraCards,
        DrawExtraCards,
        CardSequenceAltered,
        InfractionOverlook,
        UnsportsmanlikeConduct,
        Tardiness,
        FailureToPlayProperMatch,
        MarkedCards,
        ImproperShuffle,
        CardsStacking,
        HandlingCardsInAreasBesidesHand,
        ImproperBehaviour,
        ConsumptionOfFoodWhilePlaying,
        UseOfElectronicDevices,
        NoteTaking,
        ImproperResultsOnScoreSheet,
        DamagedScoreSheet,
        ScoreSheetLost,
        SlowPlay,
        ExcessiveHandShuffling,
        Cheating,
        MoveCardsImproperly,
        AskOutsideAssistance,
        GiveOutsideAssistance,
        Others
    }

    /// <summary>
    /// Game format of the event.
    /// </summary>
    public enum EventType
    {
        ClanFight,
        ExtremeFight,
        GRegulation,
        FlashFight,
        RelayFight,
        TagFight,
        DraftFight,
        PackFight
    }

    public enum PlayersReportOrder
    {
        ID,
        Name
    }

    public enum PairingsReportOrder
    {
        Players,
        Tables
    }

    /// <summary>
    /// How much the logger writes, from everything to errors only.
    /// </summary>
    public enum LogVerbosity
    {
        Full,
        Messages,
        Errors
    }

    public enum LogType
    {
        Init,
        Message,
        Warning,
        Error
    }

    public enum NameOrderOptions
    {
        FirstName_First,
        LastName_First
    }

    /// <summary>
    /// Why a player no longer plays. Active means still enrolled; Cut and Top are the playoff cuts.
    /// </summary>
    public enum DropReason
    {
        Active,
        Drop,
        DrawLock,
        PlayoffLoss,
        Cut,
        Top
    }
}
