namespace CalneLia.BusinessCloud.Organisation.Request
{
    using System;

    using CalneLia.BusinessCloud.Organisation.Infrastructure;

    /// <summary>
    /// Request to apply a tenant product setting.
    /// </summary>
    public class ApplyTenantProductSettingRequest
    {
        /// <summary>
        /// The signature is fixed once when the object is created, so each instance gets its own
        /// signature even when two instances hold the same values.
        /// </summary>
        private readonly Guid signature = Guid.NewGuid();

        /// <summary>
        /// Gets the tenant id.
        /// </summary>
        public Guid TenantId { get; set; }

        /// <summary>
        /// Gets the product code.
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// Gets the key.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Request signature for overriding cache.
        /// </summary>
        /// <returns>A signature string.</returns>
        internal string GetRequestSignature()
        {
            return this.signature.ToString();
        }

        /// <summary>
        /// Converts the request to a webclient request.
        /// </summary>
        /// <returns>A webclient request.</returns>
        internal V1ApplyTenantProductSettingRequestModel ToRequest()
        {
            // TenantId, ProductCode and Key are not part of this body. IsActive is always true
            // and both modes are always Public, whatever the caller has set.
            return new V1ApplyTenantProductSettingRequestModel
                       {
                           ReadMode = V1ApplyTenantProductSettingRequestModelReadMode.Public,
                           WriteMode = V1ApplyTenantProductSettingRequestModelWriteMode.Public,
                           Value = this.Value,
                           IsActive = true,
                           Schema = null
                       };
        }
    }
}
