/*
 * Models the JSON replies of a PAS result query and supplies an OAuth token provider for the
 * identity service. PasResultResponse carries the query parameters, status, count and a list of
 * PasResultCrm entries. Each entry holds its file as raw text and, through FileClearContent, as
 * readable text: base64 gzip data is unpacked on first read and the outcome is cached.
 * IdentityCloudIdOauthProvider gets access tokens in one of two modes, fixed at construction by
 * the M2M flag: a client-credentials request over HTTP, or an interactive Auth0 login in an
 * embedded browser. Blocking wrappers run its async calls through AsyncUtil and wait on them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.Client;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Results;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Sage.CloudID.OAuthClient;
using Sage.CloudID.OAuthClient.WPF;
using Sage.EdiPostFront.ComModels.Pas;
using Sage.EdiPostFront.ComModels.Pas.PasRequest;
using Sage.EdiPostFront.ComModels.Pas.PasResultCrm;
using Sage.EdiPostFront.OAuthProviders;
using Sage.EdiPostFront.OAuthProviders.Contracts;
using Sage.EdiPostFront.OAuthProviders.Helpers;
using Sage.EdiPostFront.PasModels;
using Sage.EdiPostFront.PasModels.PasRequest;
using Auth0.OidcClient;
using IdentityModel.OidcClient.Browser;
using UserInfoResult = IdentityModel.OidcClient.Results.UserInfoResult;

namespace Sage.EdiPostFront.PasModel.PasResultCrm
{
    /// <summary>
    /// One result entry read from JSON; the explicit interface members hand the same values out
    /// read-only, with the date turned into text.
    /// </summary>
    public class PasResultCrm : IPasResultCrm
    {
        /// <summary>
        /// Cache for FileClearContent, filled by ConvertContent; while it is null each read of
        /// FileClearContent runs the conversion again.
        /// </summary>
        string _fileClearContent;

        public string IdEnvoi { get; set; }
        public DateTime DatePublication { get; set; }
        public string Regime { get; set; }
        public string Fraction { get; set; }
        /// <summary>
        /// StringEnumConverter reads and writes these enums as their member names instead of as
        /// integers.
        /// </summary>
        [JsonConverter( typeof( StringEnumConverter ) )]
        public PasCrmResultat Resultat { get; set; }
        [JsonConverter( typeof( StringEnumConverter ) )]
        public PasCrmCompression Compression { get; set; }
        [JsonConverter( typeof( StringEnumConverter ) )]
        public PasDsnNature NatureDsn { get; set; }
        public string FileName { get; set; }
        public string FileContent { get; set; }
        /// <summary>
        /// Lazily decoded file text; repeated reads reuse the cached value once it is non-null.
        /// </summary>
        public string FileClearContent => _fileClearContent ?? ConvertContent();
        string IPasResultCrm.IdEnvoi => IdEnvoi;
        /// <summary>
        /// The "s" pattern gives the sortable yyyy-MM-ddTHH:mm:ss form, with no fractional seconds
        /// and no time-zone offset.
        /// </summary>
        string IPasResultCrm.DatePublication => DatePublication.ToString( "s" );
        string IPasResultCrm.Regime => Regime;
        string IPasResultCrm.Fraction => Fraction;
        PasCrmResultat IPasResultCrm.Resultat => Resultat;
        PasCrmCompression IPasResultCrm.Compression => Compression;
        PasDsnNature IPasResultCrm.NatureDsn => NatureDsn;
        string IPasResultCrm.FileName => FileName;
        string IPasResultCrm.FileContent => FileContent;
        string IPasResultCrm.FileClearContent => FileClearContent;

        //==================================================================

        string ConvertContent()
        {
            // When the content is not gzip, it is returned unchanged as plain text.
            var result = FileContent;

            if ( Compression == PasCrmCompression.Gzip ) {
                using ( var streamRead = new MemoryStream() )
                using ( var streamWrite = new MemoryStream() ) {
                    // Gzip content arrives base64-encoded, so it is decoded to bytes before
                    // decompression; malformed base64 throws FormatException here.
                    byte[] compressedBytes = Convert.FromBase64String( FileContent );
                    streamWrite.Write( compressedBytes, 0, compressedBytes.Length );
                    // Rewind so that GZipStream reads the compressed bytes from the start rather
                    // than from the end left by Write.
                    streamWrite.Position = 0;

                    // leaveOpen is true, so disposing the GZipStream leaves streamWrite open for
                    // its own using block to dispose.
                    using ( GZipStream gzip = new GZipStream( streamWrite, CompressionMode.Decompress, true ) ) { gzip.CopyTo( streamRead ); }

                    // Rewind the output so the reader sees all the decompressed bytes;
                    // StreamReader decodes them as UTF-8 unless a byte order mark says otherwise.
                    streamRead.Position = 0;
                    result = new StreamReader( streamRead ).ReadToEnd();
                }
            }

            _fileClearContent = result;
            return result;
        }
    }
}

namespace Sage.EdiPostFront.PasModel.PasResultCrm
{
    /// <summary>
    /// Envelope of a result query: the parameters echoed back, the status, the CRM id, a count and
    /// the entries.
    /// </summary>
    public class PasResultResponse : IPasResultResponse
    {
        public PasQueryParameters Parameters { get; set; }
        [JsonConverter( typeof( StringEnumConverter ) )]
        public PasResultStatus Status { get; set; }
        public string CrmID { get; set; }
        public int Count { get; set; }
        /// <summary>
        /// A missing or null Data is skipped when reading, and a null list is left out when
        /// writing.
        /// </summary>
        [JsonProperty( NullValueHandling = NullValueHandling.Ignore )]
        public List<PasResultCrm> Data { get; set; }

        IPasQueryParameters IPasResultResponse.Parameters => Parameters;
        PasResultStatus IPasResultResponse.Status => Status;
        string IPasResultResponse.CrmID => CrmID;
        int IPasResultResponse.Count => Count;
        IPasResultCrm[] IPasResultResponse.Data
        {
            get
            {
                // Null Data yields an empty array, so callers can loop without a null check; each
                // read builds a new array.
                IPasResultCrm[] result = Data?.ToArray() ?? new IPasResultCrm[0];
                return result;
            }
        }
    }
}

namespace Sage.EdiPostFront.PasModels
{
    public class PasQueryParameters : IPasQueryParameters
    {
        public string Siret { get; set; }
    }
}

namespace Sage.EdiPostFront.PasModels.PasRequest
{
    public class PasRequestResponse : IPasRequestResponse
    {
        public PasQueryParameters Parameters { get; set; }
        public string CrmID { get; set; }

        IPasQueryParameters IPasRequestResponse.Parameters => Parameters;
        string IPasRequestResponse.CrmID => CrmID;
    }
}

namespace Sage.EdiPostFront.OAuthProviders
{
    /// <summary>
    /// A single instance keeps the last login details and the Auth0 client between calls, so token,
    /// logout and user-info calls share state.
    /// </summary>
    public class IdentityCloudIdOauthProvider : IIdentityServiceProxy, IIdentityUserInfos
    {
        private readonly IdentityEnvironment _platform;
        private readonly string _clientId;
        private readonly string _clientSecret;
        private readonly string _scope;
        /// <summary>
        /// Extra fields sent with the token request or the interactive login.
        /// </summary>
        private readonly Dictionary<string, string> _loginExtraParameters;
        /// <summary>
        /// Rebuilt on each interactive login; logout and user-info calls build it only if it is
        /// still null.
        /// </summary>
        private Auth0Client _auth0Client;
        private IWebProxy _proxy;
        /// <summary>
        /// Set by token requests and logout; read back through GetLoginResultDetails.
        /// </summary>
        private string _loginResultDetails;
        /// <summary>
        /// True selects the client-credentials flow; false selects the interactive browser login.
        /// </summary>
        private readonly bool _isM2MAuthentication;

        public string GetDomain()
        {
            return _platform.GetCloudIdDomain();
        }

        public IdentityCloudIdOauthProvider(IdentityEnvironment platform, string clientId, string clientSecret, string scope, bool isM2MAuthentication, Dictionary<string, string> extraParameters)
        {
            _platform = platform;
            _clientId = clientId;
            _clientSecret = clientSecret;
            _scope = scope;
            _isM2MAuthentication = isM2MAuthentication;
            _loginExtraParameters = extraParameters;
        }

        public IdentityCloudIdOauthProvider SetProxy(IWebProxy proxy)
        {
            _proxy = proxy;
            return this;
        }

        public async Task<string> GetAccessTokenAsync()
        {
            if (_isM2MAuthentication)
            {
                var tokenResponse = await IdentityGetTokenAsync().ConfigureAwait(false);
                // Details are cleared to an empty string before the error is thrown, so a failed
                // call leaves no stale details from an earlier success.
                this._loginResultDetails = !tokenResponse.IsError ? tokenResponse.GetTokenResponseDetails() : string.Empty;
                if (tokenResponse.IsError)
                {
                    throw new OAuthCloudIdException(tokenResponse.Error);
                }
                return tokenResponse.AccessToken;
            }
            else
            {
                var loginResult = await IdentityLoginAsync().ConfigureAwait(false);
                this._loginResultDetails = !loginResult.IsError ? loginResult.GetLoginResultDetails() : string.Empty;
                if (loginResult.IsError)
                {
                    throw new OAuthCloudIdException(loginResult.Error);
                }
                return loginResult.AccessToken;
            }
        }

        public async Task DisconnectAsync()
        {
            await this.LogoutAsync();
        }

        public string GetAccessToken()
        {
            // Blocks until the task ends; through Result, a failure surfaces wrapped in an
            // AggregateException.
            return AsyncUtil.StartSTATaskInvoke(() => this.GetAccessTokenAsync()).Result;
        }

        public void Disconnect()
        {
            AsyncUtil.StartSTATaskInvoke(() => this.LogoutAsync()).Wait();
        }

        public string GetLoginResultDetails()
        {
            return this._loginResultDetails;
        }

        /// <summary>
        /// Returns null in M2M mode, but GetAccessTokenAsync only calls it in interactive mode.
        /// </summary>
        async Task<LoginResult> IdentityLoginAsync()
        {
            if (_isM2MAuthentication)
            {
                return await Task.FromResult<LoginResult>(null);
            }
            // A fresh client per login means the values read from the fields at this moment are
            // the ones used.
            this._auth0Client = this.BuildAuth0Client();
            // The extra parameters are copied into a new dictionary, so LoginAsync never receives
            // the stored dictionary itself.
            var parameters = new Dictionary<string, string>();
            foreach (var extraParam in _loginExtraParameters)
            {
                parameters.Add(extraParam.Key, extraParam.Value);
            }
            return await _auth0Client.LoginAsync(parameters).ConfigureAwait(false);
        }

        async Task<TokenResponse> IdentityGetTokenAsync()
        {
            if (!_isM2MAuthentication)
            {
                return await Task.FromResult<TokenResponse>(null);
            }
            return await this.RequestTokenAsync("https://" + GetDomain() + "/oauth/token", _clientId, _clientSecret, _scope, _loginExtraParameters).ConfigureAwait(false);
        }

        async Task<TokenResponse> RequestTokenAsync(string address, string clientId, string clientSecret, string scope, Dictionary<string, string> extraParameters)
        {
            ClientCredentialsTokenRequest request = new ClientCredentialsTokenRequest
            {
                Address = address,
                ClientId = clientId,
                ClientSecret = clientSecret,
                Scope = scope
            };

            // Each extra pair is added to the request parameters and sent along with the client
            // id, secret and scope.
            if (extraParameters != null)
            {
                foreach (KeyValuePair<string, string> keyValuePair in extraParameters)
                    request.Parameters.Add(keyValuePair);
            }

            // The HttpClient is created for this one request and disposed once the response has
            // been read.
            using (HttpClient httpClient = new HttpClient())
                return await httpClient.RequestClientCredentialsTokenAsync(request, new CancellationToken());
        }

        /// <summary>
        /// M2M mode keeps no session, so logout only records a message in the login details;
        /// interactive mode signs out through the Auth0 client.
        /// </summary>
        async Task LogoutAsync()
        {
            if (_isM2MAuthentication)
            {
                this._loginResultDetails = "AccessToken cleared";
                return;
            }

            this._auth0Client = this._auth0Client ?? this.BuildAuth0Client();
            var resultType = await this._auth0Client.LogoutAsync().ConfigureAwait(false);
            if (resultType != BrowserResultType.Success)
                resultType.ToString();
        }

        public async Task<UserInfoResult> GetUserInfosAsync(string accessToken)
        {
            if (_isM2MAuthentication)
            {
                return await Task.FromResult<UserInfoResult>(null);
            }
            
            // Reuses the client from an earlier login if there is one, otherwise builds one with
            // the same settings.
            this._auth0Client = this._auth0Client ?? this.BuildAuth0Client();
            var userInfoResult = await this._auth0Client.GetUserInfoAsync(accessToken).ConfigureAwait(false);
            if (userInfoResult.IsError)
            {
                // An error reply becomes an OAuthCloudIdException carrying the error text instead
                // of returning a failed result.
                throw new OAuthCloudIdException(userInfoResult.Error);
            }
            return userInfoResult;
        }

        /// <summary>
        /// Unwraps the claims from the full user-info result.
        /// </summary>
        public async Task<IEnumerable<Claim>> GetUserInfoAsync(string accessToken)
        {
            return (await this.GetUserInfosAsync(accessToken)).Claims;       
        }

        public IEnumerable<Claim> GetUserInfo(string accessToken)
        {
            return AsyncUtil.StartSTATaskResult(async () => await this.GetUserInfoAsync(accessToken));
        }

        private Auth0Client BuildAuth0Client()
        {
            // The client signs in through an embedded Chromium window of 1024 by 768, using this
            // provider's domain and client id.
            return new Auth0Client(new Auth0ClientOptions
            {
                Domain = this.GetDomain(),
                ClientId = _clientId,
                Browser = new SignInWebBrowserChromium("Sign in with Sage ID", 1024, 768, true, null, true)
            });
        }

        public bool isM2MAuthentication()
        {
            return _isM2MAuthentication;
        }
    }
}
