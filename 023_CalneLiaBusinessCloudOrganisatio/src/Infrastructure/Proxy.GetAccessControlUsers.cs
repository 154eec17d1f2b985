/*
 * Sends a GET that lists the users with access control on one account, optionally filtered and
 * paged, and turns the reply into a collection or an exception. The short overload forwards to the
 * token-taking one with CancellationToken.None. That overload builds the path from accountId and
 * appends only the query parameters that have values. It runs the request through both
 * PrepareRequestAsync hooks and sends it on the shared _httpClient. After the headers are merged
 * and ProcessResponseAsync has seen the response, a 200 returns a ProxyResponse holding the
 * Anonymous37 collection, and every other status throws an ApiException, typed with an error body
 * where one is declared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.CodeDom.Compiler;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CalneLia.BusinessCloud.Common.HttpClient;

namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    #pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
    #pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
    #pragma warning disable 1573 // Disable "CS1573: Parameter '...' has no matching param tag in the XML comment for ...
    #pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member '...'"
    #pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
    #pragma warning disable 3016 // Disable "CS3016 Arrays as attribute arguments is not CLS-compliant"
    #pragma warning disable 8603 // Disable "CS8603 Possible null reference return"

    internal partial class Proxy
    {
        /// <summary>Get a list of Access Control Users data by account ID</summary>
        /// <returns>Successful operation: Return an array of objects containing users with access to products</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous37>>> V1GetAccessControlUsersAsync(System.Nullable<System.Guid> business_id, System.Nullable<System.Guid> product_instance_id, System.Nullable<int> page, System.Nullable<int> page_items, System.Guid accountId)
        {
            // Forwarding with CancellationToken.None means this form cannot be cancelled; the task
            // is returned without being awaited here.
            return V1GetAccessControlUsersAsync(business_id, product_instance_id, page, page_items, accountId, System.Threading.CancellationToken.None);
        }

        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous37>>> V1GetAccessControlUsersAsync(System.Nullable<System.Guid> business_id, System.Nullable<System.Guid> product_instance_id, System.Nullable<int> page, System.Nullable<int> page_items, System.Guid accountId, System.Threading.CancellationToken cancellationToken)
        {
            // As in the add call, the client is borrowed from _httpClient and disposeClient_ stays
            // false, so the client is not disposed when this method ends.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request message belongs to this method and is disposed when the using block
                // ends, after the status branch has returned or thrown.
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {

                    // No content or idempotency header is set for this GET; all inputs travel in
                    // the path and the query string.
                    request_.Method = new System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));


                    var urlBuilder_ = new System.Text.StringBuilder();
                    // _baseUrl is appended without a separator, so it must end with a slash; when
                    // it is null or empty the URL stays relative and HttpClient resolves it
                    // against its BaseAddress.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/accounts/{accountId}/access-control"
                    urlBuilder_.Append("v1/accounts/");
                    // The converted account ID is percent-escaped so that no reserved character in
                    // its text can change the path.
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(accountId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/access-control");
                    // '?' is always appended, and each parameter that has a value adds
                    // "name=value&"; the one extra character left at the end is trimmed below.
                    urlBuilder_.Append('?');
                    // A null parameter is left out of the query altogether rather than being sent
                    // with an empty value.
                    if (business_id != null)
                    {
                        // The query names use hyphens, such as "business-id", while the C#
                        // parameters use underscores; both the name and the value are
                        // percent-escaped.
                        urlBuilder_.Append(System.Uri.EscapeDataString("business-id")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(business_id, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (product_instance_id != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("product-instance-id")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(product_instance_id, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("page")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(page, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page_items != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("page-items")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(page_items, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Removing one character drops either the last '&' or, when all four
                    // parameters are null, the '?' itself. For example, with both IDs null, page 2
                    // and page_items 50 give "/access-control?page=2&page-items=50&" before the
                    // trim and "/access-control?page=2&page-items=50" after it; with all four null
                    // the URL ends in "/access-control".
                    urlBuilder_.Length--;


                    // The first hook receives the builder after the query is complete, and the
                    // string is taken only afterwards, so edits made through the builder reach the
                    // request.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    // The second hook sees the final URL string after RequestUri is set, just
                    // before sending.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // ResponseHeadersRead makes SendAsync return once the headers arrive, leaving
                    // the body unread, so the response must stay alive until the branch below has
                    // read it.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // The response is disposed in the finally block on every path, so any body
                    // content has to be consumed inside this try.
                    var disposeResponse_ = true;
                    try
                    {
                        // The headers are copied into a dictionary that outlives the response and
                        // goes to the ProxyResponse and every ApiException.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            // Content headers are written after the response headers, so for a
                            // duplicate key the content header's value wins.
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // ProcessResponseAsync runs after the headers are captured and before the
                        // status is checked.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        // The status is compared as text; for example, HttpStatusCode.OK becomes
                        // "200".
                        var status_ = ((int)response_.StatusCode).ToString();
                        if (status_ == "200")
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<Anonymous37>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // An empty collection is not null and passes this check; only a null
                            // result becomes an ApiException carrying the raw text.
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                            }
                            // On success the status code, the merged headers and the collection
                            // are returned together.
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous37>>((int)response_.StatusCode, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == "400")
                        {
                            // Each declared error code from here on reads the body as its own type
                            // (Response1026 for 400 up to Response1031 for 500), throws a plain
                            // ApiException if that gives null, and otherwise throws ApiException
                            // of that type. There is no 422 or 423 branch here, unlike the add
                            // call, so those codes fall through to the final else.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1026>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1026>("Bad request", ((int)response_.StatusCode), objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "401")
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1027>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1027>("Unauthorized", ((int)response_.StatusCode), objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "403")
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1028>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1028>("Forbidden", ((int)response_.StatusCode), objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "404")
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1029>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1029>("Account does not exist.", ((int)response_.StatusCode), objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "429")
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1030>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1030>("Too many requests.", ((int)response_.StatusCode), objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "500")
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1031>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1031>("Unexpected error", ((int)response_.StatusCode), objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Any status not listed above ends here with the raw body, or null
                            // when there is no content, and a message that includes the code, such
                            // as "(502)".
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", ((int)response_.StatusCode), responseData_, headers_, null);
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
                // disposeClient_ is never changed from false, so this never disposes the shared
                // client.
                if (disposeClient_)
                    client_.Dispose();
            }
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
