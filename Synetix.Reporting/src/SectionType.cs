namespace Synetix.Reporting
{
    /// <summary>
    /// Where a section sits on each page: stacked at the top, filling the space between with one
    /// row per data source item, or stacked at the bottom.
    /// </summary>
    public enum SectionType
    {
        FixedTop = 0,
        FillHeight = 1,
        FixedBottom = 2
    }
}
