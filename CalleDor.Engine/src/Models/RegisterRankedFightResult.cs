/*
 * Request pairing a ranked fight's identifier with the result to record.
 */
using CalleDor.Engine.Models.Enuns;

namespace CalleDor.Engine.Models
{
    public class RegisterRankedFightResult
    {
        public string FightId { get; set; }
        public PairingResult Result { get; set; }
    }
}
