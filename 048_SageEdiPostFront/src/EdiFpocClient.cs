/*
 * Reads the latest FPOC records for a SIREN from the FPOC web API. Both public overloads go
 * through one generic GET. It builds the URL from the manager's environment, lets the manager's
 * OAuthHelper set authorization headers for the FPOC flux and customer code, asks for JSON and
 * converts the body. Any failure is logged against the manager and gives a null result.
 */
using Sage.EdiPostFront.ComModels;
using Sage.EdiPostFront.Core;
using Sage.EdiPostFront.FpocModels;
using System;
using System.Net;
using System.Net.Http.Headers;
using System.Text;

namespace Sage.EdiPostFront
{
    public class EdiFpocClient : IEdiFpocClient
    {
        const string LAST_FOR_SIREN_PATH = "/LastsForSiren/";
        private EdiPostFrontManager Manager { get; set; }
        private Configs.Model.EnvironmentConfigs Config { get { return Manager.Environment; } }
        private string FpocApiUrl { get { return Config.UrlFpoc; } }

        public EdiFpocClient(EdiPostFrontManager manager)
        {
            Manager = manager;
        }

        /// <summary>
        /// Uses the manager's current CustomerCode. A one-argument call binds here, not to the
        /// overload with the optional parameter.
        /// </summary>
        public IFpoc[] GetLastsForSiren(string siren)
        {
            return GetLastsForSiren(siren, Manager.CustomerCode);
        }

        public IFpoc[] GetLastsForSiren(string siren, string customerCode = null)
        {
            var fpocs = Get<FpocModels.Fpoc[]>($"{LAST_FOR_SIREN_PATH}{siren}", customerCode);
            return fpocs;
        }

        private T Get<T>(string subUrl, string customerCode = null)
        {
            try
            {
                WebClient webClient = new WebClient { Encoding = Encoding.UTF8 };
                using (webClient)
                {
                    Manager.OAuthHelper.SetFrontApiAuthorizationHeaders(webClient, Sage.Edi.Declarations.Data.Common.TypeFlux.FPOC, customerCode);
                    webClient.Headers.Add(HttpRequestHeader.Accept, "application/json");

                    return webClient.DownloadString(new Uri(FpocApiUrl + subUrl)).ConvertWebServiceResult<T>();
                }
            }
            catch (Exception e)
            {
                Log.Error(e, Manager);
                // For the array result this is null, so callers must check for null rather than an
                // empty array.
                return default(T);
            }
        }
    }
}
