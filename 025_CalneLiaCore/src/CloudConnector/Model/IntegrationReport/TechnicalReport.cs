/*
 * Records an unexpected failure as a message and an exception. The exception is excluded from
 * Json.NET output, so serialized reports carry only the message.
 */
using Newtonsoft.Json;
using System;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport
{
    public class TechnicalReport
    {
        public TechnicalReport(string message, Exception exception)
        {
            Message = message;
            Exception = exception;
        }

        [JsonIgnore]
        public Exception Exception { get; }

        public string Message { get;  }
    }
}
