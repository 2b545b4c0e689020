using System;

namespace CalleDor.Engine.Models
{
    public class TournamentResultRegisteredEventArgs : EventArgs
    {
        /// <summary>
        /// True when the rounds were rebuilt (a late enrollment), so the result view reloads.
        /// </summary>
        public bool Reset { get; set; }
    }
}
