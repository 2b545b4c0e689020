using System.Text;

namespace Synetix.Reporting.Extensions
{
    internal static class SecurityExtensions
    {
        /// <summary>
        /// Calculates a checksum based on the Barcode data input value.
        /// I.e. Modulo 256 Checksum value
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        internal static string CalculateChecksum(string data)
        {
            // Encoding.ASCII turns every non-ASCII character into '?', so such characters all add
            // the same byte value.
            var asciiBytes = Encoding.ASCII.GetBytes(data);
            var res = 0;
            foreach (var b in asciiBytes)
            {
                res += b;
            }
            res &= 0xFF;
            return res.ToString("X");
        }
    }
}
