/*
 * Sends HTTP calls about group membership within an account: a paged GET that lists a group's
 * users, a DELETE that removes one user from a group, and a token-free overload for listing a
 * user's groups. Each full request method builds its URL in a StringBuilder from _baseUrl, path
 * segments and any query values. It calls PrepareRequestAsync twice, first with the builder and
 * then with the final string, and sends through the shared _httpClient. It then merges response
 * and content headers into one dictionary and calls ProcessResponseAsync before branching on the
 * status code. The success status returns a ProxyResponse; every other status throws an
 * ApiException.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
    using System = global::System;

    internal partial class Proxy : global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        /// <summary>
        /// Get Group Users for an account.
        /// </summary>
        /// <param name="page">Page of results to request</param>
        /// <param name="page_items">Size of page to request</param>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        /// <returns>Array of group users.</returns>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous24>>> V1GetGroupUsersAsync(int? page, int? page_items, global::System.Guid accountId, global::System.Guid groupId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The client is the shared _httpClient field, not one created per call.
            var client_ = _httpClient;
            // This flag stays false, so the outer finally leaves the shared client open for later
            // calls.
            var disposeClient_ = false;

            try
            {
                // The using block disposes the request message once the response has been handled
                // or an exception has left this scope.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks for JSON, which is the format ReadObjectResponseAsync is handed for
                    // every status branch below.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // _baseUrl is appended with no separator, so it needs a trailing slash. For
                    // example, a base of "api/" yields "api/v1/accounts/…". When it is null or
                    // empty, the URL stays relative, and resolving it then depends on how the
                    // client is configured.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Generate path segment "v1"
                    urlBuilder_.Append("v1/accounts/");
                    // Each path value goes through ConvertToString with the invariant culture and
                    // then EscapeDataString, so any reserved characters in the text are
                    // percent-encoded and cannot split the path.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(accountId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/groups/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(groupId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/users");
                    // The '?' is always appended, even when no query values follow; the trim after
                    // the query block removes it in that case.
                    urlBuilder_.Append('?');
                    // Null paging values are simply omitted from the query, which leaves the
                    // choice of defaults to the server.
                    if (page != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page_items != null)
                    {
                        // The C# parameter page_items goes out under the query name "page-items".
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the last character, which is always either the bare '?' or a trailing
                    // '&'. For example, page=2 with page_items null gives "…/users?page=2&", which
                    // becomes "…/users?page=2". With both values null, "…/users?" becomes
                    // "…/users".
                    urlBuilder_.Length--;

                    // The first hook sees the mutable builder, so it can still change the URL
                    // before the string is fixed on the next line.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();

                    // RelativeOrAbsolute accepts both a full address and a bare relative path,
                    // matching whether _baseUrl was supplied.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    // The second hook runs after RequestUri is set, with the final URL string and
                    // the complete request.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // ResponseHeadersRead makes SendAsync return as soon as the headers arrive.
                    // The body is still unread, which is why the response has to stay undisposed
                    // until the status branches have read it.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // Always true here, so the finally below always disposes the response,
                    // including after a successful return.
                    var disposeResponse_ = true;
                    try
                    {
                        // Response headers and content headers are merged into one case-sensitive
                        // dictionary. When a name appears in both, the content header's values win
                        // because they are written second.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content or its headers may be absent, for example on a bodiless reply,
                        // so both are checked before iterating.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // The response hook runs after the headers are collected but before the
                        // status is examined or the body is read.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 200 counts as success for this listing; any other 2xx status falls
                        // through to the unexpected-status branch and throws.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<Anonymous24>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose body deserialises to null, such as a literal JSON null,
                            // is rejected rather than returned as an empty collection. The raw
                            // text is kept on the exception.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The result carries the numeric status, the merged headers and the
                            // parsed collection.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous24>>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Each listed error status reads its body into its own response type,
                            // so callers can catch the matching generic ApiException and inspect a
                            // typed payload.
                            var objectResponse_ = await ReadObjectResponseAsync<Response652>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // Even on the error path, a body that parses to null raises the plain
                            // ApiException above instead of this typed one.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response652>("Bad Request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response653>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response653>("Unauthorized. Caller is not authenticated with CloudId.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response654>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response654>("Forbidden. Caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response655>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response655>("Not found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response656>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response656>("Unprocessable.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response657>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response657>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 500)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response658>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response658>("Unexpected Error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Statuses not listed above are not deserialised. The body is read as
                            // raw text when content exists, otherwise null, and is attached to the
                            // exception together with the code.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Runs on both return and throw, so the response stream is released after
                        // the body has been consumed or abandoned.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Never true in this method, so the shared client is not disposed.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Remove a User from a Group
        /// </summary>
        /// <param name="x_Idempotency_Key">Unique user provided key for an idempotent request.</param>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1RemoveUserFromGroupAsync(string x_Idempotency_Key, global::System.Guid accountId, global::System.Guid groupId, global::System.Guid userId)
        {
            // Forwards with CancellationToken.None, so this call cannot be cancelled by the
            // caller.
            return V1RemoveUserFromGroupAsync(x_Idempotency_Key, accountId, groupId, userId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Remove a User from a Group
        /// </summary>
        /// <param name="x_Idempotency_Key">Unique user provided key for an idempotent request.</param>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1RemoveUserFromGroupAsync(string x_Idempotency_Key, global::System.Guid accountId, global::System.Guid groupId, global::System.Guid userId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The client comes from the same shared field as the listing call and is also left
            // undisposed.
            var client_ = _httpClient;
            var disposeClient_ = false;

            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // Only null is rejected, and the check happens before any URL is built or
                    // anything is sent. The key goes into the X-Idempotency-Key header through
                    // TryAddWithoutValidation, which skips header-format validation.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");
                    else
                        request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));

                    // The DELETE sets no Accept header and no query string; the target user is
                    // identified entirely by the three path segments.
                    request_.Method = new global::System.Net.Http.HttpMethod("DELETE");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Generate path segment "v1"
                    urlBuilder_.Append("v1/accounts/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(accountId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/groups/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(groupId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/users/");
                    // userId becomes the last path segment, after "/users/", giving
                    // accounts/{accountId}/groups/{groupId}/users/{userId}.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(userId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The same two-stage hook order applies here: builder first, then the final
                    // URL string after RequestUri is set.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();

                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Headers-only completion is used here as well, so the error branches can
                    // still read their bodies before the response is disposed.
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

                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 204 is treated as success for removal, and no body is read for it.
                        // A 200, for instance, would reach the unexpected-status branch and throw.
                        if (status_ == 204)
                        {
                            // This is the non-generic ProxyResponse, which carries only the status
                            // and the merged headers because there is no payload.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Each error status maps to its own body type, in the same pattern as
                            // the listing call but with different types.
                            var objectResponse_ = await ReadObjectResponseAsync<Response659>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response659>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response660>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response660>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response661>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response661>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response662>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response662>("Not found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response663>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response663>("Unprocessable.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 423)
                        {
                            // 423 is handled only by the removal call; the listing call has no
                            // branch for it and would report it as unexpected.
                            var objectResponse_ = await ReadObjectResponseAsync<Response664>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The message tells the caller the lock is temporary, so this typed
                            // exception is the one a retry loop would catch.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response664>("The resource is temporarily locked by another operation. Try again later.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response665>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response665>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 500)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response666>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response666>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Unlisted statuses, including other 2xx codes, end here with the raw
                            // text of the body attached when content is present.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed on the success path too, because a 204 carries
                        // nothing left to read.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Because disposeClient_ never changes from false, the shared client remains
                // usable after this call.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Get Groups for User
        /// </summary>
        /// <param name="page">Page of results to request</param>
        /// <param name="page_items">Size of page to request</param>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        /// <returns>Groups details.</returns>
        public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous25>>> V1GetGroupsForUserAsync(Type2? type, global::System.Guid? owningBusinessId, int? page, int? page_items, global::System.Guid accountId, global::System.Guid userId)
        {
            // Forwards every filter and paging value unchanged and adds CancellationToken.None, so
            // a null type, owningBusinessId, page or page_items is passed through as null.
            return V1GetGroupsForUserAsync(type, owningBusinessId, page, page_items, accountId, userId, global::System.Threading.CancellationToken.None);
        }
    }
}
