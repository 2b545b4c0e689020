namespace CalleDor.Engine.Models
{
    /// <summary>
    /// Token answer of /api/signin; the names are the JSON names.
    /// </summary>
    public class WebApiLogin
    {
        public string access_token { get; set; }
        /// <summary>
        /// Lifetime of the access token in seconds.
        /// </summary>
        public int expires_in { get; set; }
        public string refresh_token { get; set; }
    }
}
