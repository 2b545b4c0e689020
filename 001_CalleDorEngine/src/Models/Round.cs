using CalleDor.Engine.Models.Enuns;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CalleDor.Engine.Models
{
    /// <summary>
    /// This class represents a Round in the tournament as part of the Tournament entity.
    /// Contains all the matches of the round.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(Player))]
    [XmlInclude(typeof(Team))]
    public class Round
    {
        /// <summary>
        /// The number of the round
        /// </summary>
        public int RoundNo { get; set; }

        /// <summary>
        /// The pairings of the round
        /// </summary>
        public List<Pairing> Pairings { get; set; }

        /// <summary>
        /// Tiebreak list of players
        /// </summary>
        public List<EnrollmentInfo> Tiebreak { get; set; }

        /// <summary>
        /// Indica se le notifiche sono state inviate al termine del round
        /// </summary>
        public bool NotificationSent { get; set; }

        /// <summary>
        /// Indica il tempo nel formato "mm:ss" che intercorre tra l'inizio del round e la fine.
        /// </summary>
        public string Duration { get; set; }
    }
}
