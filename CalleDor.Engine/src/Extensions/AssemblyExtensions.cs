using System.Reflection;

namespace CalleDor.Engine.Extensions
{
    /// <summary>
    /// Readers of the assembly attributes shown in the About box. A missing attribute gives "".
    /// </summary>
    public static class AssemblyExtensions
    {
        public static string AssemblyTitle(this Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? "";
        }

        public static string AssemblyProduct(this Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? "";
        }

        /// <summary>
        /// The same text TalraVik.CheckUpdates sends as current_version, so the two compare equal.
        /// </summary>
        public static string AssemblyVersion(this Assembly assembly)
        {
            return assembly.GetName().Version.ToString();
        }

        public static string AssemblyCopyright(this Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? "";
        }
    }
}
