/*
 * Calls the account-businesses endpoints of a remote HTTP API: a POST that links businesses to an
 * account, and a GET that lists an account's businesses with optional filters and paging in the
 * query string. Each full method takes the same path. It builds an HttpRequestMessage and
 * assembles the URL from _baseUrl plus the escaped account id. It passes the URL to
 * PrepareRequestAsync, first as a StringBuilder and then as the final string, and sends the
 * request on the shared _httpClient. It then copies the headers, calls ProcessResponseAsync and
 * branches on the status code. One success code yields a ProxyResponse; every other code ends in
 * an ApiException, typed with the error body when that body deserializes to a non-null object. The
 * short overloads only forward with CancellationToken.None.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
	using System = global::System;

	internal partial class Proxy : global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
		/// <summary>
		/// Sends a POST that links the businesses in body to the account. A result is returned only
		/// on 201; every other status, 204 included, throws. The idempotency key is required and
		/// goes out as the X-Idempotency-Key header.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response407>> V1LinkBusinessesToAccountAsync(global::CalneLia.BusinessCloud.Organisation.Infrastructure.V1LinkBusinessesToAccountRequestModel body, string x_Idempotency_Key, System.Guid accountId, System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            // disposeClient_ is never set to true in this method, so the finally at the end never
            // disposes the shared client and later calls can keep using it.
            var disposeClient_ = false;
            try
            {
                // The using block ties the request message to this call, so it is disposed whether
                // the method returns or throws.
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    // The key is checked before any body or URL is built, so a null key fails with
                    // ArgumentNullException and nothing is sent. An empty string is not rejected.
                    // TryAddWithoutValidation adds the value without the header parser checking
                    // its format.
                    if (x_Idempotency_Key == null)
                        throw new System.ArgumentNullException("x_Idempotency_Key");
                    else
                        request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));

                    // The body is serialized with the settings from _settings.Value.
                    // Newtonsoft.Json turns a null body into the JSON literal null rather than
                    // throwing, so a null body is still sent.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value);
                    // StringContent encodes the text as UTF-8 and defaults to text/plain.
                    var content_ = new System.Net.Http.StringContent(json_);
                    // Replacing ContentType with a bare application/json keeps the UTF-8 bytes but
                    // drops the charset parameter from the header.
                    content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    request_.Method = new System.Net.Http.HttpMethod("POST");
                    // Accept asks for JSON, which the typed reads in the status branches below
                    // expect.
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    // The URL is assembled by plain concatenation. The base, the fixed path pieces
                    // and the escaped id are appended in order with no separator logic of their
                    // own.
                    var urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/accounts/{accountId}/businesses"
                    urlBuilder_.Append("v1/accounts/");
                    // The Guid is converted with the invariant culture and then escaped, so the
                    // text ConvertToString produces stays inside one path segment.
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(accountId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/businesses"); 
                    // This call receives the StringBuilder before it is turned into a string, so
                    // any change PrepareRequestAsync makes to the builder ends up in url_.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both forms, so an empty _baseUrl produces a
                    // relative request URI instead of failing here.
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    // The string overload runs after RequestUri has been set. The builder overload
                    // has to run before ToString, so the two calls cannot swap places.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // With ResponseHeadersRead, SendAsync returns as soon as the headers arrive.
                    // The body is read later inside the try, always before the finally disposes
                    // the response.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // This flag is not changed anywhere below, so the response is disposed after
                    // the return and after any of the thrown ApiExceptions.
                    var disposeResponse_ = true;
                    try
                    {
                        // Response headers are copied first and content headers second, both by
                        // indexer assignment, so a key present in both keeps the content-header
                        // value. The dictionary uses the default case-sensitive string comparer.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // ProcessResponseAsync runs before any status branch, so it sees error
                        // responses as well as successes.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        // The status is taken as a plain int, so codes that HttpStatusCode does
                        // not name still reach the final branch.
                        var status_ = (int)response_.StatusCode;
                        // 201 is the only status that returns. Its body must deserialize to a
                        // non-null Response407, or an ApiException is raised even though the
                        // server reported success.
                        if (status_ == 201)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response407>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            // A null Object means the body was empty or deserialized to null. The
                            // raw text is kept in the exception so it is not lost.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            
                            // The status, all collected headers and the parsed object are returned
                            // together. The finally disposes the response after this value is
                            // built.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response407>((int)response_.StatusCode, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 204)
                        {
	                        // 204 counts as a failure for this method. The body, or an empty
	                        // string when Content is null, goes into a plain ApiException that
	                        // callers can recognise by its status code 204.
	                        var responseData_ = response_.Content == null ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("No content. Businesses already linked to account.", status_, responseData_, headers_, null);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Each listed error status is read into its own response type. When
                            // the body parses, an ApiException<T> carries both the raw text and
                            // the typed object; otherwise a plain ApiException carries only the
                            // text.
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response408>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response408>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response409>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            
                            // 401 and 403 get separate branches and separate types. The 401
                            // message describes a missing CloudId login and the 403 message a
                            // missing permission.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response409>("Unauthorized. Caller is not authenticated with CloudId.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response410>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response410>("Forbidden. Caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response411>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            
                            // The 404 message covers both a missing account and missing
                            // businesses, because body may name businesses that do not exist.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response411>("Not found. Specified account or businesses could not be found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 423)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response412>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response412>("The resource is temporarily locked by another operation. Try again later.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // For 423 and 429 this method throws at once. It neither waits nor
                            // resends, so any retry is up to the caller.
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response413>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response413>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 500)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response414>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response414>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Any status not listed above lands here, for example 202 or 409, with
                            // the raw body or null when Content is null. This branch passes null
                            // where the 204 branch passes an empty string.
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
                // This is never true in this method, so the shared client outlives the call.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

		/// <summary>
		/// This convenience overload passes CancellationToken.None, so the caller cannot cancel the
		/// request; it ends only when it completes or the HttpClient's own timeout fires.
		/// </summary>
		public virtual System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Anonymous15>>> V1GetAccountBusinessesAsync(string name, string postcode, int? page, int? page_items, System.Guid accountId)
        {
            return V1GetAccountBusinessesAsync(name, postcode, page, page_items, accountId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Sends a GET for the businesses of an account, optionally narrowed by name and postcode
        /// and paged by page and page_items. The collection is returned only on 200, and every
        /// other status throws ApiException. Unlike the POST, this method sends no body and no
        /// idempotency header.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Anonymous15>>> V1GetAccountBusinessesAsync(string name, string postcode, int? page, int? page_items, System.Guid accountId, System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    // The GET carries no content; only the Accept header is set.
                    request_.Method = new System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    var urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/accounts/{accountId}/businesses"
                    urlBuilder_.Append("v1/accounts/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(accountId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/businesses");
                    // '?' is always appended and each non-null parameter adds "key=value&". The
                    // last character is trimmed afterwards.
                    urlBuilder_.Append('?');
                    // Only null is skipped. An empty name or postcode is not null, so its key is
                    // still added.
                    if (name != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("name")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(name, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (postcode != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("postcode")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(postcode, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page != null)
                    {
                        // page is a nullable int. It is sent when it has a value, including 0 or a
                        // negative number, because no range check is made here.
                        urlBuilder_.Append(System.Uri.EscapeDataString("page")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(page, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page_items != null)
                    {
                        // page_items goes out under the key "page-items", not under the
                        // parameter's own name.
                        urlBuilder_.Append(System.Uri.EscapeDataString("page-items")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(page_items, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // This removes the last character: the trailing '&' when any parameter was
                    // added, or the '?' itself when none was. For example, name "A B" and page 2
                    // with the others null builds "…businesses?name=A%20B&page=2&", which ends as
                    // "…businesses?name=A%20B&page=2". With all four null, "…businesses?" becomes
                    // "…businesses".
                    urlBuilder_.Length--;
                    
                    // As in the POST, the builder is offered to PrepareRequestAsync before the
                    // final string is taken, so any query changes it makes are kept.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // As above, only the headers are awaited here. The body is read inside the try
                    // before disposal.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // The header merge works as in the POST: content headers overwrite
                        // response headers that share a key.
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
                        // Only 200 returns, and the body must deserialize to a non-null collection
                        // of Anonymous15. A null collection throws, while an empty one passes the
                        // null check and is returned as is.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Anonymous15>>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Anonymous15>>((int)response_.StatusCode, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // The error statuses mirror the POST but use their own types,
                            // Response415 to Response421. The 404 message names only the account,
                            // since this request carries no business ids.
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response415>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response415>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response416>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response416>("Unauthorized. Caller is not authenticated with CloudId.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response417>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response417>("Forbidden. Caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response418>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response418>("Not found. Specified account could not be found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 423)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response419>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response419>("The resource is temporarily locked by another operation. Try again later.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response420>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response420>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 500)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response421>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response421>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Statuses the POST accepts or names, such as 201 and 204, are
                            // unexpected here and land in this branch with the raw text.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed on every path out of the try, including after
                        // the collection has been returned.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // This is never true here either, so _httpClient stays open for other calls.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

		/// <summary>
		/// Forwards to the overload that takes a CancellationToken, passing CancellationToken.None
		/// and every other argument unchanged and in the same order. All of providerId,
		/// providerType, userId, name, postcode, page and page_items are reference or nullable
		/// types, so any of them may be null.
		/// </summary>
		public virtual System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Anonymous16>>> V1GetManagedBusinessesForAccountAsync(string providerId, string providerType, System.Guid? userId, string name, string postcode, int? page, int? page_items, System.Guid accountId)
        {
            return V1GetManagedBusinessesForAccountAsync(providerId, providerType, userId, name, postcode, page, page_items, accountId, System.Threading.CancellationToken.None);
        }
    }
}
