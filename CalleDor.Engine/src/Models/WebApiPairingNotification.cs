namespace CalleDor.Engine.Models
{
    /// <summary>
    /// Pairings of one round sent to the players' app; the names are the JSON names.
    /// </summary>
    public class WebApiPairingNotification
    {
        public string TournamentName { get; set; }
        public PlayerMethod TournamentMethod { get; set; }
        public int RoundNumber { get; set; }
        public WebApiPairing[] Pairings { get; set; }
    }
}
