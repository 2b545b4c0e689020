// Stands in for iText 7 (iText.Kernel.Font), which is not served here; registered font files are served to PdfSharpCore.
using System.Collections.Generic;
using System.IO;
using PdfSharpCore.Fonts;

namespace iText.Kernel.Font
{
    /// <summary>A font registered under an alias.</summary>
    public class PdfFont
    {
        internal readonly string Alias;

        internal PdfFont(string alias) { Alias = alias; }
    }

    /// <summary>Registers font files under aliases; PdfSharpCore reads them through this factory's font resolver.</summary>
    public static class PdfFontFactory
    {
        private static readonly Dictionary<string, string> files = new Dictionary<string, string>();

        static PdfFontFactory()
        {
            GlobalFontSettings.FontResolver = new Resolver();
        }

        public static bool IsRegistered(string fontName) => files.ContainsKey(fontName);

        public static void Register(string fontProgram, string alias) => files[alias] = fontProgram;

        /// <summary>The font is always embedded as Unicode (Identity-H).</summary>
        public static PdfFont CreateRegisteredFont(string fontName, string encoding = "Identity-H", bool embedded = true) =>
            files.ContainsKey(fontName) ? new PdfFont(fontName) : throw new IOException("Font not registered: " + fontName);

        private sealed class Resolver : IFontResolver
        {
            public string DefaultFontName => null;

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) =>
                files.ContainsKey(familyName) ? new FontResolverInfo(familyName) : null;

            public byte[] GetFont(string faceName) => File.ReadAllBytes(files[faceName]);
        }
    }
}
