// Stands in for the exceptions of the Sage ID sign-in library (Sage.Authorisation.SageId.CloudId).
using System;

namespace Sage.Authorisation.SageId.CloudId
{
    /// <summary>The sign-in was cancelled or could not be shown.</summary>
    public class CloudIdClientCancelledException : Exception
    {
        public CloudIdClientCancelledException(string message) : base(message) { }
    }

    /// <summary>A sign-in was needed but the caller suppressed user interaction.</summary>
    public class CloudIdClientUserInteractionSuppressedException : Exception
    {
        public CloudIdClientUserInteractionSuppressedException(string message) : base(message) { }
    }

    /// <summary>The tokens could not be read as a valid identity.</summary>
    public class CloudIdIdentityValidationException : Exception
    {
        public CloudIdIdentityValidationException(string message, Exception innerException) : base(message, innerException) { }
    }
}
