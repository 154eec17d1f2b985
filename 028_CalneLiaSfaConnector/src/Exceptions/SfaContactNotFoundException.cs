using System;

namespace CalneLia.SfaConnector.Exceptions
{
    /// <summary>
    /// Exception used when Sfa and generics doesn't contain a contact.
    /// </summary>
    public class SfaContactNotFoundException : Exception
    {
        /// <inheritdoc />
        public SfaContactNotFoundException()
        {
        }

        /// <inheritdoc />
        public SfaContactNotFoundException(string message)
            : base(message)
        {
        }

        /// <inheritdoc />
        public SfaContactNotFoundException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }
}
