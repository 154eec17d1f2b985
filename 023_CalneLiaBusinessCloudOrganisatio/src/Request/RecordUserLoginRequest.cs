namespace CalneLia.BusinessCloud.Organisation.Request
{
    using System;

    using CalneLia.BusinessCloud.Organisation.Infrastructure;

    /// <summary>
    /// Request to record a user login.
    /// </summary>
    public class RecordUserLoginRequest
    {
        /// <summary>
        /// Every login recorded through this request reports this platform. Callers have no way to
        /// change it.
        /// </summary>
        private const string Platform = "sage";

        /// <summary>
        /// Gets or sets tenant Id.
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// Gets or sets product code.
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// Gets or sets business Id.
        /// </summary>
        public Guid? BusinessId { get; set; }

        /// <summary>
        /// Converts the request to a webclient request.
        /// </summary>
        /// <returns>A webclient request.</returns>
        internal V1RecordUserLoginByJWTRequestModel ToRequest()
        {
            // Null ids and a null product code are passed through unchanged.
            return new V1RecordUserLoginByJWTRequestModel
            {
                BusinessId = this.BusinessId,
                ProductCode = this.ProductCode,
                TenantId = this.TenantId,
                Platform = Platform
            };
        }
    }
}
