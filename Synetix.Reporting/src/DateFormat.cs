namespace Synetix.Reporting
{
    /// <summary>
    /// The preset date formats of the date objects.
    /// </summary>
    public enum DateFormat
    {
        Default = 0,
        Custom = 1,
        DayDefault = 2,
        DayMonthDefault = 3,
        InverseDefault = 4,
        MonthDeafult = 5
    }
}
