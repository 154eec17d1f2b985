using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CalneLia.Core.Log;
using CalneLia.Core.Net.Http;
using CalneLia.Core.Services;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.DataLayer.Impl
{
    /// <summary>
    /// Edi checks against the local HTTP server; unlike the base class these methods report failure
    /// as false instead of throwing.
    /// </summary>
    public class EdiLocalService : CoalaHttpService, IEdiLocalService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EdiLocalService"/> class.
        /// </summary>
        public EdiLocalService()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EdiLocalService"/> class.
        /// </summary>
        /// <param name="logger">Logger object to debug command to server.</param>
        public EdiLocalService(ILogger logger) : base(logger)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EdiLocalService"/> class.
        /// </summary>
        /// <param name="httpClient">IHttpClient to use to communicate to the server.</param>
        /// <param name="serviceUrl">Service url to use to communicate with server.</param>
        public EdiLocalService(IHttpClient httpClient, string serviceUrl) : base(httpClient, serviceUrl)
        {

        }

        public bool GetCheckServiceEDI()
        {
        //    {{Local_URL}}/sdata/edi/checkserviceedi
            // Check the server
            
            string uri = $"{ServerUrl}/sdata/edi/checkserviceedi";
            // Any non-OK status, including a transport failure, gives false; the body is ignored.
            HttpResult ret = HttpClient.GetData(uri);
            var retour = ret.Status == HttpResultStatus.OK;
            return retour;
        }

        public bool ModifyCoolIdForServiceHttp()
        {
            string uri = $"{ServerUrl}/sdata/server/modifycoolidforservicehttp";
            // A GET on this endpoint is what triggers the change; only the status is checked.
            HttpResult ret = HttpClient.GetData(uri);
            var retour = ret.Status == HttpResultStatus.OK;
            return retour;
        }
    }


}
