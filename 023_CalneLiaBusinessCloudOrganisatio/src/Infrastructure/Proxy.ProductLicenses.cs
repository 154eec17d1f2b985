/*
 * Builds GET requests against the account product-license endpoints and turns the HTTP responses
 * into typed results or exceptions, as members of the partial Proxy class. Each call joins
 * _baseUrl, a fixed path and escaped id and query values into a URL, runs both PrepareRequestAsync
 * overloads, sends through the shared _httpClient and calls ProcessResponseAsync before checking
 * the status. A 200 with a non-null body becomes a ProxyResponse holding the status, the merged
 * headers and the deserialized object. Each listed error status throws an ApiException typed by
 * that status's body, and any other status throws a plain ApiException with the raw text.
 */
using CalneLia.BusinessCloud.Common.NSwag;

namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
    internal partial class Proxy : CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        /// <summary>
        ///     Get a product license
        /// </summary>
        /// <remarks>
        ///     Get a product license by id for a given account.
        /// </remarks>
        /// <param name="accountId">
        ///     Account id
        ///     <br />
        /// </param>
        /// <param name="productLicenseId">Product License id
        ///     <br />
        /// </param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">Customer Service error response</exception>
        public virtual async global::System.Threading.Tasks.Task<ProxyResponse<V1GetProductLicenseByIdResponseModel>> V1GetProductLicenseByIdAsync(
            global::System.Guid accountId, global::System.Guid productLicenseId,
            global::System.Threading.CancellationToken cancellationToken)
        {
            // client_ is a local alias of the shared _httpClient field, and every step of this
            // call goes through that one client instance.
            var client_ = _httpClient;
            // disposeClient_ is set false and never changed in this method, so the outer finally
            // leaves the shared client open for later calls.
            var disposeClient_ = false;
            try
            {
                // The using block disposes the request message when the call returns or throws,
                // whichever status branch is taken.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // application/json is added as the only Accept media type, so the server is
                    // asked to answer in JSON.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // When _baseUrl is null or empty the URL stays relative, starting at
                    // "v1/accounts/", which UriKind.RelativeOrAbsolute accepts and HttpClient
                    // resolves against its own BaseAddress. The path is appended with no leading
                    // slash, so a non-empty _baseUrl needs a trailing '/' for "v1" to become its
                    // own segment.
                    if (!string.IsNullOrEmpty(_baseUrl))
                        urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/accounts/{account_id}/product-licenses/{product_license_id}"
                    urlBuilder_.Append("v1/accounts/");
                    // The id is turned into text with the invariant culture and then
                    // percent-escaped, so the segment does not vary with the thread culture and
                    // characters such as '/' or '?' are escaped rather than splitting the path.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(accountId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/product-licenses/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(productLicenseId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // This first PrepareRequestAsync overload receives the still-mutable
                    // StringBuilder before the URL is fixed, so anything it appends or changes
                    // ends up in the request URI; it has to run before the ToString below.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // RequestUri is taken from the final string, so it reflects whatever the
                    // builder hook did.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second overload sees the finished URL string after RequestUri is already
                    // set; changes to the builder at this point would no longer reach the request.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // ResponseHeadersRead lets SendAsync complete as soon as the headers arrive,
                    // leaving the body stream open for the reads below; that is why the response
                    // is disposed in the finally block. The cancellation token can abort the send
                    // as well as the later body reads.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // disposeResponse_ starts true and nothing in this method sets it false, so
                    // the response is disposed after every branch, including those that throw.
                    var disposeResponse_ = true;
                    try
                    {
                        // Response and content headers go into one dictionary with the default
                        // case-sensitive comparer; content headers are written second, so when a
                        // name appears in both collections the content value replaces the response
                        // value.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // With no content object only the response headers are collected.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // ProcessResponseAsync runs before the status is read, for every status,
                        // so it sees error responses as well as 200.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        // The numeric status picks the body type and message; for example a 404
                        // selects Response1127 and "Resource does not exist.".
                        var status_ = (int) response_.StatusCode;
                        if (status_ == 200)
                        {
                            // The read yields both the deserialized Object and its Text; the Text
                            // is kept so the null case can carry it into the exception.
                            var objectResponse_ = await ReadObjectResponseAsync<V1GetProductLicenseByIdResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose Object comes back null is thrown as ApiException with
                            // the Text instead of being returned, so a ProxyResponse from this
                            // branch never carries a null value.
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            // The status is cast again from response_ instead of reusing status_;
                            // both hold the same value, 200 here.
                            return new ProxyResponse< V1GetProductLicenseByIdResponseModel>((int) response_.StatusCode, headers_, objectResponse_.Object);
                        }

                        // This chain is reached only for statuses other than 200, because the 200
                        // branch always returns or throws.
                        if (status_ == 400)
                        {
                            // Each listed error status reads its own body type, here Response1124
                            // for 400; a null body throws the untyped ApiException instead, so a
                            // caller catching only ApiException<Response1124> does not receive
                            // that case.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1124>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            // The typed exception carries the status, raw text, merged headers and
                            // parsed body, with no inner exception.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1124>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1125>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1125>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1126>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1126>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1127>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1127>("Resource does not exist.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1128>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1128>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else if (status_ == 500)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1129>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1129>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Statuses outside 200, 400, 401, 403, 404, 429 and 500, such as 204
                            // or 502, are not deserialized; the body is read as plain text, or
                            // left null when there is no content, and placed in the exception.
                            var responseText_ = (response_.Content == null) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        ///     Get product licenses for an account
        /// </summary>
        /// <remarks>
        ///     Retrieves a list of product licenses based on the specified product name.
        ///     <br />
        ///     This endpoint allows users to fetch product licenses for a given account by
        ///     specifying the product name.
        ///     <br />
        ///     The results are paginated, and users can control the pagination using the
        ///     &apos;page&apos; and &apos;page-items&apos; query parameters.
        ///     <br />
        /// </remarks>
        /// <param name="product">
        ///     Name of the product for which product licenses need to be fetched.
        ///     <br />
        /// </param>
        /// <param name="page">
        ///     Page number for paginated results. Default is the first page.
        ///     <br />
        /// </param>
        /// <param name="page_items">
        ///     Number of items per page for paginated results. Default is 100 items per page.
        ///     <br />
        /// </param>
        /// <param name="accountId">
        ///     Account id
        ///     <br />
        /// </param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">Customer Service error response</exception>
        public virtual global::System.Threading.Tasks.Task<ProxyResponse<System.Collections.Generic.ICollection<Anonymous42>>> V1GetProductLicensesForAccountAsync(string product, int? page, int? page_items, global::System.Guid accountId)
        {
            // Forwards all arguments to the token-taking overload with CancellationToken.None, so
            // a call through this overload cannot be cancelled by the caller.
            return V1GetProductLicensesForAccountAsync(product, page, page_items, accountId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        ///     Get product licenses for an account
        /// </summary>
        /// <remarks>
        ///     Retrieves a list of product licenses based on the specified product name.
        ///     <br />
        ///     This endpoint allows users to fetch product licenses for a given account by
        ///     specifying the product name.
        ///     <br />
        ///     The results are paginated, and users can control the pagination using the
        ///     &apos;page&apos; and &apos;page-items&apos; query parameters.
        ///     <br />
        /// </remarks>
        /// <param name="product">
        ///     Name of the product for which product licenses need to be fetched.
        ///     <br />
        /// </param>
        /// <param name="page">
        ///     Page number for paginated results. Default is the first page.
        ///     <br />
        /// </param>
        /// <param name="page_items">
        ///     Number of items per page for paginated results. Default is 100 items per page.
        ///     <br />
        /// </param>
        /// <param name="accountId">
        ///     Account id
        ///     <br />
        /// </param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">Customer Service error response</exception>
        public virtual async global::System.Threading.Tasks.Task<ProxyResponse<System.Collections.Generic.ICollection<Anonymous42>>> V1GetProductLicensesForAccountAsync(string product,
            int? page, int? page_items, global::System.Guid accountId,
            global::System.Threading.CancellationToken cancellationToken)
        {
            // Follows the same request, hook, send and status-mapping sequence as
            // V1GetProductLicenseByIdAsync; the differences are the path without a license id, the
            // optional query string and the error body types Response1130 to Response1135.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl))
                        urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/accounts/{account_id}/product-licenses"
                    urlBuilder_.Append("v1/accounts/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(accountId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // "/product-licenses" has no trailing slash, so the '?' follows the last path
                    // segment directly.
                    urlBuilder_.Append("/product-licenses");
                    // The '?' is always appended and each present parameter adds "name=value&";
                    // the Length-- step below trims whichever of the two ends up last.
                    urlBuilder_.Append('?');
                    // A null argument leaves its parameter out entirely; an empty product string
                    // is not null, so it is still sent with an empty value after "product=".
                    if (product != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("product")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(product, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page != null)
                    {
                        // Only non-null page and page_items values reach ConvertToString, which
                        // gets the invariant culture like the other values.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page_items != null)
                    {
                        // The query key is "page-items" with a hyphen, not the parameter name
                        // page_items.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the last character: with only product set the builder ends in
                    // "?product=<value>&" and loses the '&'; with all three parameters null it
                    // ends in "product-licenses?" and the lone '?' is removed.
                    urlBuilder_.Length--;

                    // The builder hook runs after the query is complete and trimmed, so it sees
                    // the full query and anything it appends comes after it.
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
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int) response_.StatusCode;
                        // A 200 body is read as a collection of Anonymous42; an empty collection
                        // is not null and is returned, while a null body throws as in the
                        // single-license call.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<Anonymous42>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            return new ProxyResponse<System.Collections.Generic.ICollection<Anonymous42>>((int) response_.StatusCode, headers_, objectResponse_.Object);
                        }

                        if (status_ == 400)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1130>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1130>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1131>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1131>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1132>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1132>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1133>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            // This 404 message names the account, the only id in this path, where
                            // the license lookup reports "Resource does not exist.".
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1133>("Account does not exist.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1134>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1134>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else if (status_ == 500)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1135>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1135>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // As in the single-license call, any unlisted status keeps only the
                            // raw body text, or null when there is no content.
                            var responseText_ = (response_.Content == null) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
                // disposeClient_ stays false throughout, so this branch leaves _httpClient open
                // for further calls.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <remarks>
        /// Link a user to a product instance within an account. If the product instance is not active, 
        /// consume a license to activate the product instance.
        /// </remarks>
        /// <param name="x_Idempotency_Key">Unique identifier used to ensure requests can be uniquely identified</param>
        /// <param name="accountId">Account id<br /></param>
        /// <param name="productInstanceId">Unique identifier used to identify the product instance within a user.</param>
        /// <param name="userId">Unique identifier used to identify the user of the specific application within the account.</param>
        /// <returns>No Content</returns>
        /// <exception cref="ApiException">Customer Service error response</exception>
        public virtual global::System.Threading.Tasks.Task<ProxyResponse<Response1136>> V1LinkUserToProductInstanceAsync(string x_Idempotency_Key, global::System.Guid accountId, global::System.Guid productInstanceId, global::System.Guid userId)
        {
            // Forwards the idempotency key and the three Guids unchanged to the token-taking
            // overload with CancellationToken.None, so this call also cannot be cancelled.
            return V1LinkUserToProductInstanceAsync(x_Idempotency_Key, accountId, productInstanceId, userId, global::System.Threading.CancellationToken.None);
        }
    }
}
