/*
 * Renders a request or response as raw HTTP text for logging. The output is the start line, then
 * message headers, then content headers (one line per value), a blank line, and the body only when
 * it is not blank. The request form allows a request with no content. The response form reads
 * Content and its headers without a null check.
 */
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace CalneLia.BusinessCloud.Common.HttpClient
{
    public static class HttpClientExtensions
    {
        public static async Task<string> ToRawStringAsync(this HttpRequestMessage request)
        {
            var sb = new StringBuilder();

            var request_line = $"{request.Method} {request.RequestUri} HTTP/{request.Version}";
            sb.AppendLine(request_line);

            foreach (var header in request.Headers)
            {
                foreach (var value in header.Value)
                {
                    var header_line = $"{header.Key}: {value}";
                    sb.AppendLine(header_line);
                }
            }

            if (request.Content?.Headers != null)
            {
                foreach (var header in request.Content.Headers)
                {
                    foreach (var value in header.Value)
                    {
                        var header_line = $"{header.Key}: {value}";
                        sb.AppendLine(header_line);
                    }
                }
            }

            // This blank line separates the headers from the body, as in the HTTP wire format.
            sb.AppendLine();

            // When there is no content, a completed null string is awaited instead, so the body
            // step below is skipped.
            var content = await (request.Content?.ReadAsStringAsync() ?? Task.FromResult<string>(null));
            if (!string.IsNullOrWhiteSpace(content))
            {
                sb.AppendLine(content);
            }

            return sb.ToString();
        }

        public static async Task<string> ToRawStringAsync(this HttpResponseMessage response)
        {
            var sb = new StringBuilder();

            // The numeric code is used, so NotFound prints as "404 Not Found" together with
            // ReasonPhrase.
            var status = (int)response.StatusCode;
            var status_line = $"HTTP/{response.Version} {status} {response.ReasonPhrase}";
            sb.AppendLine(status_line);

            foreach (var header in response.Headers)
            {
                foreach (var value in header.Value)
                {
                    var header_line = $"{header.Key}: {value}";
                    sb.AppendLine(header_line);
                }
            }

            foreach (var header in response.Content.Headers)
            {
                foreach (var value in header.Value)
                {
                    var header_line = $"{header.Key}: {value}";
                    sb.AppendLine(header_line);
                }
            }

            sb.AppendLine();

            var content = await response.Content.ReadAsStringAsync();
            if (!string.IsNullOrWhiteSpace(content))
            {
                sb.AppendLine(content);
            }

            return sb.ToString();
        }
    }
}
