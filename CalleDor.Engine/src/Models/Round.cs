using CalleDor.Engine.Models.Enuns;
using System;
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// True when no table of the round is still waiting for a result. Not saved in the file.
        /// </summary>
        [XmlIgnore]
        public bool Finished => Pairings != null && !Pairings.Any(x => x.Result == PairingResult.None);

        /// <summary>
        /// Number of tables paired by hand (locked). Not saved in the file.
        /// </summary>
        [XmlIgnore]
        public int LockedPairings => Pairings?.Count(x => x.Manual) ?? 0;
    }
}
