using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace CalleDor.Engine.Extensions
{
    public static class XmlExtensions
    {
        /// <summary>
        /// Serializes the object with XmlSerializer for the static type T. The writer is flushed
        /// before the buffer is read, so the element holds the whole document.
        /// </summary>
        public static XElement ToXElement<T>(this T obj)
        {
            using (var memoryStream = new MemoryStream())
            {
                using (var streamWriter = new StreamWriter(memoryStream))
                {
                    new XmlSerializer(typeof(T)).Serialize(streamWriter, obj);
                    streamWriter.Flush();
                    memoryStream.Position = 0;
                    return XElement.Load(memoryStream);
                }
            }
        }

        /// <summary>
        /// Reads the whole text of an XML document back into a T. A malformed document throws.
        /// </summary>
        public static T FromXElement<T>(this string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
