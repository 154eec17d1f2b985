/*
 * Exposes the authenticator, ledger and settings services as read-only properties. It adds checks
 * on permission, registration and activation, lookup and creation of folders by company code, and
 * inbound and outbound folder sync by client Guid.
 */
using CalneLia.Core.Model.Contact;
using System;
using System.Threading.Tasks;

namespace CalneLia.Core.Services
{
    public interface ISfaService
    {
        ISfaAuthenticator Authenticator
        {
            get;
        }

        ILedgerService LedgerService
        {
            get;
        }

        ISfaSettingsService SettingsService
        {
            get;
        }

        bool IsSfaAllowed();
        bool IsSfaRegistered();
        bool IsSfaActivated();
        bool IsCurrentUserAllowToUseSfa();

        Guid GetErmClientIdByCompanyCode(string companyCode);
        /// <summary>
        /// The client Guid is returned through the out parameter, alongside the bool result.
        /// </summary>
        bool IsSfaFolder(string companyCode, out Guid ermClientId);
        bool CreateSfaFolder(string companyCode);

        Task<bool> GetUserHasAccessToClientAsync(Guid clientId);

        void InboundSyncSfaFolder(Guid ermClientId);
        void OutboundSyncSfaFolder(Guid ermClientId);
    }
}
