namespace Synetix.Reporting.Helpers
{
    /// <summary>
    /// The family and subfamily names read from a font file.
    /// </summary>
    public sealed class FontDetails
    {
        /// <summary>The family name (name ID 1), e.g. "DejaVu Sans".</summary>
        public string FontName { get; set; }

        /// <summary>The subfamily name (name ID 2), e.g. "Bold".</summary>
        public string FontSubFamily { get; set; }
    }
}
