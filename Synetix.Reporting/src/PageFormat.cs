namespace Synetix.Reporting
{
    /// <summary>
    /// The text of a page count object: "Page X of Y", "Page X" or "X/Y".
    /// </summary>
    public enum PageFormat
    {
        PageXofY = 0,
        PageX = 1,
        PageXOverY = 2
    }
}
