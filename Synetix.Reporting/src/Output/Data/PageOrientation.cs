namespace Synetix.Reporting.Output.Data
{
    /// <summary>
    /// Which side of the page is the longer one.
    /// </summary>
    public enum PageOrientation
    {
        Portrait = 0,
        Landscape = 1
    }
}
