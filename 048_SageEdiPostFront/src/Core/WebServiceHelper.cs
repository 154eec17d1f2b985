using Newtonsoft.Json;

namespace Sage.EdiPostFront.Core
{
    public static class WebServiceHelper
    {
        /// <summary>
        /// Reads the JSON answer of an EDI web service as T (a JSON string for T = string).
        /// </summary>
        public static T ConvertWebServiceResult<T>(this string result)
        {
            return JsonConvert.DeserializeObject<T>(result);
        }
    }
}
