/*
 * Carries an error kind and, for HTTP failures, a status code alongside the usual message and
 * inner exception.
 */
using System;

namespace CalneLia.Core.CloudConnector.LinkUp
{
    public class LinkUpServiceException : Exception
    {
        private readonly LinkUpServiceError error;
        /// <summary>
        /// Stays 0 unless the status-code constructor is used, so 0 means no HTTP status was
        /// recorded.
        /// </summary>
        private readonly int httpStatusCode;

        /// <summary>
        /// Given only an error kind, the base message is the empty string.
        /// </summary>
        public LinkUpServiceException(LinkUpServiceError error) 
            : base(string.Empty)
        {
            this.error = error;

            httpStatusCode = 0;
        }

        public LinkUpServiceException(LinkUpServiceError error, string message) 
            : base(message)
        {
            this.error = error;

            httpStatusCode = 0;
        }

        public LinkUpServiceException(LinkUpServiceError error, string message, Exception innerException)
            : base(message, innerException)
        {
            this.error = error;

            httpStatusCode = 0;
        }

         /// <summary>
         /// Chains to the message constructor, which sets the kind to HttpError and the status to
         /// 0, and then overwrites the status. For example, (404, "x") gives Error HttpError and
         /// HttpStatusCode 404.
         /// </summary>
         public LinkUpServiceException(int httpStatusCode, string message)
            : this(LinkUpServiceError.HttpError, message)
        {
            this.httpStatusCode = httpStatusCode;
        }

        public LinkUpServiceError Error
        {
            get { return error; }
        }

        public int HttpStatusCode
        {
            get { return httpStatusCode; }
        }
    }
}
