using System;

namespace CalleDor.Engine.Models
{
    /// <summary>
    /// One tournament the organizer has validated on the server, as listed by
    /// TalraVik.GetTournamentsHistory. Id is the ConsolidatedId the upload returned.
    /// </summary>
    public class TournamentHistory
    {
        public long Id { get; set; }
        public string EventID { get; set; }
        public string TournamentName { get; set; }
        public DateTime EventDate { get; set; }
        /// <summary>
        /// Number of enrolled entries (players or teams).
        /// </summary>
        public int Players { get; set; }
        public int Rounds { get; set; }
    }
}
