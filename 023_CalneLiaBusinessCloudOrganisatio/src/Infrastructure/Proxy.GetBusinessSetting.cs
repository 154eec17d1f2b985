/*
 * Calls two HTTP GET endpoints of a remote API over a shared HttpClient and turns each reply into
 * a ProxyResponse or an ApiException. A third method only forwards to an overload, passing
 * CancellationToken.None. Both request methods follow the same path. They build the URL from
 * _baseUrl plus a path and escaped values, pass the request through the two PrepareRequestAsync
 * hooks, and send it. They then merge the response and content headers into one dictionary, let
 * ProcessResponseAsync see the response, and branch on the status code. Only 200 produces a
 * result; every other status ends in a thrown ApiException.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
	using System = global::System;

	[global::System.CodeDom.Compiler.GeneratedCode("NSwag", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	internal partial class Proxy : global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        private string? _baseUrl;

        /// <summary>
        /// Client used by every call on this proxy. The methods copy it into a local and keep their
        /// dispose flag false, so its lifetime belongs to whoever supplied it.
        /// </summary>
        private global::System.Net.Http.HttpClient _httpClient;

        /// <summary>
        /// Explore user accounts of clients
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous35?>>> V1GetUserAccountsAsync(string email, global::System.Guid? userId, int? page, int? page_items, string platform, global::System.Threading.CancellationToken cancellationToken)
        {
            // Working on a local copy means the whole request uses one client, even if the field
            // is reassigned while the call is awaiting.
            var client_ = _httpClient;
            // Stays false, so the outer finally never disposes the shared client.
            var disposeClient_ = false;
            try
            {
                // The request is disposed only when this block ends, after the response has been
                // fully handled or an exception has left it.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // Without a base URL the builder starts directly with "v1/...", producing a
                    // relative URI.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("v1/users/accounts");
                    // The '?' is added even when no parameter follows; the trim after the
                    // parameter checks removes it in that case.
                    urlBuilder_.Append('?');
                    // A null parameter is left out of the query entirely rather than sent with an
                    // empty value. Each included pair ends with '&'.
                    if (email != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("email")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(email, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (userId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("userId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(userId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page_items != null)
                    {
                        // The C# parameter page_items is sent under the query name "page-items".
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (platform != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("platform")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(platform, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the last character, which is either the trailing '&' or the bare '?'.
                    // With email "x" and page 2 the text "v1/users/accounts?email=x&page=2&"
                    // becomes "...?email=x&page=2". With no parameters, "v1/users/accounts?"
                    // becomes "v1/users/accounts".
                    urlBuilder_.Length--;

                    // This first hook receives the still-mutable builder. Any change it makes to
                    // the builder reaches the request, because ToString and the RequestUri
                    // assignment come after it.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both forms, which matters when _baseUrl is empty
                    // and the URL has no scheme.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs after RequestUri is set, so it sees the final URL
                    // string and the request as it will be sent.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // ResponseHeadersRead returns as soon as the headers arrive and leaves the
                    // body unread. For that reason the response must stay undisposed until the
                    // branch below has read its content.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // Stays true, so the finally disposes the response on every path, whether a
                    // value is returned or an exception is thrown.
                    var disposeResponse_ = true;
                    try
                    {
                        // Starts the header map from the response headers. It uses the default
                        // case-sensitive key comparer, with each value being the header's list of
                        // strings.
                        var headers_ = global::System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            // Content headers such as Content-Type are merged in by indexer
                            // assignment. A key already present from the response headers is
                            // overwritten rather than causing a duplicate-key error.
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check, so it sees every response, including error
                        // responses, and can throw before any branch is taken.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        // The numeric code selects one branch. Only the listed codes get a typed
                        // body; anything else goes to the final else.
                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            // A successful reply is read as a collection. If the read yields no
                            // object, for example because the body is JSON null, the method throws
                            // instead of returning a null payload.
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<Anonymous35?>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous35?>>((int)response_.StatusCode, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Error branches share one pattern. The body is read into the type
                            // listed for that status and thrown inside ApiException<T>, with the
                            // raw text and headers, so callers can catch by status type. If the
                            // body reads as null, a plain ApiException is thrown instead.
                            var objectResponse_ = await ReadObjectResponseAsync<Response975>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response975>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response976>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response976>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response977>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response977>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response978>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // For this endpoint a 404 carries a message about the user rather than
                            // a generic not-found text.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response978>("User can't be found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 423)
                        {
                            // 423 is handled as a typed error here. The business-setting method
                            // below lists no 423 branch, so there the same code reaches its
                            // generic branch.
                            var objectResponse_ = await ReadObjectResponseAsync<Response979>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response979>("The resource is temporarily locked by another operation. Try again later.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response980>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response980>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 500)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response981>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response981>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Any status not listed, including other 2xx codes such as 204, ends
                            // here. The body is read as plain text when content exists and is
                            // passed on in the exception with the numeric code.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Runs on return and on every throw above, releasing the connection held
                        // open by ResponseHeadersRead.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Never true in this method, so the shared client survives the call.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Get business Setting
        /// </summary>
        /// <returns>OK</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetBusinessSettingResponseModel?>> V1GetBusinessSettingAsync(global::System.Guid businessId, string key)
        {
            // Convenience overload: the request cannot be cancelled by the caller because it
            // passes CancellationToken.None.
            return V1GetBusinessSettingAsync(businessId, key, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Get business Setting
        /// </summary>
        /// <returns>OK</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetBusinessSettingResponseModel?>> V1GetBusinessSettingAsync(global::System.Guid businessId, string key, global::System.Threading.CancellationToken cancellationToken)
        {
            // Rejected before any network work. A null key would otherwise produce a URL with an
            // empty final segment. businessId is a non-nullable Guid and needs no check.
            if (key == null)
                throw new global::System.ArgumentNullException("key");

            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("v1/businesses/");
                    // Path segments are escaped with EscapeDataString, which also encodes '/'. A
                    // key such as "a/b" becomes "a%2Fb" and stays one segment instead of adding a
                    // level to the route.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(businessId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/setting/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(key, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // This URL has no query string, so there is no trailing character to trim
                    // before the hooks run.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // The same send-and-dispose sequence as above: the body stays unread until a
                    // branch reads it, and the finally releases the response.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        var headers_ = global::System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // On 200 the body must deserialize to a non-null
                        // V1GetBusinessSettingResponseModel; otherwise the generic null-response
                        // exception is thrown.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<V1GetBusinessSettingResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetBusinessSettingResponseModel?>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Each error type here, from Response982 onward, belongs to this
                            // endpoint. Catch handlers written for the user-accounts call's types
                            // will not match these.
                            var objectResponse_ = await ReadObjectResponseAsync<Response982>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response982>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response983>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response983>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response984>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response984>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response985>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // This endpoint reports a 404 as a generic missing resource, which can
                            // mean either an unknown business or an unknown key.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response985>("Resource not found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // A 423 reply from this endpoint skips the typed branches and surfaces
                            // through the generic exception, with its body kept only as text.
                            var objectResponse_ = await ReadObjectResponseAsync<Response986>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response986>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 500)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response987>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response987>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // The unmatched-status path copies the raw body text into the
                            // exception so the detail is not lost when no type is known for it.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // As in the other method, the flag stays false and the injected client is not
                // disposed here.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Apply business Setting
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Response988?>> V1ApplyBusinessSettingAsync(string? x_Idempotency_Key, V1ApplyBusinessSettingRequestModel body, global::System.Guid businessId, string key)
        {
            // Forwards to the overload that takes a token, passing CancellationToken.None, so this
            // form cannot be cancelled once it starts. A null idempotency key is allowed by the
            // nullable parameter type.
            return V1ApplyBusinessSettingAsync(x_Idempotency_Key, body, businessId, key, global::System.Threading.CancellationToken.None);
        }
    }
}
