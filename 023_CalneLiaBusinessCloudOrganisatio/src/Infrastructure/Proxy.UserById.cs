/*
 * Sends user-related HTTP calls to the organisation service and turns each reply into either a
 * ProxyResponse or a thrown ApiException. Each full method builds an HttpRequestMessage and
 * appends a path to the shared base URL. It hands the builder, and then the finished URL string,
 * to the two PrepareRequestAsync overloads and sends through the shared HTTP client. It then
 * gathers response and content headers into one dictionary and passes the response to
 * ProcessResponseAsync before branching on the status code. Documented error codes are read into
 * their own response types and thrown as typed exceptions, any other code is thrown with the raw
 * body text, and the overloads without a token forward with CancellationToken.None.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
    using System = global::System;

    internal partial class Proxy : global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        #pragma warning disable 8073, 3016, 8603
        /// <returns>204 - No content</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException"> A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1ClearUserExternalIdAsync(string x_Idempotency_Key, System.Guid userId, System.Threading.CancellationToken cancellationToken)
        {
            // Clears a user's external id with a POST to v1/users/{userId}/clear-external-id. A
            // 204 returns a ProxyResponse that carries only the status and headers, and every
            // other status ends in an exception. The client is taken from the shared field rather
            // than created for this call.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request is disposed when this block exits, after the response has been
                // handled, whether the method returns or throws.
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    // A null idempotency key throws before any URL is built or anything is sent.
                    // An empty string passes this check and is not rejected here.
                    // TryAddWithoutValidation does not check the value's format before adding it.
                    if (x_Idempotency_Key == null)
                        throw new System.ArgumentNullException("x_Idempotency_Key");
                    else
                        request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));

                    // The POST has no payload, but it still carries UTF-8 content so that the
                    // request is sent with a Content-Type of application/json.
                    request_.Content = new System.Net.Http.StringContent(string.Empty, System.Text.Encoding.UTF8, "application/json");
                    request_.Method = new System.Net.Http.HttpMethod("POST");

                    var urlBuilder_ = new System.Text.StringBuilder();
                    // The path is appended straight after _baseUrl with no separator added, so the
                    // base's trailing slash decides the join. With a base of "api/" the result is
                    // "api/v1/users/{id}/clear-external-id". A null or empty base leaves only the
                    // relative path.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/users/{userId}/clear-external-id"
                    urlBuilder_.Append("v1/users/");
                    // The id is formatted with the invariant culture and then escaped, so the path
                    // text does not depend on the thread's culture settings.
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(userId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clear-external-id");

                    // The first PrepareRequestAsync overload gets the builder while the URL can
                    // still change. Whatever the builder holds after this call is what becomes the
                    // request URI.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both a full URL and, when the base is empty, a
                    // relative path that HttpClient must resolve against its own BaseAddress.
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    // The second overload runs only after RequestUri is set, so it sees the final
                    // string and the fully built request.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // ResponseHeadersRead makes SendAsync return as soon as the headers arrive and
                    // leaves the body unread. The body reads in the branches below must therefore
                    // finish before the finally block disposes the response.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Content headers are copied after the message headers, and by indexer, so
                        // if a name appears in both sets the content header's value replaces the
                        // message header's value.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // A response may arrive with no content object, so the content headers are
                        // read only when one is present.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // ProcessResponseAsync receives the response before the status is
                        // examined, so it runs for success and error replies alike, and any
                        // exception it throws skips the branches below.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 204 counts as success here. A 200 or any other 2xx falls through to
                        // the final else and is thrown as an unexpected status.
                        if (status_ == 204)
                        {
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, headers_);
                        }
                        else
                        if (status_ == 400)
                        {

                            // Each documented error status reads its body into its own type and
                            // throws ApiException<T>. The exception carries that object, the raw
                            // text and the collected headers, so callers can catch by type or
                            // inspect StatusCode.
                            var responseObject_ = await ReadObjectResponseAsync<Response260>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // If the body is read as a null object, a plain ApiException carrying
                            // the raw text is thrown instead of the typed one. The same check
                            // guards every error branch in this file.
                            if (responseObject_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response260>("Bad request.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {

                            var responseObject_ = await ReadObjectResponseAsync<Response261>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (responseObject_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response261>("Unauthorized.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {

                            var responseObject_ = await ReadObjectResponseAsync<Response262>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (responseObject_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response262>("Forbidden.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {

                            var responseObject_ = await ReadObjectResponseAsync<Response263>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (responseObject_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                            }
                            // The 404 branch carries the message that the user does not exist, so
                            // callers can tell a missing user from other failures by status
                            // without parsing the body.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response263>("The user does not exist.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                        }
                        else
                        if (status_ == 423)
                        {

                            var responseObject_ = await ReadObjectResponseAsync<Response264>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (responseObject_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                            }
                            // 423 and 429 are separate branches with separate response types, so a
                            // lock held by another operation and request throttling can be told
                            // apart by the exception's type or status.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response264>("The resource is temporarily locked by another operation. Try again later.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {

                            var responseObject_ = await ReadObjectResponseAsync<Response265>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (responseObject_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response265>("Too many requests.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                        }
                        else
                        if (status_ == 500)
                        {

                            var responseObject_ = await ReadObjectResponseAsync<Response266>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (responseObject_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response266>("Unexpected error.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                        }
                        else
                        {
                            // Statuses that are not listed above read the body as plain text
                            // without deserializing it. When there is no content, the exception's
                            // text is null. For example, a 502 ends here with a message ending in
                            // "(502).".
                            var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed here on the 204 return and on every throw. This
                        // also releases the body stream that ResponseHeadersRead left open.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <returns>OK</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException"> A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2GetUserByIdResponseModel>> V2GetUserByIdAsync(System.Collections.Generic.IEnumerable<string> keys, System.Guid userId)
        {
            // Callers of this overload cannot cancel the request, because the full overload below
            // runs with CancellationToken.None.
            return V2GetUserByIdAsync(keys, userId, System.Threading.CancellationToken.None);
        }

        /// <returns>OK</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException"> A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2GetUserByIdResponseModel>> V2GetUserByIdAsync(System.Collections.Generic.IEnumerable<string> keys, System.Guid userId, System.Threading.CancellationToken cancellationToken)
        {
            // Fetches one user with GET v2/users/{userId}, adding an optional repeated Keys query
            // parameter. A 200 returns the deserialized V2GetUserByIdResponseModel together with
            // the status and headers, and every other status throws.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod("GET");
                    // The Accept header asks for the JSON body that the 200 branch deserializes
                    // into the response model.
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/users/{userId}"
                    urlBuilder_.Append("v2/users/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(userId, System.Globalization.CultureInfo.InvariantCulture)));
                    // The '?' is always appended first, and each key then adds "Keys=value&". The
                    // decrement after the loop removes exactly one trailing character.
                    urlBuilder_.Append('?');
                    if (keys != null)
                    {
                        // Every key becomes its own Keys parameter, in enumeration order, with the
                        // value escaped. Duplicate keys are sent more than once, and the parameter
                        // name is escaped the same way as the values.
                        foreach (var item_ in keys) { urlBuilder_.Append(System.Uri.EscapeDataString("Keys")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&'); }
                    }
                    // Drops either the last '&' or, when keys is null or empty, the lone '?'. For
                    // example, keys "a" and "b" give "...?Keys=a&Keys=b&" and then
                    // "...?Keys=a&Keys=b", while no keys leave the bare path.
                    urlBuilder_.Length--;

                    // As in the clear call, the builder overload runs before the URL is fixed, and
                    // the string overload runs after RequestUri is set.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // The body is not read when the headers arrive, so the deserialization below
                    // streams it before the finally block disposes the response.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Headers are merged the same way as in the clear call, so a content
                        // header replaces a message header of the same name.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 200 is success here. A 204 or any other 2xx is thrown by the final
                        // else as an unexpected status.
                        if (status_ == 200)
                        {
                            var responseObject_ = await ReadObjectResponseAsync<V2GetUserByIdResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose body is read as null throws instead of returning a null
                            // model. A returned result therefore always holds an object.
                            if (responseObject_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                            }
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2GetUserByIdResponseModel>(status_, headers_, responseObject_.Object);
                        }
                        else
                        if (status_ == 400)
                        {

                            // The error statuses follow the same pattern as the clear call, but
                            // each uses its own response type, so exceptions from the two
                            // operations are distinct types even for the same status.
                            var responseObject_ = await ReadObjectResponseAsync<Response267>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (responseObject_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response267>("Bad request", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {

                            var responseObject_ = await ReadObjectResponseAsync<Response268>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (responseObject_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response268>("Unauthorized", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {

                            var responseObject_ = await ReadObjectResponseAsync<Response269>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (responseObject_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response269>("Forbidden", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {

                            var responseObject_ = await ReadObjectResponseAsync<Response270>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (responseObject_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response270>("Not found.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {

                            var responseObject_ = await ReadObjectResponseAsync<Response271>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (responseObject_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response271>("Too many requests.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                        }
                        else
                        if (status_ == 500)
                        {

                            var responseObject_ = await ReadObjectResponseAsync<Response272>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (responseObject_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response272>("Unexpected error", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                        }
                        else
                        {
                            // Statuses outside the listed ones, including 423, are read as raw
                            // text here and thrown as an ApiException without a typed body.
                            var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed on the 200 return and on every throw, after any
                        // body read has finished.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Get businesses linked to a user.
        /// </summary>
        /// <param name="name">A business name.</param>
        /// <param name="account_id">An account id linked to the business.</param>
        /// <param name="active_only">Retrieves active businesses only when true. Retrieves inactive businesses only when false. Retrieves both type is not present.</param>
        /// <param name="filter">A key-value paired filter string for querying business ids.</param>
        /// <param name="page">Index of the page you want to retrieve.</param>
        /// <param name="page_items">The max number of elements in a page.</param>
        /// <param name="expand">Optionally expand the business details.</param>
        /// <returns>OK</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException"> A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous8>>> V1GetUserBusinessesAsync(string name, System.Nullable<System.Guid> account_id, System.Nullable<bool> active_only, string filter, string expand, System.Nullable<int> page, System.Nullable<int> page_items, System.Guid userId)
        {
            // Forwards every filter unchanged, with CancellationToken.None, so callers cannot
            // cancel the request. Null name, filter, expand, account, active and paging values are
            // passed through as null for the full overload to handle. The arguments follow this
            // signature's order, in which expand comes before page and page_items and userId comes
            // last.
            return V1GetUserBusinessesAsync(name, account_id, active_only, filter, expand, page, page_items, userId, System.Threading.CancellationToken.None);
        }
        #pragma warning restore 8073, 3016, 8603
    }
}
