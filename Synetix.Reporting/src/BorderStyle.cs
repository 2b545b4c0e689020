namespace Synetix.Reporting
{
    /// <summary>
    /// The stroke style of a border, line, box or circle.
    /// </summary>
    public enum BorderStyle
    {
        None = 0,
        Solid = 1,
        Dash = 2,
        Dot = 3,
        Double = 4
    }
}
