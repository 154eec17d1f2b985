using Sage.EdiPostFront.ComModels;
using Sage.EdiPostFront.Configs.Model;
using Sage.EdiPostFront.Core;
using Sage.EdiPostFront.OAuthProviders.Contracts;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Sage.EdiPostFront
{
    /// <summary>
    /// Central object for one session: it holds configuration, the customer code and the last
    /// error, and creates its helpers lazily, one instance per manager.
    /// </summary>
    public class EdiPostFrontManager : IEdiPostFrontManager
    {
        OAuthHelper _oAuthHelper;
        PostAzureHelper _postAzureHelper;
        EdiFpocClient _ediFpocClient;
        private IWebProxy _proxy;

        /// <summary>
        /// Point entrée des version 2x pour appeler les services roadmap
        /// </summary>
        public IEdiFpocClient EdiFpocClient
        {
            get
            {
                if(_ediFpocClient == null)
                {
                    _ediFpocClient = new EdiFpocClient(this);
                }
                return _ediFpocClient;
            }
           
        }

        /// <summary>
        /// Dernière exception capturée sur le post sur azure ou depuis les logs du sdk
        /// </summary>
        public Exception LastException { get; set; }
        /// <summary>
        /// Dernier message d'erreur capturé sur le post sur azure ou depuis les logs du sdk
        /// </summary>
        public string LastErrorMessage { get; set; }

        /// <summary>
        /// Code erreur http
        /// </summary>
        public int LastHttpErrorCode { get; set; }

        public string CustomerCode { get; set; }
        public string LastExceptionString
        {
            get { return LastException != null ? LastException.ToString() : null; }
        }

        public bool OnLine { get; set; }

        [Obsolete("L'authentification CloudId avec ce type d'Environement n'est plus supportée")]
        public enEnvironement Environement { get; set; }

        public EnvironmentConfigs Environment { get; set; }

        [Obsolete("L'authentification CloudId avec choix du type d'authentification n'est plus supportée")]
        public enAuthorisationType AuthorisationType { get; set; }

        public IWebProxy Proxy
        {
            get
            {
                if (_proxy == null)
                {
                    if(WebRequest.DefaultWebProxy != null)
                    {
                        // This changes the credentials of the process-wide default proxy, which
                        // affects every request that uses it, not just this manager.
                        WebRequest.DefaultWebProxy.Credentials = CredentialCache.DefaultCredentials;
                    }
                    _proxy = WebRequest.DefaultWebProxy;
                }

                return _proxy;
            }
            set
            {
                _proxy = value;
            }
        }
        
        /// <summary>
        /// Vaut true si la vérification du compte EDI AZURE pour l'utilisateur connecté doit être effectuée sur le Login.
        /// True par défaut. Les Applications à droit système doivent le mettre à False.
        /// </summary>
        public bool CheckEdiUser { get; set; } = true;

        public EdiPostFrontManager(EnvironmentConfigs environment, string scope, string clientId, string clientSecret, string customerCode, Dictionary<string, string> loginExtraParameters)
        {
            Environment = environment;
            CustomerCode = customerCode;

            // These OAuthHelper values are set through the lazily created helper, so the helper
            // exists once construction finishes.
            OAuthHelper.Scope = scope;
            OAuthHelper.ClientId = clientId;
            OAuthHelper.ClientSecret = clientSecret;
            OAuthHelper.ExtraParameters = loginExtraParameters ?? new Dictionary<string, string>();
            // Machine-to-machine mode skips the EDI user check; the factory sets this again after
            // it changes the mode.
            CheckEdiUser = !environment.Identity.Mode.IsPlatform();
        }

        public EdiPostFrontManager(enEnvironement environement, string scope, string clientId, string clientSecret, string customerCode, Dictionary<string, string> loginExtraParameters) : 
            this(Configs.EnvironmentConfigsFactory.CreateEnvironmentConfigs(environement), scope, clientId, clientSecret, customerCode, loginExtraParameters) { }
        internal void Log_onWebError(WebException e)
        {
            LastException = e;
            // Zero means that no HTTP response came back, for example because of a network
            // failure.
            LastHttpErrorCode = e.Response != null ? (int)((HttpWebResponse)e.Response).StatusCode : 0;
        }

        internal void Log_onError(string message)
        {
            LastException = new Exception(message);
        }

        /// <summary>
        /// Gestionnaire d'authentification des compte EDI AZURE
        /// </summary>
        public OAuthHelper OAuthHelper
        {
            get
            {
                if (_oAuthHelper == null)
                {
                    _oAuthHelper = new OAuthHelper(this);
                }
                return _oAuthHelper;
            }
        }

        /// <summary>
        /// Gestionnaire d'authentification par certificat pour les applications de type Platforme
        /// </summary>
        [Obsolete("L'authentification par certificat n'est plus supportée")]
        public IPlatformCertificateHelper PlatformCertificateHelper
        {
            get { return null; }
        }

        /// <summary>
        /// Service d'envoi des fichiers EDI POST vers le cloud EDI AZURE
        /// </summary>
        public PostAzureHelper PostAzureHelper
        {
            get
            {
                if (_postAzureHelper == null)
                {
                    _postAzureHelper = new PostAzureHelper(this);
                }
                return _postAzureHelper;
            }
        }
        IOAuthHelper IEdiPostFrontManager.OAuthHelper
        {
            get { return this.OAuthHelper; }
        }

        string IEdiPostFrontManager.LastErrorMessage
        {
            get
            {
                // The body of an HTTP error response takes priority over the exception message
                // when it is not empty.
                var message = LastException != null ? LastException.Message : string.Empty;
                var webException = LastException as WebException;
                if (webException != null && webException.Response != null)
                {
                    Stream responseStream = webException.Response.GetResponseStream();
                    var reader = new StreamReader(responseStream);
                    var responseStr = reader.ReadToEnd();
                    // Rewinds the response stream so the body can be read again; this requires a
                    // seekable stream.
                    responseStream.Position = 0;
                    if (!string.IsNullOrEmpty(responseStr))
                    {
                        message = responseStr;
                    }
                }
                return message;
            }
        }
    }
}
