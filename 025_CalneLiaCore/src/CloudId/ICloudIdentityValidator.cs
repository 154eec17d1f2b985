namespace CalneLia.Core.CloudId
{
    /// <summary>
    /// Checks applied to an identity after sign-in; failures surface as exceptions, not return
    /// values.
    /// </summary>
    public interface ICloudIdentityValidator
    {
        /// <summary>
        /// Validates the identity and throws an exception if validation fails.
        /// </summary>
        /// <param name="identity">User's cloud identity containing the CloudId claim.</param>
        void ValidateIdentity(ICloudIdentity identity);

        /// <summary>
        /// Validates the identity against stored email if available, and triggers migration if needed.
        /// </summary>
        /// <param name="identity">User's cloud identity containing email and CloudId information.</param>
        /// <param name="emailConflictValidator">Email conflict validator.</param>
        void ValidateIdentityEmail(ICloudIdentity identity, System.Func<string, string, bool> emailConflictValidator);
    }
}
