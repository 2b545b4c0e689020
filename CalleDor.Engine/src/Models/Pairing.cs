using CalleDor.Engine.Models.Enuns;
using System;
using System.Xml.Serialization;

namespace CalleDor.Engine.Models
{
    [Serializable]
    public class Pairing
    {
        /// <summary>
        /// Player 1 ID
        /// </summary>
        public string P1 { get; set; }

        /// <summary>
        /// Player 2 ID
        /// </summary>
        public string P2 { get; set; }

        /// <summary>
        /// Result
        /// </summary>
        public PairingResult Result { get; set; }

        /// <summary>
        /// The number of the table where this parring needs to take place
        /// </summary>
        public int TableNumber { get; set; }

        /// <summary>
        /// The XML element is "PairingM". Renaming the property keeps saved files readable, but
        /// changing this name does not.
        /// </summary>
        [XmlElement(ElementName = "PairingM")]
        public bool Manual { get; set; }

    }
}
