/*
 * Result slips header adding judge-signature and double-loss flags to ReportMaster.
 */
namespace CalleDor.Engine.Models
{
    public class ReportResultSlipsMaster : ReportMaster
    {
        public bool UseJudgeSignature { get; set; }
        public bool IncludeDoubleLoss { get; set; }
    }
}
