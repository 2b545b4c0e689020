namespace Synetix.Reporting
{
    /// <summary>
    /// The preset time formats of the time objects.
    /// </summary>
    public enum TimeFormat
    {
        Default24 = 0,
        Default12 = 1,
        Custom = 2
    }
}
