/*
 * Player list report row with an ID, a name and a nullable Drop value.
 */
namespace CalleDor.Engine.Models
{
    public class ReportPlayers
    {
        public string ID { get; set; }        
        public string Name { get; set; }
        public int? Drop { get; set; }
    }
}
