using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Synetix.Reporting.Extensions;

namespace Synetix.Reporting.Core
{
    /// <summary>
    /// [JsonProperty] on the private setters lets Newtonsoft.Json fill these properties back in
    /// when a report is loaded.
    /// </summary>
    public struct EmbeddedFont
    {
        /// <summary>
        /// Font Name
        /// </summary>
        [JsonProperty]
        public string Name {get;private set;}

        /// <summary>
        /// Font Style
        /// </summary>
        [JsonProperty]
        public string Style {get;private set;}

        /// <summary>
        /// Content(Actual Font) in Raw Byte Array format
        /// </summary>
        [JsonProperty]
        public byte[] FontData {get;private set;}

        public EmbeddedFont(string fontPath)
        {
            var fontInfo = FontInformations.GetFontDetails(fontPath);

            this.Name = fontInfo.FontName;
            this.Style = fontInfo.FontSubFamily;
            // The whole file is loaded into memory, while name and style come from the same path.
            this.FontData = File.ReadAllBytes(fontPath);
        }

        public static bool operator ==(EmbeddedFont first, EmbeddedFont second)
        {
            // Contents are compared byte by byte, so fonts read from two different files with
            // identical bytes are equal; fonts without data are equal to each other only.
            return first.Name == second.Name && first.Style == second.Style && System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(first.FontData, second.FontData);
        }
        public static bool operator !=(EmbeddedFont first, EmbeddedFont second)
        {
            return !(first == second);
        }

        public override bool Equals(object obj)
        {
            EmbeddedFont em;
            // Objects of any other type give false instead of throwing.
            if(!(obj is EmbeddedFont))
            {
                return false;
            }else{
                em = (EmbeddedFont)obj;
            }

            if(this == em)
            {
                return true;
            }
            
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
