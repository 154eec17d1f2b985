namespace Valdera.Kernel.Core
{
    /// <summary>
    /// Class UbiTransactionException.
    /// </summary>
    public class UbiTransactionException : UbiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UbiTransactionException" /> class.
        /// </summary>
        /// <param name="errorContainer">The error container.</param>
        public UbiTransactionException(UbiErrorContainer errorContainer)
            : base(errorContainer)
        {
        }
    }
}
