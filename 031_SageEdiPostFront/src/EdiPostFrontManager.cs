/*
 * Holds the settings and error state for one sign-in and submission session: the environment flag,
 * customer code and proxy, plus LastException and LastErrorMessage, which both helpers reset and
 * fill. It lazily creates one OAuthHelper and one PostAzureHelper, each bound to this instance.
 * The constructor sets scope and client id through the OAuthHelper property, so that helper exists
 * from construction on.
 */
using Sage.EdiPostFront.EdiPortal;
using Sage.EdiPostFront.EdiPortalHelper;
using Sage.EdiPostFront.Utility;
using System;
using System.Net;

namespace Sage.EdiPostFront
{
    public class EdiPostFrontManager
    {

        #region Members

        private OAuthHelper _oAuthHelper;
        private PostAzureHelper _postAzureHelper;
        private IWebProxy _proxy;

        #endregion

        public bool Production { get; set; }
        public Exception LastException { get; set; }
        public string LastErrorMessage { get; set; }        
        public string CustomerCode { get; set; }
        /// <summary>
        /// With no proxy assigned, the getter returns the system proxy fresh on each read, and
        /// assigning null restores that fallback.
        /// </summary>
        public IWebProxy Proxy { get => _proxy ?? WebRequest.GetSystemWebProxy(); set => _proxy = value; }

        public EdiPostFrontManager(bool production, string scope, string clientId, string customerCode)
        {
            // Set SageID Parameter
            Production = production;
            OAuthHelper.Scope = scope;
            OAuthHelper.ClientId = clientId;
            CustomerCode = customerCode;
            if (!InternetExplorerBrowserEmulation.IsBrowserEmulationSet())
                InternetExplorerBrowserEmulation.SetBrowserEmulationVersion();
        }

        #region Public Members
        public OAuthHelper OAuthHelper
        {
            get
            {
                _oAuthHelper ??= new OAuthHelper(this);
                return _oAuthHelper;
            }
        }
        public PostAzureHelper PostAzureHelper
        {
            get
            {
                _postAzureHelper ??= new PostAzureHelper(this);
                return _postAzureHelper;
            }
        }
        #endregion

    }
}
