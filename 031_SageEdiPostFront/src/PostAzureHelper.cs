/*
 * Checks whether the signed-in user may submit a given declaration type, and provides requests to
 * get an upload path, upload declaration text to blob storage and post a submission record.
 * IsAuthorized is the public entry: it stores the flow type that every later request sends, runs
 * the interactive sign-in and then asks the authorisation endpoint. Requests carry either a Basic
 * header holding a Base64 JSON credential or a Bearer header with the access token. On failure the
 * request methods return null or false and leave a French user message and the exception on the
 * manager.
 */
using Sage.EdiPostFront.Package;
using Sage.Edi.Declarations.Data.Common;
using System;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using Microsoft.WindowsAzure.Storage.Blob;
using System.Text;

namespace Sage.EdiPostFront
{
    public class PostAzureHelper
    {

        #region Properties

        /// <summary>
        /// Put before the access token both in the Bearer header and inside the TokenSSO field of
        /// the Basic credential.
        /// </summary>
        private const string BearerPrefix = "Bearer ";

        /// <summary>
        /// Each catch block fills the {0} placeholders with only the scheme and host of the failing
        /// service.
        /// </summary>
        private const string ErrorMessageAskingUrl = "Erreur de communication : veuillez vérifier votre accès à l’url \r\n {0}.";
        private const string ErrorMessageUploading = "Erreur lors du dépôt de la déclaration sur notre site. L'url {0} \r\n est peut-être indisponible, veuillez réessayez plus tard.";
        private const string ErrorMessageSending = "Erreur de transmission : veuillez vérifier votre accès à l’url \r\n {0}.";
        private const string ErrorMessageMailMissing = "Le mail doit être renseigné dans le logiciel";
        private const string ErrorMessageSerialNumberMissing = "Le numéro de série doit être renseigné dans le logiciel";
        private const string ErrorMessageCustomerCodeMissing = "Suivi des envois impossible : code client non renseigné dans votre application Orvane";
        private const string ErrorMessageNotAuthenticated = "Vous n'êtes pas authentifié. Votre déclaration n'a pas pu être postée.";
        private const string ErrorMessageNotAuthorized = "Service {0} : vous n'êtes pas authentifié. Demande d'autorisation rejetée.";
        private const string ErrorMessageServerUnavailable = "Service actuellement indisponible : merci de vous connecter ultérieurement. Veuillez nous excuser pour la gêne occasionnée.";
        private const string ErrorMessageCantPost = "Impossible de poster la déclaration";
        private const string ErrorMessageCantAuthorize = "Impossible d'obtenir l'autorisation";
        private const string ErrorMessageDeclarationSend = "Attention, votre déclaration n’a pas été émise car vous n’êtes pas authentifié sur le service Orvane EDI." +
            "\n\nPour émettre votre déclaration, vous devez être authentifié :" +
            "\n\n1. Vous avez un compte Orvane ID ? Connectez-vous sur la page suivante. "
            + "\n\n2. Vous ne possédez pas de compte Orvane ID : sur la page suivante, cliquez sur le lien 'Inscrivez-vous' et laissez vous guider.";



        private EdiPostFrontManager _manager;
        /// <summary>
        /// Set by IsAuthorized and read by every request builder. Before any IsAuthorized call it
        /// holds the enum's default value.
        /// </summary>
        private TypeFlux _typeFlux;

        private string UrlPost => _manager.Production ? 
            "https://depot-edi.orvane.example/" : 
            "https://depot-test-edi.orvane.example/";

        const string MessageServerName = "Orvane EDI Déclaratif";

        public PostAzureHelper(EdiPostFrontManager manager)
        {
            _manager = manager;
        }

        #endregion

        #region Communicate with remote services

        private string GetPathDeclaration()
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(UrlPost + "api/EdiAuthorizations");
            httpWebRequest.Proxy = _manager.Proxy;
            // The credential JSON holds the token with its Bearer prefix, the flow type and the
            // customer code. It is encoded as UTF-8, converted to Base64 and sent in a Basic
            // Authorization header. This GET writes no request body.
            string data = JsonConvert.SerializeObject(new EdiAuthorizationCredential() { TokenSSO = BearerPrefix + _manager.OAuthHelper.AccessToken, TypeFlux = _typeFlux, CodeOctave = _manager.CustomerCode });
            httpWebRequest.Method = "GET";
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Accept = "application/json";


            httpWebRequest.Headers.Add("Authorization", string.Format("{0} {1}", "Basic",
                 Convert.ToBase64String(Encoding.UTF8.GetBytes(data))));
            try
            {
                // The timeout is in milliseconds, so 100000 means 100 seconds.
                httpWebRequest.Timeout = 100000;

                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            string json = reader.ReadToEnd();
                            // Returns the DeclarationPath of the deserialized authorization. A
                            // body that deserializes to null throws here and is handled by the
                            // general catch, which returns null.
                            EdiAuthorization ediAuthorization = JsonConvert.DeserializeObject<EdiAuthorization>(json) as EdiAuthorization;
                            return ediAuthorization.DeclarationPath;
                        }
                    }
                }
            }
            catch (WebException webException)
            {
                _manager.LastException = webException;
                // A WebException may carry no response, as on a timeout or a name resolution
                // failure. Stream.Null then gives an empty body, which yields no message, so the
                // generic text is used.
                using (StreamReader reader = new StreamReader(webException.Response?.GetResponseStream() ?? Stream.Null))
                {
                    string json = reader.ReadToEnd();
                    var definition = new { Message = string.Empty };
                    // The error body is expected to hold a top-level Message, and when present
                    // that text is shown to the user as it stands.
                    var msg = JsonConvert.DeserializeAnonymousType(json, definition);
                    if (msg != null && !string.IsNullOrEmpty(msg.Message))
                        _manager.LastErrorMessage = msg.Message;
                    else
                    {
                        var uriP = new Uri(UrlPost);
                        // Reduces the post URL to scheme and host, so the message names the site
                        // without path or trailing slash.
                        var urlMinimized = uriP.Scheme + Uri.SchemeDelimiter + uriP.Host;
                        _manager.LastErrorMessage = string.Format(ErrorMessageAskingUrl, urlMinimized);
                    }
                    return null;
                }
            }
            catch (Exception Ex)
            {
                var uriP = new Uri(UrlPost);
                var urlMinimized = uriP.Scheme + Uri.SchemeDelimiter + uriP.Host;
                _manager.LastErrorMessage = string.Format(ErrorMessageAskingUrl, urlMinimized);
                _manager.LastException = Ex;
                return null;
            }
        }

        private bool GetIsAuthorized()
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(UrlPost + "api/EdiAuthorizations/IsAuthorized");
            httpWebRequest.Proxy = _manager.Proxy;
            string data = JsonConvert.SerializeObject(new EdiAuthorizationCredential() { TokenSSO = BearerPrefix + _manager.OAuthHelper.AccessToken, TypeFlux = _typeFlux, CodeOctave = _manager.CustomerCode });
            httpWebRequest.Method = "GET";
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Accept = "application/json";


            httpWebRequest.Headers.Add("Authorization", string.Format("{0} {1}", "Basic",
                 Convert.ToBase64String(Encoding.UTF8.GetBytes(data))));
            try
            {
                httpWebRequest.Timeout = 100000;

                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    // Only HTTP 200 counts as authorized. Error status codes make GetResponse
                    // throw a WebException, which is handled below.
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (WebException webException)
            {
                _manager.LastException = webException;
                using (StreamReader reader = new StreamReader(webException.Response?.GetResponseStream() ?? Stream.Null))
                {
                    string json = reader.ReadToEnd();
                    var definition = new { Message = string.Empty };
                    var msg = JsonConvert.DeserializeAnonymousType(json, definition);
                    if (msg != null && !string.IsNullOrEmpty(msg.Message))
                        _manager.LastErrorMessage = msg.Message;
                    else
                    {
                        var uriP = new Uri(UrlPost);
                        var urlMinimized = uriP.Scheme + Uri.SchemeDelimiter + uriP.Host;
                        _manager.LastErrorMessage = string.Format(ErrorMessageAskingUrl, urlMinimized);
                    }
                    // Rejection and transport failure both return false. Callers tell them apart
                    // only through LastErrorMessage and LastException.
                    return false;
                }
            }
            catch (Exception Ex)
            {
                var uriP = new Uri(UrlPost);
                var urlMinimized = uriP.Scheme + Uri.SchemeDelimiter + uriP.Host;
                _manager.LastErrorMessage = string.Format(ErrorMessageAskingUrl, urlMinimized);
                _manager.LastException = Ex;
                return false;
            }
        }

        /// <summary>
        /// The blob is addressed by the full URL alone and no separate credentials are supplied, so
        /// any access must come from the URL itself. An empty URL returns false without setting any
        /// message.
        /// </summary>
        private bool UploadBlob(string urlUpload, string Data)
        {
            try
            {
                if (!string.IsNullOrEmpty(urlUpload))
                {
                    var blockBlob = new CloudBlockBlob(new Uri(urlUpload));
                    if (blockBlob != null)
                    {
                        blockBlob.UploadText(Data);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                var uriP = new Uri(urlUpload);
                var urlMinimized = uriP.Scheme + Uri.SchemeDelimiter + uriP.Host;
                _manager.LastErrorMessage = string.Format(ErrorMessageUploading, urlMinimized);
                _manager.LastException = ex;
                return false;
            }
            return false;
        }

        private string SendRequestRessource(string message, bool accountant)
        {
            try
            {
                // The OData collection is the flow type name plus "s", with Acc in front for
                // accountant submissions. For example, a type named T with accountant set gives
                // the path odata/AccTs.
                var declType = _typeFlux;
                string uri = UrlPost + "odata/";
                if (accountant)
                    uri += "Acc";
                uri += declType.ToString() + "s";
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
                httpWebRequest.Proxy = _manager.Proxy;
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Accept = "application/json";
                // Unlike the authorisation calls, this request sends the access token directly as
                // a Bearer header.
                httpWebRequest.Headers.Add("Authorization", BearerPrefix + _manager.OAuthHelper.AccessToken);


                Byte[] data = System.Text.Encoding.UTF8.GetBytes(message);
                // Content length is the UTF-8 byte count, not the character count, so accented
                // letters, which take two bytes each, are counted in full.
                httpWebRequest.ContentLength = data.GetLength(0);
                using (Stream requestStream = httpWebRequest.GetRequestStream())
                {
                    requestStream.Write(data, 0, data.GetLength(0));
                    requestStream.Close();
                }
                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    string json;
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            json = reader.ReadToEnd();
                            reader.Close();
                            stream.Close();
                        }
                    }
                    httpWebRequest.Abort();
                    response.Close();
                    // Returns the send id as text. An empty body, or one that deserializes to
                    // null, falls through to return null without any error message.
                    if (!string.IsNullOrEmpty(json))
                    {
                        var ediPostResult = JsonConvert.DeserializeObject<EdiPostResult>(json) as EdiPostResult;
                        if (ediPostResult != null)
                            return ediPostResult.IdEnvoi.ToString();
                    }
                }
            }
            catch (WebException webException)
            {
                using (StreamReader reader = new StreamReader(webException.Response?.GetResponseStream() ?? Stream.Null))
                {
                    string json = reader.ReadToEnd();
                    // Errors from this endpoint are read with the message nested under Error,
                    // unlike the top-level Message of the authorisation endpoints.
                    var definition = new { Error = new { Message = string.Empty } };
                    var msg = JsonConvert.DeserializeAnonymousType(json, definition);
                    if (msg != null && msg.Error != null && !string.IsNullOrEmpty(msg.Error.Message))
                        _manager.LastErrorMessage = msg.Error.Message;
                    else
                    {
                        var uriP = new Uri(UrlPost);
                        var urlMinimized = uriP.Scheme + Uri.SchemeDelimiter + uriP.Host;
                        _manager.LastErrorMessage = string.Format(ErrorMessageSending, urlMinimized);
                    }
                    _manager.LastException = webException;
                }
            }
            catch (Exception Ex)
            {
                var uriP = new Uri(UrlPost);
                var urlMinimized = uriP.Scheme + Uri.SchemeDelimiter + uriP.Host;
                _manager.LastErrorMessage = string.Format(ErrorMessageSending, urlMinimized);
                _manager.LastException = Ex;
            }
            // Null means no send id was obtained: either a failure whose details are on the
            // manager, or a response without a usable result.
            return null;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The type passed here is kept for every later request this helper makes.
        /// </summary>
        public bool IsAuthorized(TypeFlux type)
        {
            _manager.LastException = null;
            _manager.LastErrorMessage = string.Empty;
            _typeFlux = type;
            try
            {
                // Authentification Utilisateur avec webbowser
                _manager.OAuthHelper.Connect(true);

                // Test si le code client a été renseigné
                if (string.IsNullOrEmpty(_manager.CustomerCode))
                {
                    // CustomerCode is read after sign-in because GetUserInfo may have replaced it
                    // with the portal's code. This check comes before the token check, so a
                    // missing code is reported even when sign-in failed.
                    _manager.LastErrorMessage = ErrorMessageCustomerCodeMissing;
                    return false;
                }

                // Test si authentifié
                if (_manager.LastException != null || string.IsNullOrEmpty(_manager.OAuthHelper.AccessToken))
                {
                    // A WebException or OAuth web exception as the inner exception means the
                    // service could not be reached. Anything else is reported as not
                    // authenticated, with the type name filling {0}. The unavailable message has
                    // no placeholder, so Format leaves it unchanged.
                    _manager.LastErrorMessage = string.Format((_manager?.LastException?.InnerException is WebException || _manager?.LastException?.InnerException is SageID.OAuthClientLibrary.Interfaces.Exceptions.OAuthWebException) ? ErrorMessageServerUnavailable : ErrorMessageNotAuthorized, type.ToString());
                    return false;
                }

                // Test si compte a les droits
                return GetIsAuthorized();

            }
            catch (Exception Ex)
            {
                // Catches exceptions escaping Connect or the checks above and replaces any
                // specific message with a generic one.
                _manager.LastErrorMessage = ErrorMessageCantAuthorize;
                _manager.LastException = Ex;
                return false;
            }
        }
        #endregion
    }
}
