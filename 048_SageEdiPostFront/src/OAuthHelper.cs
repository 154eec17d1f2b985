/*
 * Holds the OAuth access token for the EDI front end and runs connect and disconnect through an
 * identity service proxy that the manager builds from ClientId, ClientSecret, Scope and
 * ExtraParameters. ConnectAsync clears the manager's last error and obtains a token. When the
 * manager's CheckEdiUser is set, it also loads the user infos through OAuthApiHelper and opens the
 * Edi Online portal for users who are not registered. Errors go to the manager's LastException and
 * LastErrorMessage instead of being thrown. The synchronous Connect and Disconnect run the async
 * versions on an STA task and block until they finish. OAuthApiHelper and OAuthPasHelper receive
 * this instance and use its token in their request headers.
 */
using IdentityModel.Client;
using IdentityModel.OidcClient;
using Sage.CloudID.OAuthClient.Exceptions;
using Sage.EdiPostFront.ComModels;
using Sage.EdiPostFront.Configs.Model;
using Sage.EdiPostFront.Core;
using Sage.EdiPostFront.Extensions;
using Sage.EdiPostFront.OAuthProviders.Contracts;
using Sage.EdiPostFront.OAuthProviders.Helpers;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net;
using System.Security.Claims;
using System.Threading.Tasks;
using IOAuthApiHelper = Sage.EdiPostFront.ComModels.IOAuthApiHelper;
using IOAuthHelper = Sage.EdiPostFront.ComModels.IOAuthHelper;
using IOAuthPasHelper = Sage.EdiPostFront.ComModels.IOAuthPasHelper;
using TypeFlux = Sage.Edi.Declarations.Data.Common.TypeFlux;

namespace Sage.EdiPostFront
{
	public class OAuthHelper : IOAuthHelper
	{
		public const string HeaderKeyCustomerCode = "X-EDIAUTH-ASCUSTOMER";
		public const string HeaderKeyTypeFlux = "X-EDIAUTH-TYPEFLUX";
		private const bool continueOnCapturedContext = true;
		private const string NotRegistered = "not_registered";
		private const string DefaultTemplateName = "sagefrglobal";

		private readonly EdiPostFrontManager _manager;
		private readonly OAuthApiHelper _apiCall;

		/// <summary>
		/// Status of the last connect: 0 while it runs, +1 when LastException stayed null, -1
		/// otherwise; _disconnectCompleted follows the same scheme.
		/// </summary>
		private int _connectCompleted;
		private int _disconnectCompleted;
		private string _accessToken;
		private readonly EdiPortalWebBrowser _ediWebBrowser;
		/// <summary>
		/// Set by GetUserInfo; when true, HandleUserInfos skips the registration prompt.
		/// </summary>
		private bool GetUserInfoFailed;
		/// <summary>
		/// Filled as an out parameter each time CreateIdentityServiceProxy runs, so
		/// LoginResultDetails reflects the most recently built proxy.
		/// </summary>
		private Func<string> _getLoginResultDetails;

		public OAuthApiHelper ApiCall => _apiCall;

		public OAuthPasHelper PasCall { get; }

		[Obsolete("This property is deprecated and can't be used")]
		public OAuthAuthApiHelper AuthApiCall { get; }

		public EdiPostFrontManager Manager => _manager;

		private JwtSecurityToken JwtToken { get; set; }

		public string AccessToken
		{
			get
			{
				// Refreshes only a parsed JWT that expires within one minute, and only for
				// machine-to-machine proxies; for example, a token valid to 10:00:30 read at
				// 09:59:45 is renewed. Interactive tokens and tokens that failed to parse are
				// returned unchanged.
				if (JwtToken != null && JwtToken.ValidTo <= DateTime.UtcNow.AddMinutes(1))
				{
					var idServiceProxy = CreateIdentityServiceProxy();
					if (idServiceProxy.isM2MAuthentication())
					{
						AccessToken = idServiceProxy.GetAccessToken();
					}
				}
				return _accessToken;
			}
			set
			{
				_accessToken = value;
				// Setting the token also parses it as a JWT so the getter can check its expiry; a
				// value that fails to parse leaves JwtToken null.
				try
				{
					JwtToken = new JwtSecurityToken(_accessToken);
				}
				catch (Exception)
				{
					JwtToken = null;
				}
			}
		}
		public string Scope { get; set; }
		public string ClientId { get; set; }
		public string ClientSecret { get; set; }

		[Obsolete("L'authentification par clé publique n'est plus supportée")]
		public string PublicKey { get; set; }

		internal string ConnectTemplateName { get; set; }
		private Dictionary<string, string> extraParameters = new Dictionary<string, string>();
		public Dictionary<string, string> ExtraParameters
		{
			get
			{
				// The audience entry is added on first read from the environment unless the caller
				// already supplied one; a dictionary assigned through the setter gets it added on
				// its next read.
				if (!extraParameters.ContainsKey("audience"))
				{
					extraParameters.Add("audience", Manager.Environment.GetEdiAudience());
				}
				return extraParameters;
			}
			set { extraParameters = value; }
		}

		private EnvironmentConfigs _environnementConfigs => _manager.Environment;
		public IClientUserInfos UserInfo { get; private set; }
		public string LoginResultDetails
		{
			get
			{
				if (_getLoginResultDetails != null)
				{
					return _getLoginResultDetails.Invoke();
				}
				return string.Empty;
			}
		}

		public OAuthHelper(EdiPostFrontManager manager)
		{
			_manager = manager;
			_apiCall = new OAuthApiHelper(this);
			PasCall = new OAuthPasHelper(this);
			// The app setting overrides the connect template name; without it DefaultTemplateName
			// is used.
			ConnectTemplateName = ConfigurationManager.AppSettings["EdiPostFront.ConnectTemplateName"] ?? DefaultTemplateName;
			_ediWebBrowser = new EdiPortalWebBrowser()
			{
				UrlEdiOnlinePortal = _environnementConfigs.UrlEdiOnlinePortal
			};
		}

		private IIdentityServiceProxy CreateIdentityServiceProxy(bool userInteract = false)
		{
			// The iframe URL callback only queries the API when handed a non-empty token;
			// otherwise it yields an empty string.
			Func<string, string> getiframeurl = (token) => !string.IsNullOrEmpty(token) ? _apiCall.TryGetUrlConnectToEdiOnline() : string.Empty;

			return _manager.CreateIdentityServiceProvider(ClientId, ClientSecret, Scope, ExtraParameters, userInteract, getiframeurl, out _getLoginResultDetails);
		}

		public void SetFrontApiAuthorizationHeaders(WebClient client, TypeFlux typeFlux, string customerCode = null)
		{
			client.Headers.Add(HttpRequestHeader.Authorization, SecurityConstants.BearerPrefix + Manager.OAuthHelper.AccessToken);
			// The customer code header is sent only when non-empty, while the flow type header is
			// always added.
			if (!string.IsNullOrEmpty(customerCode))
			{
				client.Headers.Add(HeaderKeyCustomerCode, customerCode);
			}
			client.Headers.Add(HeaderKeyTypeFlux, typeFlux.ToString());
		}

		public bool Connect(bool userInteraction)
		{
			// Blocks the caller until the STA task completes; ConnectAsync catches its own
			// exceptions and returns the outcome as a bool.
			var connectTask = AsyncUtil.StartSTATaskInvoke<bool>(async () => await ConnectAsync(userInteraction));
			connectTask.Wait();

			return connectTask.Result;
		}

		public void Disconnect()
		{
			AsyncUtil.StartSTATaskInvoke(new Func<Task>(DisconnectAsync))
				.Wait();
		}

		public async Task<bool> ConnectAsync(bool userInteraction)
		{
			try
			{
				// Resets the status and the manager's errors so the result reflects only this
				// attempt.
				_connectCompleted = 0;

				_manager.LastException = null;
				_manager.LastErrorMessage = string.Empty;

				var idServiceProxy = CreateIdentityServiceProxy(userInteraction);

				string initialToken = AccessToken;

				// An existing token is reused only with a machine-to-machine proxy; interactive
				// flows and an empty token always request a new one.
				if (string.IsNullOrEmpty(initialToken) || !idServiceProxy.isM2MAuthentication())
				{
					AccessToken = await idServiceProxy.GetAccessTokenAsync()
						.ConfigureAwait(continueOnCapturedContext);
				}

				if (_manager.CheckEdiUser)
				{
					// User infos are fetched only when the token changed; with the same token the
					// cached UserInfo just reapplies its customer code.
					if (AccessToken != initialToken)
					{
						if (!HandleUserInfos(userInteraction))
						{
							// Failing registration signs the user out and records an error, so
							// ConnectAsync reports failure.
							await DisconnectAsync()
								.ConfigureAwait(continueOnCapturedContext);
							// Keeps any exception DisconnectAsync recorded; otherwise records a
							// not-registered error so the method returns false.
							_manager.LastException = _manager.LastException ?? new InvalidOperationException("Utilisateur non enregistré sur Edi Online.");
						}
					}
					else if (UserInfo?.CodeOctave != null)
					{
						_manager.CustomerCode = UserInfo.CodeOctave;
					}
				}
			}
			catch (Exception e)
			{
				// A wrapped not_registered CloudID error is absorbed after opening the portal, so
				// the connect counts as successful; any other exception signs out when a token
				// exists and is then stored, after DisconnectAsync has reset LastException.
				var resultException = CheckNotRegisteredUserException(e);
				if (resultException != null)
				{
					if (!string.IsNullOrEmpty(AccessToken))
					{
						await DisconnectAsync()
							.ConfigureAwait(continueOnCapturedContext);
					}
					_manager.LastException = resultException;
				}
			}

			_connectCompleted = (_manager.LastException == null) ? +1 : -1;
			return _manager.LastException == null;
		}

		public async Task ConnectAsync(bool userInteraction, Action<bool> onCompleted)
		{
			var result = await ConnectAsync(userInteraction);
			onCompleted?.Invoke(result);
		}

		public async Task DisconnectAsync()
		{
			try
			{
				_disconnectCompleted = 0;

				_manager.LastException = null;
				_manager.LastErrorMessage = string.Empty;

				// The token is cleared before the proxy call, so it is gone locally even when the
				// proxy's disconnect throws.
				AccessToken = string.Empty;

				var idServiceProxy = CreateIdentityServiceProxy();

				await idServiceProxy.DisconnectAsync()
					.ConfigureAwait(continueOnCapturedContext);
				_disconnectCompleted = +1;
			}
			catch (Exception e)
			{
				_manager.LastException = e;
				_disconnectCompleted = -1;
			}
		}

		public async Task DisconnectAsync(Action onCompleted)
		{
			await DisconnectAsync();
			onCompleted?.Invoke();
		}

		private bool HandleUserInfos(bool userInteraction)
		{
			// Without a token, registration is not checked and the method reports success.
			if (!string.IsNullOrEmpty(AccessToken))
			{
				GetUserInfo(true);
				// Prompts only when the first fetch succeeded, interaction is allowed and no
				// CodeOctave is known; after the portal opens, infos are read again without
				// exceptions and a still missing CodeOctave means failure.
				if (!GetUserInfoFailed && userInteraction && !CheckRegistrationUser())
				{
					OpenEdiOnline();
					GetUserInfo(false);
					if (!CheckRegistrationUser())
					{
						return false;
					}
				}
			}
			return true;
		}

		private Exception CheckNotRegisteredUserException(Exception ex)
		{
			// Only an OAuthCloudIDWebException carried as the inner exception with description
			// not_registered qualifies.
			if (ex.InnerException is OAuthCloudIDWebException oauthException && oauthException.ErrorDescription == NotRegistered)
			{
				_manager.LastException = null; //Not regular exception
				OpenEdiOnline();
				return null;
			}
			return ex;
		}

		private bool CheckRegistrationUser()
		{
			return !string.IsNullOrEmpty(UserInfo?.CodeOctave);
		}

		private void GetUserInfo(bool exceptionOnError)
		{
			try
			{
				// On an exception UserInfo is not assigned and keeps its previous value; only the
				// failure flag changes.
				UserInfo = _apiCall.GetClientUserInfos(exceptionOnError);
				if (UserInfo?.CodeOctave != null)
				{
					_manager.CustomerCode = UserInfo.CodeOctave;
				}
				GetUserInfoFailed = false;
			}
			catch
			{
				GetUserInfoFailed = true;
			}
		}

		public string UrlIndexAccount => _environnementConfigs.UrlEdiPortal + "Public/Account/IndexAccount.aspx?";

		private void OpenEdiOnline()
		{
			if (string.IsNullOrEmpty(AccessToken))
			{
				return;
			}

			var url = _environnementConfigs.UrlEdiOnlinePortal + "#/?";
			if (string.IsNullOrEmpty(url))
			{
				_manager.LastErrorMessage = "Impossible d'obtenir l'url de connexion Edi Online.";
				return;
			}

			OpenEdiOnlineUrl(url);
		}

		public void OpenEdiOnlineDsnWithFilter(int dsnFilter, string startDate, string endDate, string siret)
		{
			if (string.IsNullOrEmpty(AccessToken))
			{
				return;
			}

			var url = _apiCall.GetUrlConnectToEdiOnlineDsnWithFilter(dsnFilter, startDate, endDate, siret);

			if (string.IsNullOrEmpty(url))
			{
				_manager.LastErrorMessage = "Impossible d'obtenir l'url de navigation Edi Online avec ses paramètres dsn.";
				return;
			}

			OpenEdiOnlineUrl(url);
		}

		private void OpenEdiOnlineUrl(string url)
		{
			// The browser gets the current token before it navigates to the URL.
			_ediWebBrowser.SetAccessToken(AccessToken)
						   .OpenEdiOnline(url);
		}

		public IClientUserInfos GetEdiUserInfos()
		{
			try
			{
				// Unlike GetUserInfo, this leaves UserInfo and the customer code untouched; an
				// error is stored and null returned.
				return _apiCall.GetClientUserInfos(exceptionOnError: true);
			}
			catch (Exception e)
			{
				_manager.LastException = e;
				return null;
			}
		}

		public Claim[] GetSsoUserInfos()
		{
			try
			{
				// Builds a proxy without user interaction; claims come only from proxies
				// implementing IIdentityUserInfos, otherwise an error message is set and an empty
				// array returned.
				var idService = _manager.CreateIdentityServiceProvider(ClientId, ClientSecret, Scope, ExtraParameters);
				if (idService is IIdentityUserInfos)
				{
					return (idService as IIdentityUserInfos).GetUserInfo(AccessToken).ToArray();
				}
				_manager.LastErrorMessage = "Méthode non implémentée pour ce mode d'authentification";
			}
			catch (Exception e)
			{
				_manager.LastException = e;
			}

			return Array.Empty<Claim>();
		}

		public UserInfoResponse GetOpenIdUserInfos()
		{
			try
			{
				UserInfoResponse result = OpenIdHelper.GetOAuthUserInfosResponse(AccessToken);
				// An error response is still returned to the caller after its error is copied to
				// the manager; null is returned only when the call throws.
				if (result.IsError)
				{
					_manager.LastErrorMessage = result.Error;
					_manager.LastException = result.Exception;
				}
				return result;
			}
			catch (Exception e)
			{
				_manager.LastException = e;
				return null;
			}
		}

		/// <summary>
		/// Explicit interface members forward to the public members; the connect and disconnect
		/// statuses are reachable only through the interface.
		/// </summary>
		string IOAuthHelper.AccessToken { get => AccessToken; set => AccessToken = value; }
		string IOAuthHelper.Scope { get => Scope; set => Scope = value; }
		string IOAuthHelper.ClientId { get => ClientId; set => ClientId = value; }
		IOAuthApiHelper IOAuthHelper.ApiCall => ApiCall;
		IOAuthPasHelper IOAuthHelper.PasCall => PasCall;
		int IOAuthHelper.ConnectCompleted => _connectCompleted;
		int IOAuthHelper.DisconnectCompleted => _disconnectCompleted;
		bool IOAuthHelper.Connect(bool userInteraction)
		{
			return Connect(userInteraction);
		}
		void IOAuthHelper.Disconnect()
		{
			Disconnect();
		}
		void IOAuthHelper.OpenEdiOnline()
		{
			OpenEdiOnline();
		}
		void IOAuthHelper.OpenEdiOnlineDsnWithFilter(int DsnFilter, string StartDate, string EndDate, string Siret)
		{
			OpenEdiOnlineDsnWithFilter(DsnFilter, StartDate, EndDate, Siret);
		}
	}
}
