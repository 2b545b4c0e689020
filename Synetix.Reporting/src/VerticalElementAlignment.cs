namespace Synetix.Reporting
{
    /// <summary>
    /// The vertical alignment of a text inside its element.
    /// </summary>
    public enum VerticalElementAlignment
    {
        Up = 0,
        Middle = 1,
        Down = 2
    }
}
