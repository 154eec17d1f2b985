/*
 * Calls OAuthClient endpoints on the EDI portal and the EDI Online portal, sending the
 * OAuthHelper's access token as a bearer header. Get throws on failure, while TryGet logs the
 * exception message against the manager and returns default; most public calls go through TryGet.
 * Client user infos are kept in a process-wide cache keyed by a SHA-256 of the access token, so
 * all instances share entries for the same token.
 */
using Sage.EdiPostFront.ComModels;
using Sage.EdiPostFront.Configs.Model;
using Sage.EdiPostFront.Core;
using Sage.EdiPostFront.OAuthModels;
using System;
using System.Configuration;
using System.Net;
using System.Security.Cryptography;
using System.Text;

using LazyCache;

namespace Sage.EdiPostFront
{
    public class OAuthApiHelper : IOAuthApiHelper
    {
        private static readonly IAppCache _userInfoCache = new CachingService();

        private readonly OAuthHelper _oAuthHelper;
        private readonly int _expirationDelay;

        private EnvironmentConfigs _environnementConfigs => _oAuthHelper.Manager.Environment;

        public OAuthApiHelper(OAuthHelper oAuthHelper)
        {
            _oAuthHelper = oAuthHelper;
            // A missing, non-numeric or zero setting gives 3600 seconds. A negative value is kept
            // and turns off caching of user infos.
            if (!int.TryParse(ConfigurationManager.AppSettings["EdiPostFront.CacheExpirationDelay"], out _expirationDelay) || _expirationDelay == 0)
            {
                _expirationDelay = 60 * 60; //1 heure
            }
        }

        public OAuthDsnInformer[] GetIndicatorByPeriodSiren(string StartDate, string EndDate, string Siret)
        {
            // Parses with the current culture. A bad string throws FormatException here, before
            // any logging catch.
            return GetIndicatorByPeriodSiren(DateTime.Parse(StartDate), DateTime.Parse(EndDate), Siret);
        }

        public OAuthDsnInformer[] GetIndicatorByPeriodSiren(DateTime StartDate, DateTime EndDate, string Siret)
        {
            // The ToShortDateString round trip drops the time, so a start at 14:30 on day x is
            // sent as 00:00 on day x.
            StartDate = Convert.ToDateTime(StartDate.ToShortDateString());
            //EndDate add one day to include all event during endTime= x day 00:00:00 -> x+1  00:00:00
            EndDate = Convert.ToDateTime(EndDate.AddDays(1).ToShortDateString());

            // Format s gives yyyy-MM-ddTHH:mm:ss. The Siret argument is sent as the Siren query
            // value.
            var path = $@"Dsn/GetIndicatorByPeriodSiren?StartDate={StartDate.ToString("s")}&EndDate={EndDate.ToString("s")}&Siren={Siret}";
            return TryGet<OAuthDsnInformer[]>(path, false);
        }

        IDsnInformer[] IOAuthApiHelper.GetIndicatorByPeriodSiren(string StartDate, string EndDate, string Siret)
        {
            var result = this.GetIndicatorByPeriodSiren(StartDate, EndDate, Siret);
            return result;
        }

        public string GetUrlConnectToEdiOnline()
        {
            var path = @"Url/GetUrlConnectToEdiOnline";
            return TryGet<string>(path, true);
        }

        /// <summary>
        /// Despite its name it calls Get directly: only a WebException becomes null, and any other
        /// exception reaches the caller.
        /// </summary>
        public string TryGetUrlConnectToEdiOnline()
        {
            try
            {
                var path = @"Url/GetUrlConnectToEdiOnline";
                return Get<string>(path, true);
            }
            catch (WebException)
            {
                return null;
            }
        }

        string IOAuthApiHelper.GetUrlConnectToEdiOnline()
        {
            return this.GetUrlConnectToEdiOnline();
        }

        public string GetUrlConnectToEdiOnlineDsnWithFilter(long DsnFilter, string StartDate, string EndDate, string Siret)
        {
            return GetUrlConnectToEdiOnlineDsnWithFilter(DsnFilter, DateTime.Parse(StartDate), DateTime.Parse(EndDate), Siret);
        }

        public string GetUrlConnectToEdiOnlineDsnWithFilter(long DsnFilter, DateTime StartDate, DateTime EndDate, string Siret)
        {
            var path = $@"Url/GetUrlConnectToEdiOnlineDsnWithFilter?filters={DsnFilter}&StartDate={StartDate.ToString("s")}&EndDate={EndDate.ToString("s")}&Siren={Siret}";
            return TryGet<string>(path, true);
        }

        string IOAuthApiHelper.GetUrlConnectToEdiOnlineDsnWithFilter(int DsnFilter, string StartDate, string EndDate, string Siret)
        {
            return GetUrlConnectToEdiOnlineDsnWithFilter(DsnFilter, StartDate, EndDate, Siret);
        }

        IClientUserInfos IOAuthApiHelper.GetClientUserInfos()
        {
            return GetClientUserInfos();
        }

        public IClientUserInfos GetClientUserInfos()
        {
            return GetClientUserInfos(false);
        }

        internal IClientUserInfos GetClientUserInfos(bool exceptionOnError)
        {
            // A null token hashes as empty text, so all calls without a token share one cache key.
            var accessTokenSign = GetTokenSignature(_oAuthHelper.AccessToken);
            try
            {
                var userInfo = _userInfoCache.Get<IClientUserInfos>(accessTokenSign) ?? InitUserInfo(exceptionOnError);
                // Only results with a non-empty CodeOctave are cached, so a null or incomplete
                // result is fetched again next time. A cache hit is re-added too, which resets its
                // expiry to now plus the delay.
                if (!string.IsNullOrEmpty(userInfo?.CodeOctave) && _expirationDelay > 0)
                {
                    var absoluteExpiration = DateTimeOffset.Now.AddSeconds(_expirationDelay);
                    _userInfoCache.Add(accessTokenSign, userInfo, absoluteExpiration);
                }
                return userInfo;
            }
            catch
            {
                // Drops this token's entry so the next call fetches fresh data. With
                // exceptionOnError false, fetch errors are swallowed by TryGet and don't reach
                // here.
                _userInfoCache.Remove(accessTokenSign);
                throw;
            }
        }

        private static string GetTokenSignature(string token)
        {
            using (var sha256 = SHA256.Create())
            {
                var hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(token ?? string.Empty));
                // BitConverter yields uppercase hex pairs joined by dashes; removing the dashes
                // gives a 64-character key.
                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }

        internal IClientUserInfos InitUserInfo(bool exceptionOnError)
        {
            if (exceptionOnError)
            {
                return Get<ClientUserInfos>("RegisterAccount/GetClientUserInfos", false);
            }
            else
            {
                return TryGet<ClientUserInfos>("RegisterAccount/GetClientUserInfos", false);
            }
        }

        public string GetUsers()
        {
            return TryGet<string>("ClientUsers/GetUsers", false);
        }

        private Uri oAuthApiUrl
        {
            get
            {
                // Append trims slashes at the joint, so a base with or without a trailing slash
                // gives the same OAuthClient root.
                return new Uri(_environnementConfigs.UrlEdiPortal).Append("OAuthClient");
            }
        }
        private Uri oAuthApiEdiOnlineUrl
        {
            get
            {
                return new Uri(_environnementConfigs.UrlEdiOnlinePortal).Append("OAuthClient");
            }
        }

        private T Get<T>(string suburl, bool ediOnline)
        {
            WebClient webClient = new WebClient { Encoding = System.Text.Encoding.UTF8 };
            using (webClient)
            {             
                // A fresh WebClient per call carries the token current at call time. HTTP errors
                // surface as WebException.
                webClient.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + _oAuthHelper.AccessToken);
                var url = (ediOnline ? oAuthApiEdiOnlineUrl : oAuthApiUrl).Append(suburl);
                return webClient.DownloadString(url).ConvertWebServiceResult<T>();
            }
        }

        private T TryGet<T>(string suburl, bool ediOnline)
        {
            try
            {
                return Get<T>(suburl, ediOnline);
            }
            catch (Exception e)
            {
                // Only the message is logged, so the manager records a new Exception with that
                // text and leaves LastHttpErrorCode unchanged.
                Log.Error(e.Message, _oAuthHelper.Manager);
                return default(T);
            }
        }
    }
}
