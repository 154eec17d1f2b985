using Sage.EdiPostFront.ComModels;

namespace Sage.EdiPostFront.OAuthModels
{
    /// <summary>
    /// EDI account of the signed-in user, as RegisterAccount/GetClientUserInfos returns it.
    /// </summary>
    public class ClientUserInfos : IClientUserInfos
    {
        public string CodeOctave { get; set; }
    }

    /// <summary>
    /// One DSN indicator, as Dsn/GetIndicatorByPeriodSiren returns it.
    /// </summary>
    public class OAuthDsnInformer : IDsnInformer
    {
    }
}
