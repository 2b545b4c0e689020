/*
 * Carries the first name, last name and username used to create an online player.
 */
namespace CalleDor.Engine.Models
{
    public class OnlinePlayerCreationInformations
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Username { get; set; }
    }
}
