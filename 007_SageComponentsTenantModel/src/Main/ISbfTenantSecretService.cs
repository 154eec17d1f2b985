/*
 * Service contract giving the login and password for one database server location.
 */
using Sage.Common.Tools.Services;
using Sage.Components.Tenant.Model.Cache;
using System.Security;

namespace Sage.Components.Tenant.Model.Main
{
    public interface ISbfTenantSecretService : ISctService
    {          
        string GetLogin(ISbfDbServerLocation serverLocation);
        /// <summary>
        /// Returned as a SecureString, unlike the login.
        /// </summary>
        SecureString GetPassword(ISbfDbServerLocation serverLocation);
    }
}
