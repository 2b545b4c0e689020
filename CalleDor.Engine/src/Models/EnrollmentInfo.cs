using CalleDor.Engine.Models.Enuns;
using System;
using System.Collections.Generic;

namespace CalleDor.Engine.Models
{
    /// <summary>
    /// Base of Player and Team, so standing, drop, penalty and seat fields mean the same for single
    /// and team entries.
    /// </summary>
    [Serializable]
    public class EnrollmentInfo
    {
        /// <summary>
        /// XmlSerializer never writes constants. A win scores 3 while draws and losses score 0, so
        /// three wins give 9 points.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public const int WIN_POINTS = 3;

        [System.Xml.Serialization.XmlIgnore]
        public const int DRAW_POINT = 0;

        [System.Xml.Serialization.XmlIgnore]
        public const int LOSS_POINTS = 0;


        /// <summary>
        /// Matricola del giocatore.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Posizione nella classifica del torneo.
        /// </summary>
        public int Rank { get; set; }

        /// <summary>
        /// Punteggio del giocatore nella classifica.
        /// </summary>
        public string Points { get; set; }

        /// <summary>
        /// Quante partite vinte.
        /// </summary>
        public int Win { get; set; }

        /// <summary>
        /// Indica in quale turno è stato droppato.
        /// </summary>
        public int? DropAtRound { get; set; }

        /// <summary>
        /// Motivo del drop.
        /// </summary>
        public DropReason DropReason { get; set; }

        /// <summary>
        /// Lista delle penalità presenti in classifica.
        /// </summary>
        public List<PenaltyInformation> Penalties { get; set; }

        /// <summary>
        /// Indica se il giocatore ha alcun match o è un bye.
        /// </summary>
        public bool Bye { get; set; }

        /// <summary>
        /// Occupied seat for the next round
        /// </summary>
        public int? AssignedSeat { get; set; }
    }
}
