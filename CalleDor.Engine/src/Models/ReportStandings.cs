/*
 * Standings report row; Points is an int, unlike the string Points in EnrollmentInfo.
 */
namespace CalleDor.Engine.Models
{
    public class ReportStandings
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public int Rank { get; set; }
        public string Tiebreak { get; set; }
        public int Points { get; set; }
    }
}
