using System;

namespace CalleDor.Engine.Models
{
    /// <summary>
    /// This class represents a Global player in the system. He doesen't have a streight relation with the Tournament, because a Global Player can be present in more tournaments
    /// </summary>
    [Serializable]
    public class GlobalPlayer
    {
        /// <summary>
        /// The code (ID) of the player
        /// </summary>
        public string PlayerID { get; set; }


        /// <summary>
        /// The name of the player
        /// </summary>        
        public string PlayerName
        {
            // Never returns null, so callers can test and format the name directly.
            get => _playerName ?? "";
            set => _playerName = value;
        }

        /// <summary>
        /// [NonSerialized] only affects binary serialization, and after a binary round trip the
        /// name reads as "". XmlSerializer goes through the public property and still writes it.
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
        /// The username of the player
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
            // A blank first or last name skips formatting. Username is used instead, then
            // PlayerID, which may itself be null.
            if (string.IsNullOrWhiteSpace(PlayerName) || string.IsNullOrWhiteSpace(PlayerLastName))
            {
                if (!string.IsNullOrWhiteSpace(this.PlayerUsername))
                {
                    return this.PlayerUsername;
                }
                else
                {
                    return this.PlayerID;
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
