
/*
 * Partial proxy class that calls user-scoped GET endpoints of a REST API: it lists the businesses
 * of a user and the product instances of a user, and forwards a call that fetches the owned
 * account of a user. Each full method builds the URL from _baseUrl, the escaped user id and only
 * the query parameters that are non-null. It then passes the request through the
 * PrepareRequestAsync and ProcessResponseAsync hooks of the base class and sends it on the shared
 * _httpClient. Finally it maps the status code to a typed ProxyResponse or throws an ApiException.
 * The short overloads forward to the cancellable ones with CancellationToken.None.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
    internal partial class Proxy : global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        /// <returns>Success</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous8>>> V1GetUserBusinessesAsync(string name, global::System.Nullable<global::System.Guid> account_id, global::System.Nullable<bool> active_only, string filter, string expand, global::System.Nullable<int> page, global::System.Nullable<int> page_items, global::System.Guid userId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The client is the instance-wide _httpClient, so every call on this proxy shares it;
            // disposeClient_ stays false, so the outer finally leaves the client open for later
            // calls.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request message is disposed when this using block ends, which happens after
                // the response has been fully handled or an exception has left the block.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks the server for JSON, which is the format the typed readers below expect
                    // to parse.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base URL is prepended as is, with no separator added. When it is empty,
                    // the URL stays relative, which the RelativeOrAbsolute kind below accepts.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/users/{userId}/businesses"
                    urlBuilder_.Append("v1/users/");
                    // The user id fills the {userId} path segment and is escaped so its text
                    // cannot add path or query delimiters.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(userId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/businesses");
                    // A '?' is always written here, even if no query parameter follows; the
                    // Length-- step below removes it in that case.
                    urlBuilder_.Append('?');
                    // Each optional parameter is written only when it is non-null, so null means
                    // the parameter is left out. An empty name string is still sent, as "name=".
                    if (name != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("name")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(name, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (account_id != null)
                    {
                        // The wire name "account-id" differs from the C# parameter name; the Guid
                        // text is escaped like every other value.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("account-id")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(account_id, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (active_only != null)
                    {
                        // The nullable bool is written only when it has a value, so true and false
                        // are both sent explicitly, while null leaves the server default.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("active-only")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(active_only, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (filter != null)
                    {
                        // The "$filter" and "$expand" names are passed through EscapeDataString
                        // like their values, and each pair ends with '&' as the others do.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$filter")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(filter, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (expand != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$expand")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(expand, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page != null)
                    {
                        // The paging values are converted with the invariant culture, so the
                        // numbers carry no locale-specific grouping or digits.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page_items != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the last character, which is either the trailing '&' of the last pair
                    // or the lone '?'. Example: page=2 only gives "...businesses?page=2&", which
                    // becomes "...businesses?page=2". With no parameters, "...businesses?" becomes
                    // "...businesses".
                    urlBuilder_.Length--;

                    // The first hook receives the StringBuilder before it is turned into a string,
                    // so any change it makes to the builder is carried into url_. The second hook
                    // runs after RequestUri is set and sees the final URL.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute lets a relative URL through when _baseUrl is empty; the
                    // client must then resolve it against its own base address.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
                    // ResponseHeadersRead makes SendAsync return as soon as the headers arrive, so
                    // the body is read later by the readers below, while the response is still
                    // open.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Response headers and content headers are merged into one dictionary. A
                        // content header with the same key as a response header replaces it,
                        // because the indexer overwrites.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // This hook runs before the status check, so it sees every response,
                        // including those that end in an exception.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        // Casting to int lets the status be compared with plain numbers, and
                        // unknown codes still reach the final else branch.
                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            // On 200 the body is read as a collection of Anonymous8. A null result
                            // is rejected, so a caller never receives a ProxyResponse with a null
                            // object.
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<Anonymous8>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                // This check fires when the body deserialises to null, for example
                                // a JSON null literal. The raw text and headers go into the
                                // exception for diagnosis.
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous8>>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Each documented error status is read into its own response type; 400
                            // uses Response273.
                            var objectResponse_ = await ReadObjectResponseAsync<Response273>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The error is thrown as the generic ApiException, so a caller can
                            // catch it by Response273 and inspect the parsed error body.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response273>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 reads Response274 and throws with it; if the body is null, the
                            // plain ApiException above it is thrown instead.
                            var objectResponse_ = await ReadObjectResponseAsync<Response274>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response274>("Unauthorized. Caller is not authenticated with CloudId.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 follows the same pattern as 401, with Response275.
                            var objectResponse_ = await ReadObjectResponseAsync<Response275>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response275>("Forbidden. Caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 uses Response276; the message refers to the user given in the
                            // path.
                            var objectResponse_ = await ReadObjectResponseAsync<Response276>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response276>("Not found. Specified user could not be found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is mapped to Response277; no retry is done here, so the
                            // exception reaches the caller.
                            var objectResponse_ = await ReadObjectResponseAsync<Response277>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response277>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 500)
                        {
                            // 500 also gets a typed body, Response278, rather than falling through
                            // to the generic branch.
                            var objectResponse_ = await ReadObjectResponseAsync<Response278>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response278>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Any other status, for example 502, is not parsed. The raw text is
                            // read when content exists, and the exception message becomes "The
                            // HTTP status code of the response was not expected (502)."
                            var responseText_ = (response_.Content == null) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // disposeResponse_ is set to true above and never changed, so the response
                        // and its open stream are released on every exit: the return, every throw
                        // and a failed read.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // With disposeClient_ false, this branch leaves the shared client untouched.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <returns>Success</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous9>>> V1GetUserProductInstancesAsync(global::System.Nullable<int> page, global::System.Nullable<int> page_items, global::System.Guid userId)
        {
            // Forwards with CancellationToken.None, so a call made through this overload cannot be
            // cancelled by the caller.
            return V1GetUserProductInstancesAsync(page, page_items, userId, global::System.Threading.CancellationToken.None);
        }

        /// <param name="page">
        /// The page number to return.
        /// </param>
        /// <param name="page_items">
        /// The number of items to return per page.
        /// </param>
        /// <param name="userId"> The ID of the `user` to fetch </param>
        /// <returns>Success</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous9>>> V1GetUserProductInstancesAsync(global::System.Nullable<int> page, global::System.Nullable<int> page_items, global::System.Guid userId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Uses the same send-and-map sequence as the businesses lookup, but the query can only
            // hold the two paging parameters.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base URL is again prepended with no separator; an empty base leaves a
                    // relative URL.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/users/{userId}/product-instances"
                    urlBuilder_.Append("v1/users/");
                    // The escaped user id becomes the path segment placed before
                    // "/product-instances".
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(userId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/product-instances");
                    // The '?' is written unconditionally and is trimmed below when neither paging
                    // value is set.
                    urlBuilder_.Append('?');
                    // page is sent only when non-null; zero or negative values are passed through
                    // unchanged, since no range check is made here.
                    if (page != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page_items != null)
                    {
                        // page-items is written the same way as page, with a trailing '&'.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Example: page=null, page_items=50 gives
                    // "...product-instances?page-items=50&", which is trimmed to
                    // "...product-instances?page-items=50".
                    urlBuilder_.Length--;

                    // As in the method above, the builder hook runs before ToString and the string
                    // hook runs after RequestUri is assigned.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
                    // Only the headers are awaited here; the body stays on the open response until
                    // a reader consumes it or the finally disposes it.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Merged header map; a content header replaces a response header with the
                        // same key.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // The base-class response hook runs before any status branch.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            // On success the body is read as a collection of Anonymous9; a null
                            // object is turned into an ApiException rather than returned.
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<Anonymous9>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous9>>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // A 400 here is reported as an invalid UserId and parsed into
                            // Response279.
                            var objectResponse_ = await ReadObjectResponseAsync<Response279>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response279>("`UserId` parameter invalid.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 uses Response280; a null body falls back to the plain
                            // ApiException.
                            var objectResponse_ = await ReadObjectResponseAsync<Response280>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response280>("Unauthorized. Caller is not authenticated with CloudId.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 uses Response281.
                            var objectResponse_ = await ReadObjectResponseAsync<Response281>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response281>("Forbidden. Caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 uses Response282.
                            var objectResponse_ = await ReadObjectResponseAsync<Response282>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response282>("Not found. Specified user could not be found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 uses Response283 and is passed to the caller without a retry.
                            var objectResponse_ = await ReadObjectResponseAsync<Response283>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response283>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 500)
                        {
                            // 500 uses Response284.
                            var objectResponse_ = await ReadObjectResponseAsync<Response284>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response284>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Unlisted statuses carry the raw body text when content exists, or
                            // null when it does not.
                            var responseText_ = (response_.Content == null) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed on every exit from the try block.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The shared client is not disposed, because disposeClient_ is false.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <returns>Success</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Response285>> V1GetUserOwnedAccountAsync(global::System.Guid userId)
        {
            // Passes CancellationToken.None to the cancellable overload, so this call cannot be
            // cancelled once it has started.
            return V1GetUserOwnedAccountAsync(userId, global::System.Threading.CancellationToken.None);
        }
    }
}
