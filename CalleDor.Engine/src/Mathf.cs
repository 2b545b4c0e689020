using System;

namespace CalleDor.Engine
{
    /// <summary>
    /// Lives in CalleDor.Engine rather than .Extensions, so Tournament.cs, which also imports
    /// Synetix.Reporting and its own Mathf, finds this one first.
    /// </summary>
    public static class Mathf
    {
        /// <summary>
        /// Keeps value within [min, max]. A value that compares with nothing (NaN, as when a
        /// player has no opponents) gives min.
        /// </summary>
        public static T Clamp<T>(T value, T min, T max) where T : IComparable<T>
        {
            if (value.CompareTo(max) > 0)
                return max;
            if (value.CompareTo(min) >= 0)
                return value;
            return min;
        }
    }
}
