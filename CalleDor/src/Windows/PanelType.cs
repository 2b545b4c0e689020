namespace CalleDor.Windows
{
    /// <summary>
    /// The panels of the main window that ShowPanel switches between. Unknown means none of them
    /// is visible.
    /// </summary>
    public enum PanelType
    {
        Unknown,
        Dashboard,
        Players,
        Pairings,
        Standings,
        RankedFights
    }
}
