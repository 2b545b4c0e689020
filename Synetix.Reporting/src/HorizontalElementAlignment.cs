namespace Synetix.Reporting
{
    /// <summary>
    /// The horizontal alignment of a text inside its element.
    /// </summary>
    public enum HorizontalElementAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2
    }
}
