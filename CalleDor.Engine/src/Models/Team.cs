/*
 * Team entry: the EnrollmentInfo ranking fields plus a team name and its member Player objects.
 */
using CalleDor.Engine.Models.Enuns;
using System;
using System.Collections.Generic;

namespace CalleDor.Engine.Models
{
    [Serializable]
    public class Team : EnrollmentInfo
    {
        public string TeamName { get; set; }

        public List<Player> TeamMembers { get; set; }
    }
}
