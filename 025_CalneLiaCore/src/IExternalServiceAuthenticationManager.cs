/*
 * Asynchronously returns an access token string for a given organization id.
 */
using System;
using System.Threading.Tasks;

namespace CalneLia.Core
{
    public interface IExternalServiceAuthenticationManager
    {
        Task<string> GetAccessToken(Guid organizationId);
    }
}
