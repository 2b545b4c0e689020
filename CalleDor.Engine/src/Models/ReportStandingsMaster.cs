/*
 * Standings report header: ReportMaster plus the round number.
 */
namespace CalleDor.Engine.Models
{
    public class ReportStandingsMaster : ReportMaster
    {
        public int Round { get; set; }
    }
}
