/*
 * Request naming the two players of a ranked fight to create.
 */
namespace CalleDor.Engine.Models
{
    public class CreateRankedFight
    {
        public string Player1 { get; set; }
        public string Player2 { get; set; }
    }
}
