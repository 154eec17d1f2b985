using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace CalneLia.BusinessCloud.Common.HttpClient
{
    /// <summary>
    /// Reads the error body of the services: {"code": "status-domain-number", "message": ..., "details": [{"code", "message"}]}.
    /// </summary>
    public static class SbcErrorReader
    {
        /// <summary>
        /// Code of a 403 given while the caller's tenant is not yet known to the service.
        /// </summary>
        public const string MissingTenantCode = "403-6-1";

        /// <summary>
        /// The code and details of the body; a body that is empty or not such JSON gives a null code and no details.
        /// </summary>
        public static Tuple<string, SbcErrorCodeDetail[]> ReadError(string response)
        {
            try
            {
                var error = JObject.Parse(response);
                return Tuple.Create((string)error["code"], error["details"]?.ToObject<SbcErrorCodeDetail[]>() ?? new SbcErrorCodeDetail[0]);
            }
            catch (Exception)
            {
                return Tuple.Create((string)null, new SbcErrorCodeDetail[0]);
            }
        }

        public static async Task<string> ReadCodeAsync(HttpResponseMessage response)
        {
            return ReadError(await response.Content.ReadAsStringAsync().ConfigureAwait(false)).Item1;
        }

        /// <summary>
        /// The HTTP status that starts the code, e.g. "403-1-7" gives "Forbidden".
        /// </summary>
        public static string ReadCodeDescription(string code)
        {
            return int.TryParse(code.Split('-')[0], out int status) ? ((HttpStatusCode)status).ToString() : null;
        }
    }
}
