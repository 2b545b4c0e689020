/*
 * Header data shared by report masters: tournament name, date and identifier.
 */
using System;

namespace CalleDor.Engine.Models
{
    public class ReportMaster
    {
        public string TournamentName { get; set; }

        public DateTime TournamentDate { get; set; }

        public string TournamentID { get; set; }
    }
}
