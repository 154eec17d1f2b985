/*
 * Holds the status code and headers of a proxy call, and the generic form adds the typed body.
 * ToPagedResult reads its pagination numbers from these headers.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace CalneLia.BusinessCloud.Common.NSwag
{
    public class ProxyResponse
    {
        public int StatusCode { get; private set; }
        
        public IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; private set; }
        
        public ProxyResponse(int statusCode, [NotNull] IReadOnlyDictionary<string, IEnumerable<string>> headers)
        {
            StatusCode = statusCode;
            Headers = headers;
        }
    }

    public class ProxyResponse<TResult> : ProxyResponse
    {
        public TResult Result { get; private set; }

        public ProxyResponse(int statusCode, [NotNull] IReadOnlyDictionary<string, IEnumerable<string>> headers, TResult result) : base(statusCode, headers)
        {
            Result = result;
        }
    }
}
