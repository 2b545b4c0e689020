using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace CalleDor.Engine.Extensions
{
    public static class HttpContentExtensions
    {
        /// <summary>
        /// Reads the body as text and deserializes it with Newtonsoft.Json.
        /// </summary>
        public static async Task<T> ReadAsJsonAsync<T>(this HttpContent content)
        {
            var json = await content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
