/*
 * Keeps an in-memory cache of SfaFolderSyncContext snapshots, keyed by client id. AddOrUpdate
 * condenses a GetClientByIdResponse into ids and hashes of its parts and stamps it with the
 * current UTC time. NeedUpdate uses that stamp to decide whether a client changed since it was
 * last stored. TryGet hands back the stored snapshot so callers can compare ids and hashes.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using CalneLia.BusinessCloud.Erm.Responses;

namespace CalneLia.SfaConnector.FolderManagement
{
    class SfaFoldersSyncContext : ISfaFoldersSyncContext
    {
        /// <summary>
        /// Static, so every instance shares one cache; the concurrent dictionary allows calls from
        /// several threads, and no shown code removes entries.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, SfaFolderSyncContext> context =
            new ConcurrentDictionary<Guid, SfaFolderSyncContext>();

        public bool TryGet(Guid clientId, out SfaFolderSyncContext syncContext)
        {
            return context.TryGetValue(clientId, out syncContext);
        }

        public void AddOrUpdate(GetClientByIdResponse client)
        {
            if (client == null)
            {
                throw new ArgumentNullException(nameof(client), "Client cannot be null");
            }

            var clientModel = client.ToClientModel();
            // Guid.ToString() yields lowercase hyphenated text, so the literal must be written the
            // same way to match; a null collection or no match leaves null.
            var siretNumber =
                client.AdditionalRegistrationNumbers?.FirstOrDefault(x =>
                    x.RegistrationNumberType.Id.ToString() == "02fdb001-877f-f964-c069-506b8de8bf2e");
            var rcsNumber =
                client.AdditionalRegistrationNumbers?.FirstOrDefault(x =>
                    x.RegistrationNumberType.Id.ToString() == "93617929-f335-30ae-5cf1-4fa9d7113800");
            // Phone type ids are compared as plain strings, so the match is exact and
            // case-sensitive.
            var cellPhone =
                client.OtherPhoneNumberses?.FirstOrDefault(p =>
                    p.PhoneNumberType.Id == "7b54beb0-a25a-4ac8-189f-081be47f9914");
            var workPhone =
                client.OtherPhoneNumberses?.FirstOrDefault(p =>
                    p.PhoneNumberType.Id == "218dddb0-8aea-3feb-17cc-1363bf7de8a0");

            // An address can carry several types, so one address may fill more than one of these
            // three roles; the first matching address wins.
            var registeredOfficeAddress =
                client.OtherAddresses?.FirstOrDefault(x => x.AddressTypes.Any(y => y.Id == "a5f5bc4c-df8b-20a2-902f-2d3c2dbef897"));
            var billingAddress =
                client.OtherAddresses?.FirstOrDefault(x => x.AddressTypes.Any(y => y.Id == "dc214429-c215-40b2-d3fe-3056174478ab"));
            var tradingAddress =
                client.OtherAddresses?.FirstOrDefault(x => x.AddressTypes.Any(y => y.Id == "bf1e8b5c-c3a0-a926-87cc-bfbf31a25912"));
            
            // Null-conditional access makes a missing part yield a null Id and Hash instead of
            // throwing.
            var syncContext = new SfaFolderSyncContext
            {
                ClientId = client.Id,
                ClientHash = clientModel?.ComputeHash(),
                AddressId = client.MainAddress?.Id,
                AddressHash = client.MainAddress?.ComputeHash(),
                EmailId = client.MainEmailAddress?.Id,
                EmailHash = client.MainEmailAddress?.ComputeHash(),
                PhoneNumberId = client.MainPhoneNumber?.Id,
                PhoneNumberHash = client.MainPhoneNumber?.ComputeHash(),
                CellPhoneNumberId = cellPhone?.Id,
                CellPhoneNumberHash = cellPhone?.ComputeHash(),
                WorkPhoneNumberId = workPhone?.Id,
                WorkPhoneNumberHash = workPhone?.ComputeHash(),
                SiretRegistrationNumberId = siretNumber?.Id,
                SiretRegistrationNumberHash = siretNumber?.ComputeHash(),
                RcsRegistrationNumberId = rcsNumber?.Id,
                RcsRegistrationNumberHash = rcsNumber?.ComputeHash(),
                SubTypeId = client.SubType?.Id,
                TradingAddressId = tradingAddress?.Id,
                TradingAddressHash = tradingAddress?.ComputeHash(),
                BillingAddressId = billingAddress?.Id,
                BillingAddressHash = billingAddress?.ComputeHash(),
                RegisteredOfficeAddressId = registeredOfficeAddress?.Id,
                RegisteredOfficeAddressHash = registeredOfficeAddress?.ComputeHash(),
                IndustryCode = client.IndustryCodes?.FirstOrDefault()?.IndustryCode,
                LastSyncTime = DateTime.UtcNow
            };

            // The update delegate ignores the old value, so the newest snapshot always replaces
            // the whole entry.
            context.AddOrUpdate(client.Id, syncContext, (key, oldValue) => syncContext);
        }

        /// <summary>
        /// Returns true for unknown clients or when either time is missing. Example: LastSyncTime
        /// 10:00 UTC with updatedAt 10:01 gives true, while 10:00 or 09:59 gives false.
        /// </summary>
        public bool NeedUpdate(Guid clientId, DateTimeOffset? updatedAt)
        {
            if (context.TryGetValue(clientId, out var syncContext))
            {
                if (syncContext.LastSyncTime.HasValue && updatedAt.HasValue)
                {
                    // LastSyncTime is a UTC DateTime, so its implicit conversion to DateTimeOffset
                    // gets a zero offset, and the comparison is made on absolute instants.
                    return updatedAt.Value > syncContext.LastSyncTime.Value;
                }
            }

            return true;
        }
    }
}
