/*
 * One row of a penalties report. The player, note, type, penalty and judge are all text; only the
 * round is a number.
 */
using System;

namespace CalleDor.Engine.Models
{
    public class ReportPenalties
    {
        public string ID { get; set; }
        public string PlayerName { get; set; }
        public string Note { get; set; }
        public string Type { get; set; }
        public string Penalty { get; set; }
        public int Round { get; set; }
        public string Judge { get; set; }
    }
}
