/*
 * Posts a declaration in three network steps and checks posting rights against a service whose
 * base address comes from the manager's environment. Post fills in a blank sender customer code,
 * connects through the manager's OAuth helper when the manager is not online, and asks the
 * authorizations endpoint for a blob address. It then uploads the raw flux there and posts the
 * metadata, now carrying that address, to an OData resource named after the flux type. Each step
 * reports failure through out parameters. The overloads without them copy the outcome into the
 * manager's LastException and LastErrorMessage.
 */
using Azure.Storage.Blobs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Sage.CloudID.OAuthClient.Exceptions;
using Sage.EdiPostFront.Configs.Model;
using Sage.Edi.Declarations.Data.Interface;
using Sage.Edi.Declarations.Data.Common;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

namespace Sage.EdiPostFront
{
    public class PostAzureHelper
    {
        private const string ErrorMessageAskingUrl = "Erreur de communication : veuillez vérifier votre accès à l’url \r\n {0}.";
        private const string ErrorMessageUploading = "Erreur lors du dépôt de la déclaration sur notre site. L'url {0} \r\n est peut-être indisponible, veuillez réessayez plus tard.";
        private const string ErrorMessageSending = "Erreur de transmission : veuillez vérifier votre accès à l’url \r\n {0}.";
        private const string ErrorMessageCustomerCodeMissing = @"Suivi des envois impossible : code client non renseigné dans votre application Orvane";
        private const string ErrorMessageNotAuthenticated = @"Vous n'êtes pas authentifié. Votre déclaration n'a pas pu être postée.";
        private const string ErrorMessageNotAuthorized = @"Service {0} : vous n'êtes pas authentifié. Demande d'autorisation rejetée.";
		private const string ErrorMessageServerUnavailable = @"Service actuellement indisponible : merci de vous connecter ultérieurement. Veuillez nous excuser pour la gêne occasionnée.";
		private const string ErrorMessageCantPost = @"Impossible de poster la déclaration";
        private const string ErrorMessageCantAuthorize = @"Impossible d'obtenir l'autorisation";

		readonly EdiPostFrontManager _manager;

        /// <summary>
        /// Read through the manager on every access, so a change of environment on the manager
        /// reaches the next request without rebuilding this helper.
        /// </summary>
        EnvironmentConfigs _environnementConfigs => _manager.Environment;
        string UrlPost => _environnementConfigs.UrlEdiFront;		

		public PostAzureHelper(EdiPostFrontManager manager)
        {
            _manager = manager;
        }

        /// <summary>
        /// Asks the authorizations endpoint where to store the declaration and returns the
        /// DeclarationPath from the JSON reply; Post uses it as the upload address. On failure it
        /// returns null with exception set. errorMessage takes the top-level Message of a JSON
        /// error body, or otherwise a generic text naming the service's scheme and host.
        /// </summary>
        string GetPathDeclaration(TypeFlux typeflux, string customerCode, out Exception exception, out string errorMessage)
        {
            exception = null;
            errorMessage = string.Empty;

            var request = (HttpWebRequest)WebRequest.Create($"{UrlPost}/api/EdiAuthorizations");
            request.Proxy = _manager.Proxy;
            request.Method = "GET";
            request.ContentType = "application/json";
            request.Accept = "application/json";
            request.Headers.Add(HttpRequestHeader.Authorization, SecurityConstants.BearerPrefix + _manager.OAuthHelper.AccessToken);
            // The flux type and, when given, the customer to act for are sent as custom headers,
            // the same way in every request of this class.
            request.Headers.Add("X-EDIAUTH-TYPEFLUX", typeflux.ToString());
            if (!String.IsNullOrEmpty(customerCode))
            {
                request.Headers.Add("X-EDIAUTH-ASCUSTOMER", customerCode);
            }
			
            try
            {
                // 100000 ms is 100 seconds, the same as the HttpWebRequest default.
                request.Timeout = 100000;
				using (var httpResponse = (HttpWebResponse)request.GetResponse())
				{
					using (var stream = httpResponse.GetResponseStream())
					using (var streamReader = new StreamReader(stream))
					{
						var Result = streamReader.ReadToEnd();
						return JsonConvert.DeserializeObject<EdiAuthorization>(Result).DeclarationPath;
					}
				}
			}
			catch (WebException webException)
            {
                exception = webException;

                using (var cltresponse = new StreamReader(webException.Response.GetResponseStream()))
                {
                    var result = cltresponse.ReadToEnd();
                    // Anonymous template for DeserializeAnonymousType: only a top-level Message
                    // string is read from the error body.
                    var sample = new { Message = string.Empty };
                    var data = JsonConvert.DeserializeAnonymousType(result, sample);
                    if (data != null && !String.IsNullOrEmpty(data.Message))
                    {
                        errorMessage = data.Message;
                    }
                    else
                    {
                        var uri = new Uri(UrlPost);
                        var domain = uri.Scheme + Uri.SchemeDelimiter + uri.Host;
                        errorMessage = string.Format(ErrorMessageAskingUrl, domain);
                    }

                    return null;
                }
            }
            catch (Exception ex)
            {
                var uri = new Uri(UrlPost);
                var domain = uri.Scheme + Uri.SchemeDelimiter + uri.Host;
                errorMessage = string.Format(ErrorMessageAskingUrl, domain);
                exception = ex;

                return null;
            }
        }

        /// <summary>
        /// Returns true only when the IsAuthorized endpoint answers with status 200. Unlike the
        /// other request methods, it writes failures straight into the manager's LastException and
        /// LastErrorMessage instead of into out parameters.
        /// </summary>
        bool GetIsAuthorized(TypeFlux typeflux, string customerCode)
        {
            var request = (HttpWebRequest)WebRequest.Create($"{UrlPost}/api/EdiAuthorizations/IsAuthorized");
            request.Proxy = _manager.Proxy;
            request.Method = "GET";
            request.ContentType = "application/json";
            request.Accept = "application/json";

            var authorization = SecurityConstants.BearerPrefix + _manager.OAuthHelper.AccessToken;

            request.Headers.Add(HttpRequestHeader.Authorization, authorization);
            request.Headers.Add("X-EDIAUTH-TYPEFLUX", typeflux.ToString());
            if (!String.IsNullOrEmpty(customerCode))
            {
                request.Headers.Add("X-EDIAUTH-ASCUSTOMER", customerCode);
            }

            try
            {
                request.Timeout = 100000;
                using (var httpResponse = (HttpWebResponse)request.GetResponse())
                {
                    // A success status other than 200, such as 204, yields false without setting
                    // any error, because GetResponse throws only for error statuses.
                    return (httpResponse.StatusCode == HttpStatusCode.OK);
                }
            }
            catch (WebException webException)
            {
                _manager.LastException = webException;

                using (var cltresponse = new StreamReader(webException.Response.GetResponseStream()))
                {
                    var result = cltresponse.ReadToEnd();
                    var sample = new { Message = string.Empty };
                    var data = JsonConvert.DeserializeAnonymousType(result, sample);
                    if (data != null && !String.IsNullOrEmpty(data.Message))
                    {
                        _manager.LastErrorMessage = data.Message;
                    }
                    else
                    {
                        var uri = new Uri(UrlPost);
                        var domain = uri.Scheme + Uri.SchemeDelimiter + uri.Host;
                        _manager.LastErrorMessage = string.Format(ErrorMessageAskingUrl, domain);
                    }

                    return false;
                }
            }
            catch (Exception ex)
            {
                var uri = new Uri(UrlPost);
                var domain = uri.Scheme + Uri.SchemeDelimiter + uri.Host;
                _manager.LastErrorMessage = string.Format(ErrorMessageAskingUrl, domain);
                _manager.LastException = ex;

                return false;
            }
        }

        /// <summary>
        /// Uploads the flux as UTF-8 text to the blob address returned by GetPathDeclaration. The
        /// client is built from that address alone, with no separate credential. An empty address
        /// returns false with no error message and no exception.
        /// </summary>
        bool UploadBlob(string urlUpload, string Data, out Exception exception, out string errorMessage)
        {
            exception = null;
            errorMessage = string.Empty;
            try
            {
                if (!String.IsNullOrEmpty(urlUpload))
                {
                    BlobClient blobclient = new BlobClient(new Uri(urlUpload),null);
                    if (blobclient != null)
                    {
                        blobclient.Upload(BinaryData.FromString(Data));
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the scheme and host of the upload address reach the user-facing message.
                var uri = new Uri(urlUpload);
                var domain = uri.Scheme + Uri.SchemeDelimiter + uri.Host;
                errorMessage = string.Format(ErrorMessageUploading, domain);
                exception = ex;
                return false;
            }

            return false;
        }

        /// <summary>
        /// Posts the serialized metadata to the OData collection named after the flux type plus
        /// "s", so a TypeFlux value X gives {UrlPost}/odata/Xs. It returns the reply's IdEnvoi as
        /// text, and null on failure or on an empty reply. Error bodies here carry the text under
        /// Error.Message, not at the top level as in the authorization calls.
        /// </summary>
        private string SendRequestRessource(TypeFlux typeflux, string customerCode, string message, out Exception exception, out string errorMessage)
        {
            exception = null;
            errorMessage = string.Empty;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create($"{UrlPost}/odata/{typeflux}s");
                request.Proxy = _manager.Proxy;
                request.Method = "POST";
                request.ContentType = "application/json";
                request.Accept = "application/json";

                request.Headers.Add("Authorization", SecurityConstants.BearerPrefix + _manager.OAuthHelper.AccessToken);
                request.Headers.Add("X-EDIAUTH-TYPEFLUX", typeflux.ToString());
                if (!String.IsNullOrEmpty(customerCode))
                {
                    request.Headers.Add("X-EDIAUTH-ASCUSTOMER", customerCode);
                }

                // ContentLength must be the UTF-8 byte count rather than the character count: "é"
                // is one character but two bytes.
                var bytes = System.Text.Encoding.UTF8.GetBytes(message);
                request.ContentLength = bytes.GetLength(0);

                using (var dataStream = request.GetRequestStream())
                {
                    dataStream.Write(bytes, 0, bytes.GetLength(0));
                    dataStream.Close();
                }

                using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                {
                    ////Retour Json de l'API
                    string result;
                    StreamReader sr;
                    using (var stream = httpResponse.GetResponseStream())
                    {
                        using (sr = new StreamReader(stream))
                        {
                            result = sr.ReadToEnd();
                            sr.Close();
                            stream.Close();
                        }
                    }
                    request.Abort();
                    httpResponse.Close();

                    ////Si envoi de la déclaration
                    if (!string.IsNullOrEmpty(result))
                    {
                        try
                        {
                            var ediPostResult = JsonConvert.DeserializeObject<EdiPostResult>(result);
                            if (ediPostResult != null)
                            {
                                return ediPostResult.IdEnvoi.ToString();
                            }
                        }
                        catch (Exception e)
                        {
                            // This is thrown inside the outer try, so the generic catch below
                            // turns it into the standard sending message. The raw reply body is
                            // kept only inside the attached exception.
                            throw new Exception("Can't deserialize response:" + Environment.NewLine + result, e);
                        }
                    }
                }
            }
            catch (WebException webException)
            {
                using (var cltresponse = new StreamReader(webException.Response.GetResponseStream()))
                {
                    var result = cltresponse.ReadToEnd();
                    var sample = new { Error = new { Message = string.Empty } };
                    // Declared with the same anonymous shape as sample, so a fallback can be
                    // assigned when the body is not valid JSON. That fallback carries the parse
                    // error and the raw body as its message.
                    var data = new { Error = new { Message = "" } };
                    try
                    {
                        data = JsonConvert.DeserializeAnonymousType(result, sample);
                    }
                    catch (Exception e)
                    {
                        data = new { Error = new { Message = "Error deserialization error (" + e.Message + "):" + result } };
                    }

                    if (data != null && data.Error != null && !String.IsNullOrEmpty(data.Error.Message))
                    {
                        errorMessage = data.Error.Message;
                    }
                    else
                    {
                        var uri = new Uri(UrlPost);
                        var domain = uri.Scheme + Uri.SchemeDelimiter + uri.Host;
                        errorMessage = string.Format(ErrorMessageSending, domain);
                    }
                    exception = webException;
                }
            }
            catch (Exception ex)
            {
                var uri = new Uri(UrlPost);
                var domain = uri.Scheme + Uri.SchemeDelimiter + uri.Host;
                errorMessage = string.Format(ErrorMessageSending, domain);
                exception = ex;
            }
            return null;
        }

        /// <summary>
        /// Runs the synchronous Post on a thread-pool thread. The outcome still lands in the
        /// manager's shared LastException and LastErrorMessage, which concurrent calls also write.
        /// </summary>
        public async Task<string> PostAsync(TypeFlux type, IFlux fluxMetaData, string flux)
        {
            return await Task.Run(() =>
            {
                return Post(type, fluxMetaData, flux);
            });
        }

        /// <summary>
        /// The callback runs after the await completes and is skipped when null.
        /// </summary>
        public async Task PostAsync(TypeFlux type, IFlux fluxMetaData, string flux, Action<string> onCompleted)
        {
            var data = await PostAsync(type, fluxMetaData, flux);

            if (onCompleted != null)
            onCompleted(data);
        }

        /// <summary>
        /// Copies the outcome into the manager's last-error properties. After a successful send the
        /// out values are null and empty, so earlier errors are cleared.
        /// </summary>
        public string Post(TypeFlux type, IFlux fluxMetaData, string flux)
        {
            Exception ex;
            string errorMessage;
            var res = Post(type, fluxMetaData, flux, out ex, out errorMessage);
            _manager.LastException = ex;
            _manager.LastErrorMessage = errorMessage;
            return res;
        }

        /// <summary>
        /// Returns the send identifier, or an empty string on failure with the reason in the out
        /// parameters. The caller's metadata is modified: a blank CodeOctave is set to the
        /// manager's customer code, and DeclarationLocation is set. The metadata is sent only after
        /// the blob address has been obtained and the upload has succeeded.
        /// </summary>
        public string Post(TypeFlux type, IFlux fluxMetaData, string flux, out Exception exception, out string errorMessage)
        {
            exception = null;

            if (String.IsNullOrEmpty(fluxMetaData.DeclarationEmetteur.CodeOctave))
            {
                fluxMetaData.DeclarationEmetteur.CodeOctave = _manager.CustomerCode;
            }

            string customerCode = fluxMetaData.DeclarationEmetteur.CodeOctave;
            if (String.IsNullOrEmpty(customerCode))
            {
                errorMessage = ErrorMessageCustomerCodeMissing;
                return string.Empty;
            }
            
            try
            {
                if (!_manager.OnLine)
                {
                    // A false result from Connect does not by itself stop the post. Only when it
                    // fails and the manager holds a LastException is that exception copied,
                    // through a JSON round trip, into exception.
                    if (!_manager.OAuthHelper.Connect(!_manager.Environment.Identity.Mode.IsPlatform()) && _manager.LastException != null)
                    {
                        var json = JsonConvert.SerializeObject(_manager.LastException);
                        exception = JsonConvert.DeserializeObject<Exception>(json);
                    }
                }

                // Stops only when connecting produced an exception and no access token is held. An
                // inner WebException or OAuthWebException gives the service-unavailable message;
                // anything else gives the not-authenticated one. If a token is present, posting
                // goes ahead even after a failed connect.
                if (exception != null && String.IsNullOrEmpty(this._manager.OAuthHelper.AccessToken))
                {
                    errorMessage = exception?.InnerException is WebException || exception?.InnerException is OAuthWebException
                        ? ErrorMessageServerUnavailable
                        : ErrorMessageNotAuthenticated;
                    return String.Empty;
                }
                else
                {
                    // Each step below overwrites exception and errorMessage, so the values
                    // returned are those of the last step reached.
                    string url = GetPathDeclaration(type, customerCode, out exception, out errorMessage);

                    if(String.IsNullOrEmpty(url))
                    {
                        return String.Empty;
                    }

                    if (UploadBlob(url, flux, out exception, out errorMessage) == false)
                    {
                        return String.Empty;
                    }

                    fluxMetaData.DeclarationLocation = url;
                    // Null properties are left out of the JSON body sent to the service.
                    var jsonSerializerSettings = new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore };
                    var json = JsonConvert.SerializeObject(fluxMetaData, jsonSerializerSettings);
                    return SendRequestRessource(type, customerCode, json, out exception, out errorMessage);
                }
            }
            catch (Exception ex)
            {
                errorMessage = ErrorMessageCantPost;
                exception = ex;
                return string.Empty;
            }
        }

        /// <summary>
        /// Forces the manager online for this call only, so Post skips the connect step and uses
        /// the token already held. The previous flag is restored when the using block ends.
        /// </summary>
        public string PostOnline(TypeFlux type, IFlux fluxMetaData, string flux)
        {
            using (new EdiPostFrontManagerOnlineContext(this._manager, true))
            {
                return this.Post(type, fluxMetaData, flux);
            }
        }
        
        public async Task IsAuthorizedAsync(TypeFlux type, string customerCode, Action<bool> onCompleted)
        {
            bool isAuthorized = await this.IsAuthorizedAsync(type, customerCode);

            if (onCompleted != null)
                onCompleted(isAuthorized);
        }

        public async Task<bool> IsAuthorizedAsync(TypeFlux type, string customerCode = null)
        {
            return await Task.Run(() =>
            {
                return IsAuthorized(type, customerCode);
            });
        }
        
        public bool IsAuthorized(TypeFlux type, string customerCode)
        {
            Exception ex;
            string errorMessage;
            var res = IsAuthorized(type, customerCode, out ex, out errorMessage);
            _manager.LastException = ex;
            _manager.LastErrorMessage = errorMessage;
            return res;
        }

        /// <summary>
        /// Checks the customer code and then the token before any request, and calls the endpoint
        /// only when both are present. At the token check exception has not been assigned, so a
        /// missing access token leads to the not-authorized message naming the flux type.
        /// </summary>
        public bool IsAuthorized(TypeFlux type, string customerCode, out Exception exception, out string errorMessage)
        {
            exception = null;
            errorMessage = string.Empty;
            try
            {
                if (!_manager.OnLine)
                {
                    // Unlike Post, this does not inspect the result of Connect; only the access
                    // token it leaves behind is checked below.
                    _manager.OAuthHelper.Connect(!_manager.Environment.Identity.Mode.IsPlatform());
                }

                if (String.IsNullOrEmpty(customerCode))
                {
                    errorMessage = ErrorMessageCustomerCodeMissing;
                    return false;
                }

                if (exception != null || String.IsNullOrEmpty(_manager.OAuthHelper.AccessToken))
                {
                    errorMessage = exception?.InnerException is WebException || exception?.InnerException is OAuthWebException
                        ? ErrorMessageServerUnavailable 
                        : string.Format(ErrorMessageNotAuthorized, type.ToString());
                    return false;
                }

                return GetIsAuthorized(type, customerCode);
            }
            catch (Exception ex)
            {
                exception = ex;
                errorMessage = ErrorMessageCantAuthorize;
                return false;
            }
        }

        /// <summary>
        /// Same as IsAuthorized, with the manager forced online for the call and restored
        /// afterwards. customerCode defaults to null, which ends in the missing-customer-code
        /// message.
        /// </summary>
        public bool IsAuthorizedOnline(TypeFlux type, string customerCode = null)
        {
            using (new EdiPostFrontManagerOnlineContext(this._manager, true))
            {
                return this.IsAuthorized(type, customerCode);
            }
        }
    }
}
