namespace CalleDor.Engine.Models
{
    /// <summary>
    /// One table of a WebApiPairingNotification. A team sends the IDs of its members.
    /// </summary>
    public class WebApiPairing
    {
        public int TableNumber { get; set; }
        public string[] Player1FighterID { get; set; }
        public string[] Player2FighterID { get; set; }
        public int Player1Points { get; set; }
        public int Player2Points { get; set; }
        public string Player1Name { get; set; }
        public string Player2Name { get; set; }
    }
}
