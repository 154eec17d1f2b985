/*
 * Sends GET requests for a user's roles within an account and turns the HTTP replies into typed
 * results or exceptions. Each full method builds the URL from a base address, escaped path
 * segments and optional query pairs. It lets the PrepareRequestAsync hook see the URL first as a
 * builder and then as a string, sends the request through the shared _httpClient, and passes the
 * reply to ProcessResponseAsync before checking the status. A 200 with a body becomes a
 * ProxyResponse; 400, 401, 403, 404 and 429 raise ApiException with a typed body; any other code
 * raises a plain ApiException. The shorter overloads forward with CancellationToken.None.
 */
#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 1573 // Disable "CS1573: Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591: Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073: The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
#pragma warning disable 3016 // Disable "CS3016: Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 8603 // Disable "CS8603: Possible null reference return"

namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
	using System = global::System;

    internal partial class Proxy  : CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        /// <param name="page">Optional. Page number. Paging starts with 1.</param>
        /// <param name="page_items">Optional. Page item count. 10 by default (min: 1, max: 100)</param>
        /// <param name="businessId">Optional. Business Id.</param>
        /// <param name="accountId">Account Id.</param>
        /// <param name="userId">User Id.</param>
        /// <returns>OK</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous20>>> V1GetAccountUserRolesAsync(int? page, int? page_items, global::System.Guid? businessId, global::System.Guid accountId, global::System.Guid userId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The proxy's shared client is borrowed, and disposeClient_ starts false and is never
            // set otherwise here, so the outer finally leaves the client open for later calls.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request message is disposed when the using block ends, whether the method
                // returns a result or throws.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // A GET carries no body, so every input travels in the path or the query
                    // string.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks the server for JSON, which ReadObjectResponseAsync then decodes on the
                    // status branches below.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base URL is copied as it stands with no separator added, so it has to
                    // end in '/' for "v1/accounts/" to join as a path segment; with no base URL
                    // the built URL stays relative.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/accounts/{accountId}/users/{userId}/roles"
                    urlBuilder_.Append("v1/accounts/");
                    // Both ids become path segments, so they are turned to text with the invariant
                    // culture and then percent-escaped so that no character in them can end the
                    // segment early.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(accountId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/users/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(userId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/roles");
                    // The '?' is always appended and every optional pair ends with '&'; the
                    // Length-- below removes whichever of the two comes last.
                    urlBuilder_.Append('?');
                    // A null optional value is left out of the query entirely rather than sent
                    // empty.
                    if (page != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page_items != null)
                    {
                        // The C# parameter page_items is sent under the query name "page-items".
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (businessId != null)
                    {
                        // In this method the business id goes out under the query name
                        // "BusinessId", with a capital B.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("BusinessId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(businessId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the last character. With no options set, the builder ends "…/roles?"
                    // and becomes "…/roles"; with page = 2 it ends "…/roles?page=2&" and becomes
                    // "…/roles?page=2".
                    urlBuilder_.Length--;
                    // This first hook call receives the builder itself, so it can still change the
                    // URL before the URL is turned into a string.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                    
                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both forms: a full URL when _baseUrl was set, or
                    // a relative one that HttpClient resolves against its BaseAddress.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    // The second hook call sees the final string, with RequestUri already set on
                    // the request.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
                    
                    // ResponseHeadersRead returns as soon as the headers arrive and leaves the
                    // body unread, so the response has to be disposed in the finally below even
                    // when an exception is thrown.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Headers are copied into a plain dictionary so that they can go into the
                        // returned ProxyResponse or into any exception after the response itself
                        // is disposed.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers are added after the response headers, so on a duplicate
                        // key the content header's value replaces the earlier one.
                        if (response_.Content != null && response_.Content.Headers != null)
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        
                        // The hook runs before the status code is read, so it sees every reply,
                        // error replies included.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        
                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            // A 200 body is decoded as a collection; a body that decodes to null,
                            // such as the JSON literal null, is treated as an error rather than as
                            // an empty result.
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<Anonymous20>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The status, the copied headers and the decoded collection are handed
                            // back together.
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous20>>((int)response_.StatusCode, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Each documented error code has its own body type, so catching
                            // ApiException<Response580> picks out only a 400 from this endpoint.
                            var objectResponse_ = await ReadObjectResponseAsync<Response580>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                // An error status whose body decodes to null falls back to the
                                // untyped ApiException, which still carries the raw text and the
                                // headers.
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response580>("Bad Request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response581>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response581>("Unauthorized. Caller is not authenticated with CloudId.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response582>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response582>("Forbidden. Caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response583>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response583>("Not found. Specified account or user could not be found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // A 429 is raised like the other errors; this method makes no second
                            // attempt, so any waiting and retrying is left to the caller.
                            var objectResponse_ = await ReadObjectResponseAsync<Response584>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response584>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // For any status not listed above, the body is read as plain text, or
                            // left null when there is no content, so that callers can still
                            // inspect it on the exception.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // A 500 reply, for example, produces the message "The HTTP status code
                            // of the response was not expected (500)." with the body text
                            // attached.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // disposeResponse_ is set to true and never cleared, so the response is
                        // released on every path: on the 200 return and on each throw.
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






        /// <param name="page">Optional. Page number. Paging starts with 1.</param>
        /// <param name="page_items">Optional. Page item count. 10 by default (min: 1, max: 100)</param>
        /// <param name="businessId">Optional. Business Id.</param>
        /// <param name="accountId">Account Id.</param>
        /// <param name="userId">User Id.</param>
        /// <returns>OK</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous21>>> V1GetAccountBusinessUserRolesAsync(global::System.Guid? businessId, int? page, int? page_items, global::System.Guid accountId, global::System.Guid userId)
        {
            // The parameter order here is businessId, page, page_items, whereas
            // V1GetAccountUserRolesAsync takes page and page_items before businessId. This
            // overload forwards in the same order with CancellationToken.None, so the call cannot
            // be cancelled.
            return V1GetAccountBusinessUserRolesAsync(businessId, page, page_items, accountId, userId, global::System.Threading.CancellationToken.None);
        }

        /// <param name="page">Optional. Page number. Paging starts with 1.</param>
        /// <param name="page_items">Optional. Page item count. 10 by default (min: 1, max: 100)</param>
        /// <param name="businessId">Optional. Business Id.</param>
        /// <param name="accountId">Account Id.</param>
        /// <param name="userId">User Id.</param>
        /// <returns>OK</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous21>>> V1GetAccountBusinessUserRolesAsync(global::System.Guid? businessId, int? page, int? page_items, global::System.Guid accountId, global::System.Guid userId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The client is handled as in the first method: the shared client is borrowed and is
            // not disposed.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // As in the first method, the base URL must end in '/' to join with the path.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/accounts/{accountId}/users/{userId}/all_roles"
                    urlBuilder_.Append("v1/accounts/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(accountId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/users/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(userId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // This method reads "/all_roles" rather than "/roles", and decodes its 200
                    // body into Anonymous21 instead of Anonymous20.
                    urlBuilder_.Append("/all_roles");
                    // The query pairs follow the order businessId, page, then page-items, and each
                    // pair that is present ends with '&'.
                    urlBuilder_.Append('?');
                    if (businessId != null)
                    {
                        // Here the query name is the lower-case "businessId".
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("businessId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(businessId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page_items != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Applies the same trimming: with only businessId set, the builder ends
                    // "…/all_roles?businessId=…&" and loses the final '&'; with nothing set, it
                    // loses the '?'.
                    urlBuilder_.Length--;
                    // The hooks run in the same order as in the first method: the builder first,
                    // then the finished string.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                    
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
                    
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers take precedence over response headers here as well.
                        if (response_.Content != null && response_.Content.Headers != null)
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        
                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            // A null decoded body on a 200 raises an exception instead of
                            // returning an empty collection.
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<Anonymous21>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous21>>((int)response_.StatusCode, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // The error body types Response585 to Response589 belong to this
                            // endpoint and differ from the first method's Response580 to
                            // Response584, so a typed catch written for one method does not match
                            // the other.
                            var objectResponse_ = await ReadObjectResponseAsync<Response585>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response585>("Bad Request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response586>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response586>("Unauthorized. Caller is not authenticated with CloudId.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response587>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response587>("Forbidden. Caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response588>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response588>("Not found. Specified account or user could not be found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response589>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response589>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Unlisted codes, for example 409 or 500, give a plain ApiException
                            // carrying the raw text.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is released on every path, whether a result is returned or
                        // an exception is thrown.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // disposeClient_ is still false at this point, so the shared client stays open.
                if (disposeClient_)
                    client_.Dispose();
            }
        }





        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        [System.Obsolete]
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Response590>> V1LinkUserToBusinessesAsync(V1LinkUserToBusinessesRequestModel body, string x_Idempotency_Key, global::System.Guid accountId, global::System.Guid userId)
        {
            // Marked obsolete; it passes the request model, the idempotency key and both ids
            // through unchanged, in the same order, adding only CancellationToken.None.
            return V1LinkUserToBusinessesAsync(body, x_Idempotency_Key, accountId, userId, global::System.Threading.CancellationToken.None);
        }
    }
}

#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
#pragma warning restore 1573
#pragma warning restore 1591
#pragma warning restore 8073
#pragma warning restore 3016
#pragma warning restore 8603
