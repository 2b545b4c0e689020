using System;
using System.IO;
using System.Text;
using Synetix.Reporting.Helpers;

namespace Synetix.Reporting.Core
{
    /// <summary>
    /// Reads the names of a TrueType or OpenType font file.
    /// </summary>
    public static class FontInformations
    {
        /// <summary>
        /// Reads the family (name ID 1) and subfamily (name ID 2) from the font's name table,
        /// preferring the Windows Unicode names. Returns null when the file is not a readable font.
        /// </summary>
        public static FontDetails GetFontDetails(string fontFilePath)
        {
            try
            {
                byte[] data = File.ReadAllBytes(fontFilePath);
                int U16(int at) => (data[at] << 8) | data[at + 1];
                int tables = U16(4), name = -1;
                for (int i = 0; i < tables; i++)
                    if (Encoding.ASCII.GetString(data, 12 + 16 * i, 4) == "name")
                        name = (U16(12 + 16 * i + 8) << 16) | U16(12 + 16 * i + 10);
                if (name < 0)
                    return null;

                var details = new FontDetails();
                int count = U16(name + 2), strings = name + U16(name + 4);
                for (int i = 0; i < count; i++)
                {
                    int record = name + 6 + 12 * i, platform = U16(record), nameId = U16(record + 6);
                    if ((platform != 3 && platform != 1) || (nameId != 1 && nameId != 2))
                        continue;
                    string value = platform == 3
                        ? Encoding.BigEndianUnicode.GetString(data, strings + U16(record + 10), U16(record + 8))
                        : Encoding.ASCII.GetString(data, strings + U16(record + 10), U16(record + 8));
                    // Windows names win over Mac names; the first of each kind is kept.
                    if (nameId == 1 && (details.FontName == null || platform == 3 && U16(record + 4) == 0x409))
                        details.FontName = value;
                    if (nameId == 2 && (details.FontSubFamily == null || platform == 3 && U16(record + 4) == 0x409))
                        details.FontSubFamily = value;
                }
                return details.FontName == null ? null : details;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
