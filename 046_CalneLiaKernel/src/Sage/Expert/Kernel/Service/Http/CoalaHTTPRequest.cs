using System;
using System.Collections.Generic;
using System.Globalization;

namespace Sage.Expert.Kernel.Service.Http
{
    /// <summary>
    /// An HTTP request received by the local server, with its lines ended by a carriage return:
    /// the request line, the headers, an empty line, then the body.
    /// </summary>
    public class CoalaHTTPRequest
    {
        public enum methodHTTP
        {
            UNKNOWN,
            GET,
            POST,
            PUT,
            DELETE
        }

        private readonly List<string> logLines = new List<string>();

        public CoalaHTTPRequest(string request)
        {
            Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            SdataParameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            Body = string.Empty;
            Date = DateTime.Now;

            int headerEnd = request.IndexOf("\r\r", StringComparison.Ordinal);
            string head = headerEnd < 0 ? request : request.Substring(0, headerEnd);
            if (headerEnd >= 0)
                Body = request.Substring(headerEnd + 2);

            string[] lines = head.Split('\r');
            string[] requestLine = lines[0].Split(' ');
            if (requestLine.Length < 2)
            {
                Malformed = true;
                return;
            }

            methodHTTP method;
            Method = Enum.TryParse(requestLine[0], false, out method) ? method : methodHTTP.UNKNOWN;
            FullUrl = requestLine[1];
            Url = FullUrl;

            int query = FullUrl.IndexOf('?');
            if (query >= 0)
            {
                foreach (string parameter in FullUrl.Substring(query + 1).Split('&'))
                {
                    int equal = parameter.IndexOf('=');
                    if (equal > 0)
                        SdataParameters[Uri.UnescapeDataString(parameter.Substring(0, equal))] = Uri.UnescapeDataString(parameter.Substring(equal + 1)).Trim('\'');
                }
            }

            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0)
                    Headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
            }

            string value;
            if (Headers.TryGetValue("If-None-Match", out value))
                IfNoneMatch = value;
            DateTime date;
            if (Headers.TryGetValue("Date", out value) && DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                Date = date;
        }

        public bool Malformed { get; private set; }

        public methodHTTP Method { get; private set; }

        /// <summary>
        /// The request target, path and query, as received.
        /// </summary>
        public string FullUrl { get; private set; }

        /// <summary>
        /// The request target the routes are matched against.
        /// </summary>
        public string Url { get; private set; }

        public Dictionary<string, string> Headers { get; private set; }

        /// <summary>
        /// The query parameters, quotes removed.
        /// </summary>
        public Dictionary<string, string> SdataParameters { get; private set; }

        public string IfNoneMatch { get; private set; }

        /// <summary>
        /// The Date header, or the time of reception.
        /// </summary>
        public DateTime Date { get; private set; }

        public string Body { get; set; }

        public IList<string> LogLines
        {
            get { return logLines; }
        }

        /// <summary>
        /// Notes a line about how the request was served.
        /// </summary>
        public void Log(string text)
        {
            logLines.Add(text);
        }
    }
}
