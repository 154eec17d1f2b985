/*
 * Holds the per-client snapshot that SfaFoldersSyncContext.AddOrUpdate builds: an id and a content
 * hash for the client and each linked entity, the sub-type, the first industry code, and when the
 * snapshot was taken. Each Id/Hash pair is null when the client has no matching entity.
 */
using System;

namespace CalneLia.SfaConnector.FolderManagement
{
    public class SfaFolderSyncContext
    {
        /// <summary>
        /// Key under which the snapshot is stored in the shared dictionary.
        /// </summary>
        public Guid ClientId { get; set; }

        public string ClientHash { get; set; }

        public Guid? AddressId { get; set; }

        public string AddressHash { get; set; }

        public Guid? EmailId { get; set; }

        public string EmailHash { get; set; }

        public Guid? PhoneNumberId { get; set; }

        public string PhoneNumberHash { get; set; }

        public Guid? CellPhoneNumberId { get; set; }

        public string CellPhoneNumberHash { get; set; }

        public Guid? WorkPhoneNumberId { get; set; }

        public string WorkPhoneNumberHash { get; set; }

        public Guid? SiretRegistrationNumberId { get; set; }

        public string SiretRegistrationNumberHash { get; set; }

        public Guid? RcsRegistrationNumberId { get; set; }

        public string RcsRegistrationNumberHash { get; set; }

        public Guid? SubTypeId { get; set; }

        public string IndustryCode { get; set; }

        /// <summary>
        /// Set to the UTC time the snapshot was built; NeedUpdate compares incoming update times
        /// against it.
        /// </summary>
        public DateTime? LastSyncTime { get; set; }

        public Guid? TradingAddressId { get; set; }

        public string TradingAddressHash { get; set; }

        public Guid? BillingAddressId { get; set; }

        public string BillingAddressHash { get; set; }

        public Guid? RegisteredOfficeAddressId { get; set; }

        public string RegisteredOfficeAddressHash { get; set; }
    }
}
