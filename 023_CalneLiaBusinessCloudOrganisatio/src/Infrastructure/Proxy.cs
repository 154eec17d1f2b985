/*
 * Wraps DELETE and PATCH calls on v1/accounts/{accountId}/product-instances/{productInstanceId} in
 * methods of the Proxy client, and adds overloads that run without a cancellation token. Each full
 * method first checks the idempotency key and builds the request and its URL from the base URL and
 * the escaped ids. It then calls PrepareRequestAsync before and after the URL string is fixed,
 * sends the request through the shared HTTP client, and passes the response to
 * ProcessResponseAsync. Only status 204 gives a result: a ProxyResponse holding the status code
 * and a copy of the headers. Every other status ends in an ApiException, which is typed with a
 * parsed error body when the status is one the method lists. The client, base URL and serializer
 * settings are fields shared by every method of the class.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
    /// <summary>
    /// Proxy Client
    /// </summary>
    internal partial class Proxy : global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        /// <summary>Delete product instance.</summary>
        /// <param name="x_Idempotency_Key">A unique value passed by the client. Subsequent operations with the same value returns the original response.</param>
        /// <returns>If product instance is successfully deleted. Related users assigned to this licence will also get deassigned and reassigned to another licence.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1DeleteProductInstanceAsync(string x_Idempotency_Key, global::System.Guid accountId, global::System.Guid productInstanceId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The method uses the class-wide client and does not own it. Because disposeClient_ is
            // set to false and never changed, the finally block at the end leaves the client open
            // so that later calls can reuse it.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request is disposed when this block exits, whether the call returns normally
                // or throws. That includes the ArgumentNullException raised below, which is thrown
                // before anything is sent.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // Only null is rejected here. An empty string passes this check and goes out
                    // as an empty header value, so the server decides how to treat it.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");
                    // TryAddWithoutValidation skips the header parser, so the key goes out as
                    // ConvertToString formats it. The invariant culture keeps that result the same
                    // on any machine locale. The boolean result is ignored, so a header the
                    // collection refuses is dropped without an error.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    request_.Method = new global::System.Net.Http.HttpMethod("DELETE");

                    // The URL is assembled in a StringBuilder rather than as one string so that
                    // the first PrepareRequestAsync call below can still edit it before it becomes
                    // the request URI.
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base URL is prepended as it stands, and no separator is added, so any
                    // trailing slash must already be part of _baseUrl. When _baseUrl is null or
                    // empty, the result is a relative path such as
                    // v1/accounts/{id}/product-instances/{id}.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/accounts/{accountId}/product-instances/{productInstanceId}"
                    urlBuilder_.Append("v1/accounts/");
                    // Each id is converted with the invariant culture and then escaped with
                    // Uri.EscapeDataString, so that no character in the converted text can add or
                    // split a path segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(accountId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/product-instances/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(productInstanceId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // This call receives the builder before ToString is called, so any change it
                    // makes to the URL reaches the request URI. Moving it after the ToString call
                    // would cut off those changes.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both forms that the builder can produce. A
                    // relative URI is resolved by HttpClient against its BaseAddress when the
                    // request is sent.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    // This second call runs after RequestUri is set, so it sees the final URL
                    // string and the request exactly as it will be sent.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // With ResponseHeadersRead, SendAsync returns as soon as the headers arrive
                    // and the body is still unread. The body is read later by
                    // ReadObjectResponseAsync or ReadAsStringAsync, so the response must stay open
                    // until the status branch below has finished with it.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // This flag stays true on every path, so the finally block always disposes the
                    // response, including when the method returns for 204 or throws for an error
                    // status.
                    var disposeResponse_ = true;
                    try
                    {
                        // Message headers and content headers are merged into one map keyed by
                        // header name. Because the content headers are copied second, a name that
                        // appears in both keeps the content header's values.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                            // This block runs once, after the loop above has finished, and not
                            // once per header. The null checks let it handle a response that has
                            // no content.
                            if (response_.Content != null && response_.Content.Headers != null)
                            {
                                foreach (var item_ in response_.Content.Headers)
                                    headers_[item_.Key] = item_.Value;
                            }
                        
                        // ProcessResponseAsync is awaited after the headers are copied and before
                        // the status is checked, so it runs for every response, whether the call
                        // then succeeds or fails.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        
                        // The numeric status is turned into text, and each branch below compares
                        // that text with a literal. For example, HttpStatusCode.NoContent becomes
                        // 204, which becomes "204" and takes the success branch.
                        var status_ = ((int)response_.StatusCode).ToString();
                        // 204 is the only success status. A 200 or any other 2xx does not match
                        // any listed branch, so it falls through to the final else and raises an
                        // ApiException.
                        if (status_ == "204") 
                        {
                            // On success the body is never read. The result holds only the status
                            // code and a new dictionary copied from the merged headers, so changes
                            // made to it do not affect headers_.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse((int)response_.StatusCode, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value ));
                        }
                        else
                        if (status_ == "400") 
                        {
                            // The body is read and deserialized into the model listed for 400. The
                            // returned wrapper keeps both the raw Text and the parsed Object, and
                            // every later error branch follows the same pattern with its own model
                            // type.
                            var objectResponse_ = await ReadObjectResponseAsync<Response175>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // When deserialization gives no object, for example because the body
                            // is empty, an untyped ApiException is thrown instead. It still
                            // carries the status, the raw text and the headers, so callers that
                            // catch only ApiException<Response175> will not see this case.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                            }
                            // The typed exception carries the parsed model as well as the raw
                            // text, so callers can read the server's error details without parsing
                            // the text again.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response175>("Bad request", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "401") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response176>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response176>("Unauthorized", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "403") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response177>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response177>("Forbidden", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "404") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response178>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response178>("Product instance for the given account not found.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "423") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response179>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                            }
                            // A 423 means the resource was locked by another operation when the
                            // request arrived. The exception's message tells the caller to retry
                            // later, and the call itself does not retry.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response179>("The resource is temporarily locked by another operation. Try again later.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "429") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response180>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                            }
                            // 429 is reported the same way as the other listed errors. The merged
                            // headers go into the exception, so any rate-limit headers the server
                            // sent can be read from it.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response180>("Too many requests.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "500") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response181>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response181>("Unexpected error", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), objectResponse_.Object, null);
                        }
                        else
                        {
                            // For a status that no branch lists, the body is read as plain text
                            // without deserializing, and null is used when there is no content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message includes the numeric status. A 302, for example,
                            // produces "The HTTP status code of the response was not expected
                            // (302)." along with the raw body and the headers.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseData_, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                        }
                    }
                    finally
                    {
                        // The response is disposed here, after any body read has finished, because
                        // ResponseHeadersRead left the content stream open until this point.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // disposeClient_ is always false in this method, so this branch never runs and the
                // shared client stays open for later calls.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>Update product instance assignment for provided account.</summary>
        /// <param name="x_Idempotency_Key">A unique value passed by the client. Subsequent operations with the same value returns the original response.</param>
        /// <returns>Product instance is updated to match specified values.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1UpdateProductInstanceAsync(string x_Idempotency_Key, V1UpdateProductInstanceRequestModel body, global::System.Guid accountId, global::System.Guid productInstanceId)
        {
            // This overload forwards to the full method with CancellationToken.None, so a call
            // made through it cannot be cancelled and runs until the response arrives or the
            // client's own timeout ends it.
            return V1UpdateProductInstanceAsync(x_Idempotency_Key, body, accountId, productInstanceId, global::System.Threading.CancellationToken.None);
        }
    
        /// <summary>Update product instance assignment for provided account.</summary>
        /// <param name="x_Idempotency_Key">A unique value passed by the client. Subsequent operations with the same value returns the original response.</param>
        /// <returns>Product instance is updated to match specified values.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1UpdateProductInstanceAsync(string x_Idempotency_Key, V1UpdateProductInstanceRequestModel body, global::System.Guid accountId, global::System.Guid productInstanceId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The update call follows the same flow as the delete above: check the key, build the
            // request, prepare it, send it, process the response, then branch on the status. It
            // differs in the JSON body it sends and in the statuses it lists.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The null check comes before the body is serialized and attached, so a
                    // missing key fails without doing any serialization work.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // Newtonsoft.Json serializes the body with the shared _settings.Value. A null
                    // body is written as the JSON literal null rather than being rejected.
                    var content_ = new global::System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
                    // The content type is set to application/json to replace StringContent's
                    // default text/plain type, so the server reads the body as JSON.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    // The method is built from the string PATCH, so the server receives a partial
                    // update of the product instance.
                    request_.Method = new global::System.Net.Http.HttpMethod("PATCH");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/accounts/{accountId}/product-instances/{productInstanceId}"
                    urlBuilder_.Append("v1/accounts/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(accountId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/product-instances/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(productInstanceId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // As in the delete method, the builder is handed over before it is turned into
                    // a string, so changes made by this call end up in the request URI.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Only the headers are awaited here. The PATCH response body stays unread
                    // until a status branch needs it, and only error branches read it.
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
                        
                        // This runs once for every response, before any status check, so it also
                        // runs for error statuses that will throw below.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        
                        var status_ = ((int)response_.StatusCode).ToString();
                        // Compared with the delete method, this status chain adds 409 and 422 and
                        // uses its own error models, Response182 to Response190, in place of
                        // Response175 to Response181.
                        if (status_ == "204") 
                        {
                            // A successful update returns only the status code and the headers.
                            // The updated instance is not returned, so callers must read it again
                            // if they need its new state.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse((int)response_.StatusCode, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value ));
                        }
                        else
                        if (status_ == "400") 
                        {
                            // A 400 body is deserialized into Response182. If that yields nothing,
                            // the untyped exception below is thrown instead of the typed one.
                            var objectResponse_ = await ReadObjectResponseAsync<Response182>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response182>("Bad request", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "401") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response183>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response183>("Unauthorized", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "403") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response184>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response184>("Forbidden", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "404") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response185>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response185>("Account or product instance not found.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "409") 
                        {
                            // 409 is listed only for the update, so its parsed Response186 body
                            // reaches the caller inside ApiException<Response186>.
                            var objectResponse_ = await ReadObjectResponseAsync<Response186>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response186>("Conflict.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "422") 
                        {
                            // The server sends 422 when the requested change is valid JSON but
                            // cannot be applied, and the model for that body is Response187.
                            var objectResponse_ = await ReadObjectResponseAsync<Response187>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                            }
                            // The message states the case that 422 reports: the total product
                            // licence count would be lower than the total product instance count.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response187>("Unprocessable entity. Total product licence count is less than total product instance count.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "423") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response188>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response188>("The resource is temporarily locked by another operation. Try again later.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "429") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response189>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response189>("Too many requests.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "500") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response190>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response190>("Unexpected error", (int)response_.StatusCode, objectResponse_.Text, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), objectResponse_.Object, null);
                        }
                        else
                        {
                            // Any status that no branch lists, including 200, ends here. The raw
                            // body text, or null when there is no content, goes into the
                            // exception.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseData_, System.Linq.Enumerable.ToDictionary(headers_, t => t.Key, t => t.Value), null);
                        }
                    }
                    finally
                    {
                        // The response is disposed on every path once its status has been handled,
                        // whether the method returned or threw.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The shared client is kept open because disposeClient_ is never set to true
                // anywhere in this method.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>Retrieve product instance.</summary>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2GetProductInstanceForAccountResponseModel>> V2GetProductInstanceForAccountAsync(global::System.Collections.Generic.IEnumerable<string> keys, global::System.Guid accountId, global::System.Guid productInstanceId)
        {
            // This overload passes CancellationToken.None on to the four-argument V2 retrieval
            // overload, so a call made through it cannot be cancelled.
            return V2GetProductInstanceForAccountAsync(keys, accountId, productInstanceId, global::System.Threading.CancellationToken.None);
        }
    }
}
