using System;

namespace CalleDor.Engine.Extensions
{
    /// <summary>
    /// Random strings and numbers for event IDs, local player IDs and the random number tool.
    /// </summary>
    public static class Rng
    {
        private static readonly Random _random = new Random();

        private const string ALPHANUMERIC = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

        public static string GetRandomAlphanumericString(int length)
        {
            var chars = new char[length];
            lock (_random)
                for (int i = 0; i < length; i++)
                    chars[i] = ALPHANUMERIC[_random.Next(ALPHANUMERIC.Length)];
            return new string(chars);
        }

        /// <summary>
        /// Gives length digits split in two halves by '-', e.g. "12345-67890". The '-' marks a
        /// local player: IDs without it are online IDs and are replaced by the server's list.
        /// </summary>
        public static string GetRandomNumericString(int length)
        {
            var chars = new char[length];
            lock (_random)
                for (int i = 0; i < length; i++)
                    chars[i] = (char)('0' + _random.Next(10));
            var digits = new string(chars);
            return digits.Substring(0, length / 2) + "-" + digits.Substring(length / 2);
        }

        /// <summary>
        /// A number from min to max, both included. Works on long, so int.MinValue to
        /// int.MaxValue does not overflow.
        /// </summary>
        public static int GetRandomInt(int min, int max)
        {
            lock (_random)
                return (int)(min + (long)Math.Floor(_random.NextDouble() * ((long)max - min + 1)));
        }
    }
}
