/*
 * Builds the exception raised for a failed HTTP call and pulls the service's error code out of the
 * response body. The constructor stores the status, raw body and headers, parses the body with
 * SbcErrorReader for the code and its details, and looks up a description only when a non-blank
 * code was found. The base message joins the caller's message, the parsed code, the status and a
 * clipped body. ToString puts the code, its description and the correlation id first, then the
 * full body. The generic subclass also carries a typed result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;

namespace CalneLia.BusinessCloud.Common.HttpClient
{
    public class ApiException : Exception
    {
        public int StatusCode { get; private set; }

        public string Response { get; private set; }

        public string SbcErrorCode { get; private set; }

        public SbcErrorCodeDetail[] SbcErrorCodeDetails { get; private set; }

        public string SbcErrorCodeDescription { get; set; }

        public string SbcErrorDetails { get; private set; }

        /// <summary>
        /// Read from the headers on every access, so it is an empty string when the header is
        /// absent.
        /// </summary>
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        public string CorrelationId => GetHeaderValue("x-correlation-id");

        public IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; private set; }

        /// <summary>
        /// The message body is cut to 512 characters, so a 2000-character response shows only its
        /// first 512 and a null response shows "(null)". The full text stays in Response.
        /// </summary>
        public ApiException(string message, int statusCode, string response, IReadOnlyDictionary<string, IEnumerable<string>> headers, Exception innerException)
            : base(message + "\n\n" + SbcErrorReader.ReadError(response).Item1 + "\n\nStatus: " + statusCode +
                   "\nResponse: \n" + (response == null ? "(null)" : response.Substring(0, response.Length >= 512 ? 512 : response.Length)), innerException)
        {
            StatusCode = statusCode;
            Response = response;
            Headers = headers;

            var error = SbcErrorReader.ReadError(Response);

            // A missing code becomes an empty string, so the blank check below skips the
            // description lookup and SbcErrorCodeDescription stays null.
            SbcErrorCode = error.Item1 ?? string.Empty;
            SbcErrorCodeDetails = error.Item2;

            if (!string.IsNullOrWhiteSpace(SbcErrorCode))
            {
                SbcErrorCodeDescription = SbcErrorReader.ReadCodeDescription(SbcErrorCode);
            }
        }

        public override string ToString()
        {
            return $"{GetSbcErrorCodeMessage(SbcErrorCode, SbcErrorCodeDescription, CorrelationId)} HTTP Response: \n\n{Response}\n\n{base.ToString()}";
        }

        private string GetHeaderValue(string header)
        {
            // Several values for one header are joined with ";", so two ids "a" and "b" read as
            // "a;b".
            if (!Headers.TryGetValue(header, out var values))
                return string.Empty;

            return string.Join(";", values);
        }

        private static string GetSbcErrorCodeMessage(string sbcErrorCode, string sbcErrorCodeDescription, string correlationId)
        {
            return $"SBC Error Code: {sbcErrorCode} (Description: {sbcErrorCodeDescription}) (CorrelationId: {correlationId})";
        }
    }

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class ApiException<TResult> : ApiException
    {
        public TResult Result { get; private set; }

        public ApiException(string message, int statusCode, string response, IReadOnlyDictionary<string, IEnumerable<string>> headers, TResult result, Exception innerException)
            : base(message, statusCode, response, headers, innerException)
        {
            Result = result;
        }
    }
}
