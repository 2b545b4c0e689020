using System;

namespace Synetix.Reporting
{
    /// <summary>
    /// The unit of the sizes and positions in a report, converted to inches with the report Dpi.
    /// </summary>
    public enum ReportMeasureUnit
    {
        Pixels = 0,
        [Obsolete("Use Pixels.")]
        Pixel = Pixels
    }
}
