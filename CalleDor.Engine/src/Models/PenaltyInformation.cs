using CalleDor.Engine.Models.Enuns;
using System;

namespace CalleDor.Engine.Models
{
    /// <summary>
    /// This class represents a penalty applied to a player during a tournament.
    /// </summary>
    [Serializable]
    public class PenaltyInformation
    {
        /// <summary>
        /// The round at which the penalty is applied
        /// </summary>
        public int Round { get; set; }

        /// <summary>
        /// Type of penalty (Warning, Loss, Disqualification)
        /// </summary>
        public Penalty TypeOfPenalty { get; set; }

        /// <summary>
        /// Type of infraction (Game error, Unsporting conduct, Cheating)
        /// </summary>
        public Infraction Infraction { get; set; }

        /// <summary>
        /// Description of the penalty (Why the penalty has been applied)
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// A plain string rather than a Staff reference, so the judge is kept exactly as entered,
        /// with no link to a staff record.
        /// </summary>
        public string Judge { get; set; }
    }
}
