/*
 * Holds one ranked fight between two GlobalPlayer objects, with its identifier, timestamp and
 * PairingResult outcome.
 */
using CalleDor.Engine.Models.Enuns;
using System;

namespace CalleDor.Engine.Models
{
    public class RankedPlay
    {
        public string Id { get; set; }
        public DateTime DataSfida { get; set; }
        public GlobalPlayer Player1 { get; set; }
        public GlobalPlayer Player2 { get; set; }
        public PairingResult Result { get; set; }
    }
}
