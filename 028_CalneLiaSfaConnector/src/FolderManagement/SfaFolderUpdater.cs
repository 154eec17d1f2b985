/*
 * Pushes a company contact's changes to its cloud client, sending only the parts that differ from
 * the last sync. Each part (the client itself, then address, e-mail, phone and cell phone) is
 * turned into a model and hashed, and its hash is compared with the one kept in the given sync
 * context. Only parts whose hash differs are sent, reusing the cloud Ids recorded in the context.
 * The address needs the cloud's address locales, so they are fetched before it is built. Last, the
 * client is read back from the cloud and stored in the shared folders sync context, so the next
 * call compares against what the cloud now holds.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Erm;
using CalneLia.Core.Model.Contact;
using CalneLia.SfaConnector.FolderManagement.Extensions;
using CalneLia.SfaConnector.Migration;

namespace CalneLia.SfaConnector.FolderManagement
{
    /// <summary>
    /// Sends to the cloud client what changed in the folder since the last sync: each part whose hash differs
    /// from the one recorded in the sync context is sent again.
    /// </summary>
    internal class SfaFolderUpdater : ISfaFolderUpdater
    {
        private readonly IErmClient ermClient;
        private readonly ISfaFoldersSyncContext foldersSyncContext;

        public SfaFolderUpdater(IErmClient ermClient, ISfaFoldersSyncContext foldersSyncContext)
        {
            this.ermClient = ermClient;
            this.foldersSyncContext = foldersSyncContext;
        }

        public async Task UpdateErmClientFromContactAsync(Guid tenantId, Guid ermClientId, SfaFolderSyncContext syncContext, ICompanyRole company, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Without a context or a company nothing is sent and the shared sync context is not
            // refreshed.
            if (syncContext == null || company == null)
            {
                return;
            }

            var client = company.ToClientModel();
            // A hash equal to the recorded one means the cloud already has this data, so the call
            // is skipped.
            if (client.ComputeHash() != syncContext.ClientHash)
            {
                await ermClient.UpdateClientAsync(tenantId, ermClientId, client, cancellationToken).ConfigureAwait(false);
            }

            var lookups = new MigrationLookups();
            // Only one page is read: page 1 with up to 250 locales. A locale beyond that is not in
            // the lookups when the address is built.
            var addressLocales = await ermClient.GetAddressLocalesAsync(tenantId, cancellationToken, null, null, 1, 250).ConfigureAwait(false);
            foreach (var locale in addressLocales.Items)
            {
                // Locales are keyed by name, so with two locales of the same name the later one
                // wins.
                lookups.AddressLocales[locale.Name] = locale;
            }

            var address = company.ToAddressModel(lookups);
            // A null address, e-mail or phone means the company has none; that part is skipped and
            // nothing is sent to remove it.
            if (address != null && address.ComputeHash() != syncContext.AddressHash)
            {
                // With no Id recorded in the context, Guid.Empty is sent as the address Id.
                address.Id = syncContext.AddressId ?? Guid.Empty;
                await ermClient.UpdateClientAddressAsync(tenantId, ermClientId, address, cancellationToken).ConfigureAwait(false);
            }

            var email = company.ToEmailAddressModel();
            if (email != null && email.ComputeHash() != syncContext.EmailHash)
            {
                email.Id = syncContext.EmailId ?? Guid.Empty;
                await ermClient.UpdateClientEmailAddressAsync(tenantId, ermClientId, email, cancellationToken).ConfigureAwait(false);
            }

            var phone = company.ToPhoneNumberModel();
            if (phone != null && phone.ComputeHash() != syncContext.PhoneNumberHash)
            {
                phone.Id = syncContext.PhoneNumberId ?? Guid.Empty;
                await ermClient.UpdateClientPhoneNumberAsync(tenantId, ermClientId, phone, cancellationToken).ConfigureAwait(false);
            }

            var cellPhone = company.ToCellPhoneNumberModel();
            if (cellPhone != null && cellPhone.ComputeHash() != syncContext.CellPhoneNumberHash)
            {
                cellPhone.Id = syncContext.CellPhoneNumberId ?? Guid.Empty;
                // The cell phone goes through the same phone-number call and is told apart only by
                // the Id and hash that the context keeps for it.
                await ermClient.UpdateClientPhoneNumberAsync(tenantId, ermClientId, cellPhone, cancellationToken).ConfigureAwait(false);
            }

            // The sync context now holds what the cloud holds.
            foldersSyncContext.AddOrUpdate(await ermClient.GetClientByIdAsync(tenantId, ermClientId, cancellationToken).ConfigureAwait(false));
        }
    }
}
