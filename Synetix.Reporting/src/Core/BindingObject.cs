namespace Synetix.Reporting.Core
{
    /// <summary>
    /// A binding restriction of a report: each data source passed to print or export must match
    /// one binding object.
    /// </summary>
    public abstract class BindingObject
    {
        /// <summary>Checks whether the data source matches the binding type.</summary>
        public abstract bool Validate(object dataSource);
    }
}
