/*
 * Identifiers and license details of one product instance, including license expiry;
 * SfaInfoStorage copies these fields to and from the stored site data.
 */
using System;

namespace CalneLia.SfaConnector.Models
{
    public class ProductInstanceInfo
    {
        public Guid Id { get; set; }
        public Guid TenantId { get; set; }
        public string ProductCode { get; set; }
        public Guid ProductLicenseId { get; set; }
        public string ProductLicenseType { get; set; }
        public DateTime ProductLicenseExpires { get; set; }
    }
}
