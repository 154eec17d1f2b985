/*
 * Sends DSN control requests over HTTP and records each stage's outcome in a caller-supplied
 * DsnControlInfo instead of throwing. The calls must run in order. AuthorizationToken is set
 * first. GetAuthorization then returns a DsnAuthorization whose DeclarationPath is the blob that
 * UploadData writes and PostDsn announces, and PostDsn returns the IdEnvoi that GetResult polls.
 * Every HTTP call goes through CreateRequest, which turns network and HTTP errors into a
 * DsnControlResponse with a status and message, and SetState copies that into the state. Endpoints
 * and timeout come from the constructors, and app settings can override them.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Sage.Edi.Declarations.Data.DsnControls;
using AlteTra.Service.ControlDsn.Data;
using AlteTra.Service.ControlDsn.Interface;

using Newtonsoft.Json;
using Microsoft.WindowsAzure.Storage.Blob;


namespace AlteTra.Service.ControlDsn
{
    public class DsnControlRequester : IRequester
    {
        private const string PostMethod = "POST";
        private const string GetMethod = "GET";
        private const string ApplicationJson = "application/json";

        private readonly bool _isProduction;
        private readonly string _dsnControlUrl;
        private readonly string _dsnControlAuthUrl;
        /// <summary>
        /// Stays empty unless the two-argument constructor sets it; only the names Development and
        /// QA change the URLs there.
        /// </summary>
        private readonly string _testEnvironment = string.Empty;


        /// <summary>
        /// Runs the one-argument constructor first, so the configured timeout and URL overrides are
        /// already applied. For a non-production client named Development or QA, both URLs are then
        /// reset to the stage endpoints, replacing any configured override. Other names keep what
        /// the chained constructor chose, and IsProduction is not changed here.
        /// </summary>
        public DsnControlRequester(bool isProduction, string testEnvironment) : this(isProduction)
        {
            _testEnvironment = testEnvironment;
            if (isProduction == false)
            {
                _dsnControlAuthUrl = (_testEnvironment == "Development" || _testEnvironment == "QA" ? "https://stage-dsnapi.payroll-checks.example/api/DsnControlAuthorizations" : _dsnControlAuthUrl);
                _dsnControlUrl = (_testEnvironment == "Development" || _testEnvironment == "QA" ? "https://stage-dsnapi.payroll-checks.example/api/DsnControl" : _dsnControlUrl);
            }
        }

        /// <summary>
        /// Defaults to a 40000 ms (40 s) timeout and picks the production or stage endpoints from
        /// isProduction. A DsnControlTimeOutRequest setting replaces the timeout and must parse as
        /// an integer, or the constructor throws. Setting either configured URL also forces
        /// IsProduction to false, so the service client then picks the test certificate settings.
        /// </summary>
        public DsnControlRequester(bool isProduction)
        {
            _isProduction = isProduction;
            RequestTimeOut = 40000;
            _dsnControlAuthUrl = isProduction? "https://dsnapi.payroll-checks.example/api/DsnControlAuthorizations": "https://stage-dsnapi.payroll-checks.example/api/DsnControlAuthorizations";
            _dsnControlUrl = isProduction ? "https://dsnapi.payroll-checks.example/api/DsnControl": "https://stage-dsnapi.payroll-checks.example/api/DsnControl";

            if (ClientConfiguration.TimeOutRequest != null)
            {
                try
                {
                    RequestTimeOut = System.Convert.ToInt32(ClientConfiguration.TimeOutRequest);
                }
                catch (System.Exception)
                {
                    throw;
                }
            }

            if (ClientConfiguration.DsnControlAuthUrl != null)
            {
                _dsnControlAuthUrl = ClientConfiguration.DsnControlAuthUrl;
                _isProduction = false;
            }

            if (ClientConfiguration.DsnControlUrl != null)
            {
                _dsnControlUrl = ClientConfiguration.DsnControlUrl;
                _isProduction = false;
            }
        }

        /// <summary>
        /// Reflects the constructor flag after any configured URL override, not the raw argument.
        /// </summary>
        public bool IsProduction
        {
            get { return _isProduction; }
        }

        /// <summary>
        /// Milliseconds, applied as HttpWebRequest.Timeout on every call.
        /// </summary>
        public int RequestTimeOut { get; set; }

        /// <summary>
        /// Added as the Authorization header on every call, GETs included, so it must be set before
        /// the first request; the service client does this in SetAuthentication.
        /// </summary>
        public string AuthorizationToken { get; set; }

        /// <summary>
        /// Call to Webservice DSN Control Server - Method GET
        /// </summary>
        /// <returns>Return type of the call contains informations on the access to the blob's storage</returns>
        public DsnAuthorization GetAuthorization(DsnControlInfo state)
        {
            try
            {
                var responseDsnService = Get(_dsnControlAuthUrl);

                SetState(state, ServiceDsnControl.Authorization, responseDsnService);

                // Only an OK status is parsed; any other status returns null, with the status and
                // server error text already copied into state by SetState.
                if (responseDsnService.HttpStatusCode == HttpStatusCode.OK)
                {
                    return JsonConvert.DeserializeObject<DsnAuthorization>(responseDsnService.Result);
                }
            }
            catch (Exception ex)
            {
                // Catches parse failures; Level was already set to Authorization by SetState, so
                // only the message changes.
                state.LastErrorMessage = ex.Message;
            }

            return null;
        }

        /// <summary>
        /// Call to Webservice DSN Control Server - Method POST
        /// </summary>
        /// <param name="authorization">Structure containing Blob path and the access</param>
        /// <param name="state">Object carrying the return status of the Post to be updated</param> 
        /// <param name="version">Brick version string</param> 
        /// <returns>Return type of the call contains an IdEnvoi and an Estimated Time before the response will be ready</returns>
        public DsnPostResult PostDsn(DsnAuthorization authorization, DsnControlInfo state, string version)
        {
            DsnPostResult postResult = null;
            try
            {
                // A null authorization throws here and ends up only as LastErrorMessage, with
                // Level unchanged. Id 0 and an empty IdEnvoi go out, and the returned
                // DsnPostResult carries the IdEnvoi that GetResult uses.
                var dsnControlSend = new DsnControl
                {
                    DateReception = System.DateTime.Now,
                    UrlBlob = authorization.DeclarationPath,
                    Version = version,
                    Id = 0,
                    IdEnvoi = string.Empty
                };

                // The JSON is encoded as UTF-8 bytes so CreateRequest can set ContentLength to the
                // byte count rather than the character count.
                var responseDsnService = Post(_dsnControlUrl, Encoding.UTF8.GetBytes((JsonConvert.SerializeObject(dsnControlSend))));

                SetState(state, ServiceDsnControl.Post, responseDsnService);

                // The body is parsed whatever the status code; a parse exception is caught below,
                // its message replaces the one SetState copied, and postResult stays null.
                postResult = JsonConvert.DeserializeObject<DsnPostResult>(responseDsnService.Result);
            }
            catch (Exception ex)
            {
                state.LastErrorMessage = ex.Message;
            }

            return postResult;
        }

        public byte[] GetResult(DsnPostResult resultPost, DsnControlInfo state)
        {
            byte[] result = null;

            try
            {
                // The send is addressed by appending IdEnvoi to the post URL as a path segment.
                var responseDsnService = Get(_dsnControlUrl + "/" + resultPost.IdEnvoi);

                SetState(state, ServiceDsnControl.Result, responseDsnService);

                if (responseDsnService.HttpStatusCode == HttpStatusCode.OK)
                {
                    // The body is a JSON string literal, so its first and last characters, the
                    // quotes, are dropped before Base64 decoding; a 10-character body yields the 8
                    // characters between them. A body shorter than two characters or invalid
                    // Base64 throws and is handled below.
                    result = System.Convert.FromBase64String(responseDsnService.Result.Substring(1, responseDsnService.Result.Length - 2));
                }
            }
            catch (Exception ex)
            {
                // Level is set again because the exception can come before SetState ran, for
                // example when resultPost is null.
                state.Level = ServiceDsnControl.Result;
                state.LastErrorMessage = ex.Message;
            }

            return result;
        }

        public bool UploadData(DsnAuthorization autho, byte[] data, DsnControlInfo state)
        {
            // Level is set to Blob before trying, so a failure is reported at this stage; on
            // success LastCodeStatus and LastErrorMessage keep their earlier values.
            state.Level = ServiceDsnControl.Blob;

            bool isSuccess = true;

            try
            {
                var blob = new CloudBlockBlob(new Uri(autho.DeclarationPath));
                if (blob != null)
                {
                    blob.UploadFromByteArray(data, 0, data.Length);
                }
            }
            catch (Exception ex)
            {
                // Unused marks a failure that produced no HTTP status, the same marker
                // ManageAllException uses.
                state.LastCodeStatus = HttpStatusCode.Unused;
                state.LastErrorMessage = ex.Message;
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// Overwrites both fields with the latest call, so a successful call clears an earlier
        /// error message, because ErrorMessage is null on success. A null response changes only
        /// Level.
        /// </summary>
        private void SetState(DsnControlInfo result,  ServiceDsnControl service, DsnControlResponse dsnControlResponse)
        {
            result.Level = service;
            if (dsnControlResponse != null)
            {
                result.LastCodeStatus = dsnControlResponse.HttpStatusCode;
                result.LastErrorMessage = dsnControlResponse.ErrorMessage;
            }
        }

        private DsnControlResponse Get(string url)
        {
            return CreateRequest(url, GetMethod, null);
        }

        private DsnControlResponse Post(string url, byte[] message)
        {
            return CreateRequest(url, PostMethod, message);
        }

        /// <summary>
        /// No exception escapes. A WebException, including the one GetResponse throws for non-2xx
        /// replies, goes to ManageWebException, and anything else goes to ManageAllException, so
        /// callers check HttpStatusCode instead of catching.
        /// </summary>
        private DsnControlResponse CreateRequest(string url, string method, byte[] message)
        {
            var responseDsnService = new DsnControlResponse();

            try
            {
                var webreq = (HttpWebRequest)HttpWebRequest.Create(url);
                if (webreq.Proxy != null)
                {
                    // Authenticating proxies receive the process's default credentials.
                    webreq.Proxy.Credentials = CredentialCache.DefaultCredentials;
                }
                webreq.Method = method;
                webreq.ContentType = ApplicationJson;
                webreq.Accept = ApplicationJson;
                webreq.Timeout = RequestTimeOut;
                webreq.Headers.Add(HttpRequestHeader.Authorization, AuthorizationToken);

                // Only a POST with a body writes one, and ContentLength must be set before
                // GetRequestStream opens the stream.
                if (message != null && method == PostMethod)
                {
                    webreq.ContentLength = message.Length;
                    using (var sw = webreq.GetRequestStream())
                    {
                        sw.Write(message, 0, message.Length);
                    }
                }

                using (var webresp = (HttpWebResponse)webreq.GetResponse())
                {
                    responseDsnService.HttpStatusCode = webresp.StatusCode;
                    // The reader lets a byte-order mark choose the encoding and otherwise assumes
                    // UTF-8.
                    using (var streamResp = webresp.GetResponseStream())
                    using (var reader = new System.IO.StreamReader(streamResp, true))
                    {
                        responseDsnService.Result = reader.ReadToEnd();
                    }
                }
            }
            catch (WebException wex)
            {
                ManageWebException(responseDsnService, wex);
            }
            catch (Exception ex)
            {
                ManageAllException(responseDsnService, ex);
            }

            return responseDsnService;
        }

        /// <summary>
        /// Covers non-web failures such as a malformed URL: status Unused, the exception message,
        /// and Result left null.
        /// </summary>
        private void ManageAllException(DsnControlResponse responseDsnService, Exception ex)
        {
            responseDsnService.HttpStatusCode = HttpStatusCode.Unused;
            responseDsnService.ErrorMessage = ex.Message;
        }

        /// <summary>
        /// A WebException without an HttpWebResponse, such as a timeout or connection failure, gets
        /// Unused; otherwise the real status is kept and the server's error body becomes
        /// ErrorMessage.
        /// </summary>
        private static void ManageWebException(DsnControlResponse responseDsnService, WebException wex)
        {
            var httpResponse = wex.Response as HttpWebResponse;
            if (httpResponse == null)
            {
                responseDsnService.HttpStatusCode = HttpStatusCode.Unused;
                responseDsnService.ErrorMessage = wex.Message;
                return;
            }

            responseDsnService.HttpStatusCode = httpResponse.StatusCode;
            // If reading the error body fails, that exception's message is used instead and the
            // HTTP status is kept.
            try
            {
                using (var reader = new System.IO.StreamReader(wex.Response.GetResponseStream()))
                {
                    responseDsnService.ErrorMessage = reader.ReadToEnd();
                }
            }
            catch (System.Exception ex)
            {
                responseDsnService.ErrorMessage = ex.Message;
            }
        }
    }
}
