/*
 * A GlobalPlayer extended with a StaffType, reusing its identity fields and GetName fallback.
 */
using CalleDor.Engine.Models.Enuns;
using System;

namespace CalleDor.Engine.Models
{
    [Serializable]
    public class Staff : GlobalPlayer
    {
        public StaffType StaffType { get; set; }
    }
}
