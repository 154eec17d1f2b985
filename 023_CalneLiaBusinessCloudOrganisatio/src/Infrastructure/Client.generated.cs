/*
 * Calls a remote HTTP API for organisation accounts: it reads one setting of a product instance by
 * key, changes an account's owner, and offers a non-cancellable overload for creating user auth.
 * Each async call builds its URL from the shared _baseUrl plus escaped path segments, passes the
 * request through two PrepareRequestAsync hooks (first with the URL still a StringBuilder, then as
 * a finished string), sends it through the shared _httpClient, merges response and content headers
 * into one dictionary, runs ProcessResponseAsync, and then switches on the status code. Only the
 * success status returns a ProxyResponse. Each listed error status reads a typed body and throws
 * ApiException<T>, a body that reads as null throws a plain ApiException, and any other status
 * throws with the raw response text.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
	using System = global::System;

	internal partial class Proxy : global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
	{
        /// <summary>
        /// Sends a GET for one product-instance setting and returns the deserialized model only on
        /// 200; every other outcome ends in an exception. For example, an empty _baseUrl and the
        /// key "a/b" give the relative URL
        /// v1/accounts/{accountId}/product-instances/{productInstanceId}/setting/a%2Fb.
        /// </summary>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetProductInstanceSettingResponseModel>> V1GetProductInstanceSettingAsync(global::System.Guid accountId, global::System.Guid productInstanceId, string key, global::System.Threading.CancellationToken cancellationToken)
        {
            // The key is checked before any request exists, so a null key fails without network
            // traffic; an empty key passes and leaves the URL ending in "/setting/".
            if (key == null)
                throw new global::System.ArgumentNullException("key");
            
            // client_ points at the shared client, and disposeClient_ is never set to true here,
            // so the finally block at the end leaves that client open for later calls.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The using block disposes the request message on every exit path, including the
                // exceptions thrown from the status switch below.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // The Accept header asks the server for JSON, which is the form
                    // ReadObjectResponseAsync is handed in each status case.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // _baseUrl is appended without any separator, so it must end with "/" for the
                    // path to join cleanly; a base of "api" would produce "apiv1/accounts/...".
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/accounts/{accountId}/product-instances/{productInstanceId}/setting/{key}"
                    urlBuilder_.Append("v1/accounts/");
                    // Each path value is converted with the invariant culture and then escaped, so
                    // a value cannot add extra path separators or query characters to the URL.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(accountId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/product-instances/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(productInstanceId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/setting/");
                    // Escaping matters most for the free-form key: "/", "?" or "#" in it become
                    // percent escapes instead of changing the route.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(key, global::System.Globalization.CultureInfo.InvariantCulture)));
                    
                    // This first hook gets the builder itself, so it can still change the URL
                    // before the URL is frozen into a string.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                    
                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts a relative URL when _baseUrl is empty; HttpClient
                    // then resolves it against the client's BaseAddress.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    
                    // The second hook runs after RequestUri is set, so it sees the final URL and
                    // can still adjust headers or the request.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
                    
                    // ResponseHeadersRead makes SendAsync return once the headers arrive, so the
                    // body is read later from the open response; for that reason the response must
                    // stay undisposed until the switch has finished reading it.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // This flag is always true here, so the finally block disposes the response
                    // however the switch exits.
                    var disposeResponse_ = true;
                    try
                    {
                        // One dictionary holds all headers for the exceptions and the success
                        // result; the indexer overwrites, so a name found in both sets keeps the
                        // content-header value, which is copied second.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }
                        
                        // ProcessResponseAsync sees the response after the headers are gathered
                        // but before the status is read, so it runs for every status, successful
                        // or not.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        // Casting to int lets codes with no named HttpStatusCode member still
                        // reach the switch and fall into the default case.
                        var status_ = (int)response_.StatusCode;
                        switch (status_)
                        {
                            // Success still requires a non-null body: a 200 whose body reads as
                            // null throws instead of returning a result with no payload.
                            case 200:
                            {
                                var objectResponse_ = await ReadObjectResponseAsync<V1GetProductInstanceSettingResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                if (objectResponse_.Object == null)
                                {
                                    // The exception carries the status, the raw body text from
                                    // objectResponse_.Text and the collected headers, so a caller
                                    // can inspect what was received.
                                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                                }
                                return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetProductInstanceSettingResponseModel>(status_, headers_, objectResponse_.Object);
                            }
                            // Each error status reads its own response type and throws
                            // ApiException<T> with the parsed body; the message text depends only
                            // on the status.
                            case 400:
                            {
                                var objectResponse_ = await ReadObjectResponseAsync<Response877>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                if (objectResponse_.Object == null)
                                {
                                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                                }
                                // For a 400 the parsed Response877 travels inside the exception,
                                // so a caller catching ApiException<Response877> gets the server's
                                // error detail as an object.
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response877>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                            }
                            case 401:
                            {
                                var objectResponse_ = await ReadObjectResponseAsync<Response878>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                if (objectResponse_.Object == null)
                                {
                                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                                }
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response878>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                            }
                            case 403:
                            {
                                var objectResponse_ = await ReadObjectResponseAsync<Response879>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                if (objectResponse_.Object == null)
                                {
                                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                                }
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response879>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                            }
                            case 404:
                            {
                                var objectResponse_ = await ReadObjectResponseAsync<Response880>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                if (objectResponse_.Object == null)
                                {
                                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                                }
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response880>("Not found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                            }
                            // A 429 is thrown like every other error, with no retry or delay; any
                            // waiting before a new attempt is up to the caller.
                            case 429:
                            {
                                var objectResponse_ = await ReadObjectResponseAsync<Response881>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                if (objectResponse_.Object == null)
                                {
                                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                                }
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response881>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                            }
                            case 500:
                            {
                                var objectResponse_ = await ReadObjectResponseAsync<Response882>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                if (objectResponse_.Object == null)
                                {
                                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                                }
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response882>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                            }
                            // Any status not listed, such as 201 or 302, leaves the switch and
                            // reaches the generic exception below.
                            default:
                                break;
                        }
                        
                        // The body is read as plain text only for diagnostics; when Content is
                        // null the exception gets null text instead of failing on the read.
                        var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        // The status is put into the message, so a 302 gives "The HTTP status code
                        // of the response was not expected (302).".
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                    }
                    finally
                    {
                        // Runs on every exit from the inner try, including the return on success,
                        // so the returned ProxyResponse holds only values already read and never
                        // the live response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // With disposeClient_ false this never disposes; the shared client stays usable by
                // the other calls.
                if (disposeClient_)
                    client_.Dispose();
            }
        }
        
        /// <summary>
        /// Overwrites the user-account relationship
        /// </summary>
        /// <returns>No content</returns>
        public virtual global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1ChangeAccountOwnerAsync(string x_Idempotency_Key, global::System.Guid accountId, global::System.Guid newOwnerUserId)
        {
            // Passes CancellationToken.None, so a call made through this overload cannot be
            // cancelled and waits for the HTTP exchange to finish or fail.
            return V1ChangeAccountOwnerAsync(x_Idempotency_Key, accountId, newOwnerUserId, global::System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Overwrites the user-account relationship
        /// </summary>
        /// <returns>No content</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1ChangeAccountOwnerAsync(string x_Idempotency_Key, global::System.Guid accountId, global::System.Guid newOwnerUserId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The same shared-client handling as in the GET call applies: the client is used but
            // never disposed by this method.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    
                    // The idempotency key is checked inside the using block, so when it is null
                    // the new request message is disposed as the ArgumentNullException leaves the
                    // block.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");
                    else
                        request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    
                    // The POST sends an empty body that is still typed as UTF-8 JSON, so all of
                    // the operation's input travels in the path and the idempotency header.
                    request_.Content = new global::System.Net.Http.StringContent(string.Empty, global::System.Text.Encoding.UTF8, "application/json");
                    request_.Method = new global::System.Net.Http.HttpMethod("POST");
                    
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The same rule applies as in the GET call: _baseUrl is joined with no
                    // separator, so its trailing slash decides whether the path stays well formed.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/accounts/{accountId}/change-owner/{newOwnerUserId}"
                    urlBuilder_.Append("v1/accounts/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(accountId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/change-owner/");
                    // Both Guids are escaped the same way as the other path values before being
                    // placed in the change-owner route.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(newOwnerUserId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    
                    // The same two-stage hook order is used here: first the builder, then the
                    // final URL string after RequestUri is set.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                    
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
                    
                    // The response is again read header-first; the finally block below releases it
                    // whichever case exits.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }
                        
                        // ProcessResponseAsync runs before the status check, as in the GET call,
                        // so it also sees the 409, 422 and 423 responses that only this operation
                        // handles.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        var status_ = (int)response_.StatusCode;
                        switch (status_)
                        {
                            // Success here is 204, and no body is read; the result holds only the
                            // status and headers, so a 200 from this endpoint would fall to the
                            // default case and throw.
                            case 204:
                            {
                                return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, headers_);
                            }
                            case 400:
                            {
                                // Error statuses follow the same pattern as the GET call, each
                                // with its own response type from Response883 to Response891.
                                var objectResponse_ = await ReadObjectResponseAsync<Response883>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                if (objectResponse_.Object == null)
                                {
                                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                                }
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response883>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                            }
                            case 401:
                            {
                                var objectResponse_ = await ReadObjectResponseAsync<Response884>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                if (objectResponse_.Object == null)
                                {
                                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                                }
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response884>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                            }
                            case 403:
                            {
                                var objectResponse_ = await ReadObjectResponseAsync<Response885>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                if (objectResponse_.Object == null)
                                {
                                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                                }
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response885>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                            }
                            case 404:
                            {
                                var objectResponse_ = await ReadObjectResponseAsync<Response886>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                if (objectResponse_.Object == null)
                                {
                                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                                }
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response886>("Not found. Specified account or user could not be found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                            }
                            // 409, 422 and 423 are handled only by this operation; their messages
                            // state the server-side cause (the user owns another account, the user
                            // has no user-auth record, or the resource is locked).
                            case 409:
                            {
                                var objectResponse_ = await ReadObjectResponseAsync<Response887>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                if (objectResponse_.Object == null)
                                {
                                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                                }
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response887>("Conflict. User is the owner of a different account.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                            }
                            case 422:
                            {
                                var objectResponse_ = await ReadObjectResponseAsync<Response888>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                if (objectResponse_.Object == null)
                                {
                                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                                }
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response888>("Unprocessable entity. Specified user does not have a user-auth record.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                            }
                            case 423:
                            {
                                var objectResponse_ = await ReadObjectResponseAsync<Response889>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                if (objectResponse_.Object == null)
                                {
                                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                                }
                                // A 423 is thrown right away like the other errors; its message
                                // says to try again later, but this method makes no second
                                // attempt.
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response889>("The resource is temporarily locked by another operation. Try again later.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                            }
                            case 429:
                            {
                                var objectResponse_ = await ReadObjectResponseAsync<Response890>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                if (objectResponse_.Object == null)
                                {
                                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                                }
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response890>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                            }
                            case 500:
                            {
                                var objectResponse_ = await ReadObjectResponseAsync<Response891>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                if (objectResponse_.Object == null)
                                {
                                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                                }
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response891>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                            }
                            default:
                                break;
                        }
                        
                        // An unlisted status falls through to here; the raw body text, or null
                        // when there is no content, goes into the exception.
                        var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                    }
                    finally
                    {
                        // The response is disposed on every path out of the inner try, including
                        // the 204 return.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // With disposeClient_ false this never runs the dispose, so the shared client
                // stays open.
                if (disposeClient_)
                    client_.Dispose();
            }
        }
        /// <summary>
        /// Forwards to the overload that takes a token, passing CancellationToken.None, so this
        /// form of the call cannot be cancelled.
        /// </summary>
        public virtual global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Response892>> V2CreateUserAuthAsync(string x_Idempotency_Key, V2CreateUserAuthRequestModel body, global::System.Guid userId)
        {
            return V2CreateUserAuthAsync(x_Idempotency_Key, body, userId, global::System.Threading.CancellationToken.None);
        }
	}
}
