namespace CalneLia.BusinessCloud.Organisation.Request
{
    using System;

    /// <summary>
    /// Delete product instance setting request.
    /// </summary>
    public class DeleteProductInstanceSettingRequest
    {
        /// <summary>
        /// Created once per instance, so two requests with equal values still have different
        /// signatures.
        /// </summary>
        private readonly Guid signature = Guid.NewGuid();

        /// <summary>
        /// Gets the account id.
        /// </summary>
        public Guid AccountId { get; set; }

        /// <summary>
        /// Gets the product instance id.
        /// </summary>
        public Guid ProductInstanceId { get; set; }

        /// <summary>
        /// Gets the key.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Request signature for overriding cache.
        /// </summary>
        /// <returns>A signature string.</returns>
        internal string GetRequestSignature()
        {
            return this.signature.ToString();
        }
    }
}
