/*
 * Creates HttpClient instances and handlers that route every request through
 * SbcApiRetryPolicyHandler. Without an inner handler, a new HttpClientHandler does the actual
 * sending.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using CalneLia.Core.Log;

namespace CalneLia.BusinessCloud.Common.HttpClient
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class SbcHttpClientFactory
    {
        public static System.Net.Http.HttpClient CreateDefaultVelnoVelClient(ILogger logger)
        {
            return new System.Net.Http.HttpClient(CreateDefaultVelnoVelMessageHandler(logger));
        }

        public static HttpMessageHandler CreateDefaultVelnoVelMessageHandler(ILogger logger)
        {
            return new SbcApiRetryPolicyHandler(logger);
        }

        /// <summary>
        /// The given inner handler becomes the one the retry pipeline calls for each attempt.
        /// </summary>
        public static HttpMessageHandler CreateDefaultVelnoVelMessageHandler(ILogger logger, HttpMessageHandler innerHandler)
        {
            return new SbcApiRetryPolicyHandler(logger, innerHandler);
        }
    }
}
