using System;
using System.Drawing;
using System.IO;
using Newtonsoft.Json;

namespace Synetix.Reporting.Extensions
{
    /// <summary>
    /// Writes an <see cref="Image"/> as a base64 string of its encoded bytes and reads it back.
    /// </summary>
    public sealed class ImageConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => typeof(Image).IsAssignableFrom(objectType);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(Convert.ToBase64String(((Image)value).ToByteArray()));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;
            return Image.FromStream(new MemoryStream(Convert.FromBase64String((string)reader.Value)));
        }
    }
}
