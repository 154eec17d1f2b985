/*
 * Base exception for the cloud connector service errors, carrying an optional
 * CloudConnectorServiceError code beside the message. The message-only and inner-exception
 * constructors set Error to None; only the third constructor records a specific code.
 */
using CalneLia.Core.Services;
using System;

namespace CalneLia.Core.Exceptions.CloudConnectorService
{
    public class CloudConnectorServiceException : Exception
    {
        public CloudConnectorServiceException(string message) : base(message)
        {
            this.Error = CloudConnectorServiceError.None;
        }

        public CloudConnectorServiceException(string message, Exception innerException) : base(message, innerException)
        {
            this.Error = CloudConnectorServiceError.None;
        }

        public CloudConnectorServiceException(string message, CloudConnectorServiceError error) : base(message)
        {
            this.Error = error;
        }

        public CloudConnectorServiceError Error { get; }
    }
}
