/*
 * Row of a new-player registration report: fighter ID, display name, username and password.
 */
namespace CalleDor.Engine.Models
{
    public class ReportNewPlayerRegistration
    {
        public string FighterID { get; set; }
        public string Name { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
