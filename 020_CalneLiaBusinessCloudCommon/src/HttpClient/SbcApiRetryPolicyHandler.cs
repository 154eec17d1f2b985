/*
 * Wraps every outgoing request in a Polly pipeline built once in the constructor. Strategies added
 * first are outermost. A 3-minute timeout therefore bounds the whole call, including all retries.
 * Inside it, one retry reacts to the status codes listed below. The innermost retry repeats a 403
 * whose body carries the missing-tenant code. Both retries allow int.MaxValue attempts, so in
 * practice they stop only on success, a non-matching result, the timeout or cancellation.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Polly;
using CalneLia.Core.Log;

namespace CalneLia.BusinessCloud.Common.HttpClient
{
    internal class SbcApiRetryPolicyHandler : DelegatingHandler
    {
        private const string RetryAfter = "Retry-After";
        private const HttpStatusCode Locked = (HttpStatusCode)423;
        private const HttpStatusCode TooManyRequests = (HttpStatusCode)429;
        /// <summary>
        /// Any response with one of these statuses is retried, and this includes 202 Accepted as
        /// well as the error codes.
        /// </summary>
        private readonly HttpStatusCode[] retryAbleCodes = new[]
        {
            HttpStatusCode.Accepted,
            HttpStatusCode.RequestTimeout,
            Locked,
            TooManyRequests,
            HttpStatusCode.InternalServerError,
            HttpStatusCode.BadGateway,
            HttpStatusCode.ServiceUnavailable
        };

        private ResiliencePipeline<HttpResponseMessage> pipeline;

        public SbcApiRetryPolicyHandler([NotNull] ILogger logger)
            : this(logger, new HttpClientHandler())
        {
        }

        public SbcApiRetryPolicyHandler([NotNull] ILogger logger, [NotNull] HttpMessageHandler innerHandler)
            : base(innerHandler)
        {
            // When the timeout fires, Polly logs here and then throws TimeoutRejectedException to
            // the caller instead of returning a response.
            var timeoutOptions = new Polly.Timeout.TimeoutStrategyOptions()
            {
                Timeout = TimeSpan.FromMinutes(3),
                OnTimeout = args =>
                {
                    logger.Error("Timeout limit has been exceeded");
                    return new ValueTask();
                },
            };

            var retryDelayOption = new Polly.Retry.RetryStrategyOptions<HttpResponseMessage>()
            {
                DelayGenerator = args =>
                {
                    // Retry-After is read as a number of seconds, so "5" waits 5 seconds. Single
                    // requires exactly one header value.
                    if (args.Outcome.Result != null && args.Outcome.Result.Headers.TryGetValues(RetryAfter, out var values))
                    {
                        var retryAfter = Convert.ToDouble(values.Single());
                        logger.Debug($"DelayGenerator {retryAfter}");

                        return new ValueTask<TimeSpan?>(TimeSpan.FromSeconds(retryAfter));
                    }

                    // Without that header, the delay is a constant 500 ms between attempts.
                    return new ValueTask<TimeSpan?>(TimeSpan.FromMilliseconds(500));
                },
                ShouldHandle = new Polly.PredicateBuilder<HttpResponseMessage>().HandleResult(x => retryAbleCodes.Contains(x.StatusCode)),
                OnRetry = args =>
                {
                    logger.Debug($"RetryAble Http Status Code ({args.Outcome.Result?.StatusCode}) attempt nr: {args.AttemptNumber} - exception : {args.Outcome.Exception}" +
                    $" {Environment.NewLine}Request : {args.Outcome.Result?.RequestMessage} - Request content {args.Outcome.Result?.Content} - Reason Phrase : {args.Outcome.Result?.ReasonPhrase}");

                    return new ValueTask();
                },
                MaxRetryAttempts = int.MaxValue
            };

            // The delay starts at 250 ms and doubles on each attempt: 250, 500, 1000 ms and so on.
            var retryMissingTenantOptions = new Polly.Retry.RetryStrategyOptions<HttpResponseMessage>() {
                BackoffType = DelayBackoffType.Exponential,
                Delay = TimeSpan.FromMilliseconds(250),
                ShouldHandle = new Polly.PredicateBuilder<HttpResponseMessage>().HandleResult(httpResponseMessage =>
                {
                    // Only 403 responses are examined, so other statuses pass through without
                    // reading the body.
                    if (httpResponseMessage.StatusCode != HttpStatusCode.Forbidden)
                    {
                        return false;
                    }

                    var isTenantMissing = false;
                    try
                    {
                        // The body is read synchronously inside the predicate. Any failure while
                        // reading or parsing counts as "not a missing tenant", so the 403 is
                        // returned as is.
                        isTenantMissing = SbcErrorReader.ReadCodeAsync(httpResponseMessage).ConfigureAwait(false).GetAwaiter().GetResult() == SbcErrorReader.MissingTenantCode;
                    }
                    catch
                    {
                    }

                    return isTenantMissing;
                }),
                OnRetry = args =>
                {
                    logger.Debug($"Retry on missing tenant option: {args.AttemptNumber}");
                    return new ValueTask();
                },
                MaxRetryAttempts = int.MaxValue
            };

            pipeline = new ResiliencePipelineBuilder<HttpResponseMessage>()
                                .AddTimeout(timeoutOptions)
                                .AddRetry(retryDelayOption)
                                .AddRetry(retryMissingTenantOptions)
                                .Build();
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage req, CancellationToken cancellationToken)
        {
            // The same request message is handed to the inner handler on every attempt, and the
            // token flows through for cancellation.
            return await pipeline.ExecuteAsync(async cToken => {
                return await base.SendAsync(req, cToken).ConfigureAwait(false);
            }, cancellationToken).ConfigureAwait(false);
        }
    }
}
