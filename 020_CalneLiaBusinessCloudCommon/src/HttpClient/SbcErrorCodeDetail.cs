using Newtonsoft.Json;

namespace CalneLia.BusinessCloud.Common.HttpClient
{
    /// <summary>
    /// One entry of the "details" array of a service error body.
    /// </summary>
    public class SbcErrorCodeDetail
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
