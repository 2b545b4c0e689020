using System;

namespace CalleDor.Engine.Models
{
    /// <summary>
    /// Body of the CheckOwTsUpdates answer: the newest version and what it brings.
    /// </summary>
    public class UpdateInformations
    {
        public string NewVersion { get; set; }
        public string Size { get; set; }
        public DateTime ReleaseDate { get; set; }
        public string Changelog { get; set; }
    }
}
