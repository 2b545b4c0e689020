using System;

namespace CalleDor.Engine.Models
{
    /// <summary>
    /// This class represents a Player in the system.
    /// Contains all the player values (ID, Username, Score, ecc...)
    /// </summary>
    [Serializable]
    public class Player : EnrollmentInfo
    {
        /// <summary>
        /// The name of the player
        /// </summary>        
        public string PlayerName
        {
            // Never returns null, so GetName can test it directly.
            get => _playerName ?? "";
            set => _playerName = value;
        }

        /// <summary>
        /// [NonSerialized] only affects binary serialization, and the name then reads as "".
        /// XmlSerializer still writes it through the property.
        /// </summary>
        [NonSerialized()]
        private string _playerName;

        /// <summary>
        /// The Last Name of the player
        /// </summary>
        public string PlayerLastName
        {
            get => _playerLastName ?? "";
            set => _playerLastName = value;
        }

        [NonSerialized()]
        private string _playerLastName;

        /// <summary>
        /// The position in cui il giocatore fa parte della squadra.
        /// </summary>
        public int TeamPosition { get; set; }

        /// <summary>
        /// The internal username of the player
        /// </summary>
        public string PlayerUsername { get; set; }

        /// <summary>
        /// This method returns the name of the player in the specified format.
        /// If the format contains the Last name it becomes "Last Name, First Name"
        /// else it becomes "First Name Last Name"
        /// </summary>
        /// <param name="option">The option</param>
        /// <returns></returns>
        public string GetName(NameOrderOptions option = NameOrderOptions.FirstName_First)
        {
            // A blank first or last name skips formatting. Username is used instead, then the ID
            // inherited from EnrollmentInfo.
            if (string.IsNullOrWhiteSpace(PlayerName) || string.IsNullOrWhiteSpace(PlayerLastName))
            {
                if(!string.IsNullOrWhiteSpace(this.PlayerUsername))
                {
                    return this.PlayerUsername;
                }
                else
                {
                    return this.ID;
                }
            }
            switch (option)
            {
                case NameOrderOptions.FirstName_First:
                    return $"{this.PlayerName} {this.PlayerLastName}";
                case NameOrderOptions.LastName_First:
                    // Example: name Mario and last name Rossi give "Rossi, Mario".
                    return $"{this.PlayerLastName}, {this.PlayerName}";
            }
            // Any other option value falls back to first-name-first.
            return $"{this.PlayerName} {this.PlayerLastName}";
        }
    }
}
