/*
 * Pairings report header extending ReportMaster with a message, round and order type.
 */
namespace CalleDor.Engine.Models
{
    public class ReportPairingsMaster : ReportMaster
    {
        public string Message { get; set; }
        public int Round { get; set; }
        public string RoundOrderType { get; set; }
    }
}
