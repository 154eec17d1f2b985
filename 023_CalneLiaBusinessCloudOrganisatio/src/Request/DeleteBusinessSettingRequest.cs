namespace CalneLia.BusinessCloud.Organisation.Request
{
    using System;

    /// <summary>
    /// Delete business setting request.
    /// </summary>
    public class DeleteBusinessSettingRequest
    {
        /// <summary>
        /// Each instance gets its own new Guid, which keeps the signatures distinct even when the
        /// values are equal.
        /// </summary>
        private readonly Guid signature = Guid.NewGuid();

        /// <summary>
        /// Gets the business id.
        /// </summary>
        public Guid BusinessId { get; set; }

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
