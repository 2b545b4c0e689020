namespace Synetix.Reporting
{
    /// <summary>
    /// How an image is sized: by its own pixels at the report Dpi, or stretched to the element.
    /// </summary>
    public enum ImageSize
    {
        Original = 0,
        Stretch = 1
    }
}
