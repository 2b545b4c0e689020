using System;

namespace Synetix.Reporting
{
    /// <summary>
    /// Float helpers for the report geometry.
    /// </summary>
    public static class Mathf
    {
        /// <summary>
        /// Converts a value in the given unit to inches. Pixels are divided by the dpi, so 794 px at
        /// 96 dpi is 8.27 in.
        /// </summary>
        public static float ToInches(this float value, ReportMeasureUnit unit, int dpi)
        {
            return value / dpi;
        }

        public static float Cos(float rad) => (float)Math.Cos(rad);

        public static float Sin(float rad) => (float)Math.Sin(rad);

        public static float Max(this float value, float other) => Math.Max(value, other);

        public static int Max(this int value, int other) => Math.Max(value, other);
    }
}
