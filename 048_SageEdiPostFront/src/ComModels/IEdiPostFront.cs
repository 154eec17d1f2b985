using System;
using System.Runtime.InteropServices;

namespace Sage.EdiPostFront.ComModels
{
    /// <summary>
    /// COM entry point of <see cref="EdiPostFront"/>.
    /// </summary>
    [ComVisible(true)]
    public interface IEdiPostFront
    {
        IEdiPostFrontManager CreateManager(enEnvironement environement, string scope, string cle);
        IEdiPostFrontManager CreateManager(enEnvironement environement, string scope, string cle, string customerCode);
        IEdiPostFrontManager CreatePostFrontManager(enEnvironement environement, string clientId, string customerCode);
        IEdiPostFrontManager CreatePostFrontManagerWithAudience(enEnvironement environement, string scope, string clientId, string customerCode, string audience);
        IEdiPostFrontManager CreatePostFrontManagerAuthType(enAuthorisationType authType, enEnvironement environement, string scope, string clientId, string customerCode, string audience);
        IEdiPostFrontManager CreatePostFrontManagerWithScope(enEnvironement environement, string scope, string clientId, string customerCode);
        Type GetType();
    }

    /// <summary>
    /// COM view of <see cref="EdiPostFrontManager"/>.
    /// </summary>
    [ComVisible(true)]
    public interface IEdiPostFrontManager
    {
        IOAuthHelper OAuthHelper { get; }
        IEdiFpocClient EdiFpocClient { get; }
        IPlatformCertificateHelper PlatformCertificateHelper { get; }
        string LastErrorMessage { get; }
        string LastExceptionString { get; }
        int LastHttpErrorCode { get; set; }
        string CustomerCode { get; set; }
        bool OnLine { get; set; }
        bool CheckEdiUser { get; set; }
        enEnvironement Environement { get; set; }
        enAuthorisationType AuthorisationType { get; set; }
    }

    /// <summary>
    /// COM view of <see cref="OAuthHelper"/>: sign-in to the EDI services and the EDI Online portal.
    /// </summary>
    [ComVisible(true)]
    public interface IOAuthHelper
    {
        string AccessToken { get; set; }
        string Scope { get; set; }
        string ClientId { get; set; }
        IOAuthApiHelper ApiCall { get; }
        IOAuthPasHelper PasCall { get; }
        /// <summary>0 while running, +1 on success, -1 on failure.</summary>
        int ConnectCompleted { get; }
        int DisconnectCompleted { get; }
        bool Connect(bool userInteraction);
        void Disconnect();
        void OpenEdiOnline();
        void OpenEdiOnlineDsnWithFilter(int DsnFilter, string StartDate, string EndDate, string Siret);
    }

    [ComVisible(true)]
    public interface IOAuthApiHelper
    {
        IDsnInformer[] GetIndicatorByPeriodSiren(string StartDate, string EndDate, string Siret);
        string GetUrlConnectToEdiOnline();
        string GetUrlConnectToEdiOnlineDsnWithFilter(int DsnFilter, string StartDate, string EndDate, string Siret);
        IClientUserInfos GetClientUserInfos();
    }

    [ComVisible(true)]
    public interface IOAuthPasHelper
    {
        Pas.PasRequest.IPasRequestResponse RequestCrm(string Siret);
        Pas.PasRequest.IPasRequestResponse RequestCrm(string Siret, string customerCode);
        Pas.PasResultCrm.IPasResultResponse GetCrm(string CrmId);
        Pas.PasResultCrm.IPasResultResponse GetCrm(string CrmId, string customerCode);
    }

    [ComVisible(true)]
    public interface IEdiFpocClient
    {
        IFpoc[] GetLastsForSiren(string siren);
        IFpoc[] GetLastsForSiren(string siren, string customerCode);
    }

    /// <summary>
    /// EDI account of the signed-in user; CodeOctave is the customer code.
    /// </summary>
    [ComVisible(true)]
    public interface IClientUserInfos
    {
        string CodeOctave { get; }
    }

    /// <summary>
    /// One DSN indicator returned for a period and a company.
    /// </summary>
    [ComVisible(true)]
    public interface IDsnInformer
    {
    }

    /// <summary>
    /// One FPOC returned for a company.
    /// </summary>
    [ComVisible(true)]
    public interface IFpoc
    {
    }

    /// <summary>
    /// Kept for COM compatibility: certificate sign-in is no longer supported.
    /// </summary>
    [ComVisible(true)]
    public interface IPlatformCertificateHelper
    {
    }

    /// <summary>
    /// Environment of the EDI services. Production and PROD name Prod; Testing and TEST name PreProd.
    /// </summary>
    [ComVisible(true)]
    public enum enEnvironement
    {
        Prod = 0,
        PreProd = 1,
        Dev = 2,
        Qa = 3,
        Localhost = 4,
        Production = Prod,
        PROD = Prod,
        Testing = PreProd,
        TEST = PreProd
    }

    /// <summary>
    /// Kept for COM compatibility: the choice of sign-in type is no longer supported.
    /// </summary>
    [ComVisible(true)]
    public enum enAuthorisationType
    {
    }
}
