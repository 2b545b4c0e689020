/*
 * Converts objects to and from XElement through XmlSerializer, turning any failure into a null or
 * default result in place of an exception.
 */
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Synetix.Reporting.Extensions
{
    internal static class XmlExtensions
    {
        public static XElement ToXElement<T>(this T obj)
        {
            try
            {
                using (var memoryStream = new MemoryStream())
                {
                    using (TextWriter streamWriter = new StreamWriter(memoryStream))
                    {
                        var xmlSerializer = new XmlSerializer(typeof(T));
                        xmlSerializer.Serialize(streamWriter, obj);
                        // The serialized bytes are decoded as UTF-8 and parsed back into an
                        // XElement.
                        return XElement.Parse(((System.Text.Encoding.UTF8.GetString(memoryStream.ToArray()))));
                    }
                }
            }
            catch (System.Exception)
            {
                // Any serializer or parse error gives null, so a caller cannot tell failure from a
                // null value.
                return null;
            }
        }

        public static T FromXElement<T>(this XElement xElement)
        {
            try
            {
                var xmlSerializer = new XmlSerializer(typeof(T));
                return (T)xmlSerializer.Deserialize(xElement.CreateReader());
            }
            catch (System.Exception)
            {
                return default(T);
            } 
        }
    }
}
