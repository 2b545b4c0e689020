/*
 * One row of a pairings report: round and table, then, for each side, an ID, display name, points
 * and team members.
 */
namespace CalleDor.Engine.Models
{
    public class ReportPairings
    {
        public int Round { get; set; }
        public int Table { get; set; }

        public string ID1 { get; set; }
        public string P1 { get; set; }
        public int Points1 { get; set; }
        /// <summary>
        /// This is a plain string, so a team's member list must be turned into text before it goes
        /// into a row.
        /// </summary>
        public string Team1Members { get; set; }


        public string ID2 { get; set; }
        public string P2 { get; set; }
        public int Points2 { get; set; }
        public string Team2Members { get; set; }
    }
}
