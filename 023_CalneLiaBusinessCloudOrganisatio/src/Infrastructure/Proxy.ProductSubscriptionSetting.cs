/*
 * Calls a remote HTTP API to work with one named setting of a product subscription inside an
 * account: it reads a setting, deletes a setting, and offers a shorter entry point for applying
 * one. Each full method takes the same path. It builds the URL from _baseUrl plus the escaped
 * account id, subscription id and key. It calls PrepareRequestAsync twice, first with the URL
 * builder and then with the finished string. It sends the request through the shared _httpClient
 * and hands the response to ProcessResponseAsync before it checks the status code. A success code
 * returns a ProxyResponse holding the status and merged headers, plus the parsed body for the
 * read. Each listed error code is parsed into its own response model and thrown as a typed
 * ApiException, and any other code is thrown as an untyped ApiException carrying the raw body
 * text.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure;

#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 612 // Disable "CS0612 '...' is obsolete"
#pragma warning disable 649 // Disable "CS0649 Field is never assigned to, and will always have its default value null"
#pragma warning disable 1573 // Disable "CS1573 Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
#pragma warning disable 3016 // Disable "CS3016 Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 8603 // Disable "CS8603 Possible null reference return"

using System = global::System;

internal partial class Proxy : global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
{
    /// <summary>
    /// Reads one setting by GET and returns it only on status 200. Every other outcome ends in an
    /// exception: ApiException&lt;T&gt; for 400, 401, 403, 404, 429 and 500, and a plain
    /// ApiException for a 200 with a null body or any unlisted status. Callers who need the error
    /// payload must catch the typed form that matches the status, because each status has its own
    /// model type (Response483 to Response488).
    /// </summary>
    public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetProductSubscriptionSettingResponseModel>> V1GetProductSubscriptionSettingAsync(global::System.Guid productSubscriptionId, global::System.Guid accountId, string key, global::System.Threading.CancellationToken cancellationToken)
    {
        // Only key can be null among the route values, since the two ids are Guids. The check runs
        // before any request object is created, so a null key costs no network call.
        if (key == null)
            throw new global::System.ArgumentNullException("key");

        // The client is shared rather than owned, and disposeClient_ stays false, so the finally
        // block at the end leaves it open for later calls.
        var client_ = _httpClient;
        var disposeClient_ = false;
        try
        {
            using (var request_ = new global::System.Net.Http.HttpRequestMessage())
            {
                request_.Method = new global::System.Net.Http.HttpMethod("GET");
                // Asks for JSON, which ReadObjectResponseAsync is then asked to parse into the
                // model type for the status that comes back.
                request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                
                var urlBuilder_ = new global::System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                // Operation Path: "v1/accounts/{accountId}/product-subscriptions/{productSubscriptionId}/setting/{key}"
                urlBuilder_.Append("v1/accounts/");
                urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(accountId, global::System.Globalization.CultureInfo.InvariantCulture)));
                urlBuilder_.Append("/product-subscriptions/");
                urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(productSubscriptionId, global::System.Globalization.CultureInfo.InvariantCulture)));
                urlBuilder_.Append("/setting/");
                // Each route value is escaped on its own, so a key such as "a/b" becomes "a%2Fb"
                // and stays a single path segment instead of adding a level to the route.
                urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(key, global::System.Globalization.CultureInfo.InvariantCulture)));

                // This first hook gets the StringBuilder before ToString runs, so anything it
                // appends or changes is part of the URL set on the request just below.
                await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                var url_ = urlBuilder_.ToString();
                // RelativeOrAbsolute accepts both forms, so a relative URL from an empty _baseUrl
                // is not rejected here and is left for the HttpClient to resolve against its own
                // BaseAddress.
                request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                // This second hook runs after RequestUri is set, so it sees the exact final URL
                // and can still change headers before sending.
                await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                // With ResponseHeadersRead, SendAsync returns as soon as the headers arrive and
                // leaves the body unread in the stream. The response must therefore stay
                // undisposed until ReadObjectResponseAsync or ReadAsStringAsync has consumed it,
                // and only the finally block below disposes it.
                var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                var disposeResponse_ = true;
                try
                {
                    // Response headers and content headers are merged into one dictionary, and a
                    // content header replaces a response header with the same key. Content-Type,
                    // for example, is a content header and ends up in this map.
                    var headers_ = global::System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        foreach (var item_ in response_.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }

                    // This hook runs for every status, error codes included, before the code is
                    // inspected, so whatever it does happens ahead of any success return or thrown
                    // ApiException.
                    await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                    var status_ = (int)response_.StatusCode;
                    if (status_ == 200)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<V1GetProductSubscriptionSettingResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        // A 200 whose body parses to nothing, such as the literal text "null", is
                        // treated as a failure rather than returned as an empty result. The raw
                        // text goes into the exception for diagnosis.
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        
                        return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetProductSubscriptionSettingResponseModel>(status_, headers_, objectResponse_.Object); 
                        
                    }
                    else
                    if (status_ == 400)
                    {
                        // For an error code, the body is first parsed into that code's model, and
                        // a parsed body turns into a thrown ApiException<T> rather than a return
                        // value. When the body is missing, an untyped ApiException is thrown
                        // instead, so no typed exception carries a null payload.
                        var objectResponse_ = await ReadObjectResponseAsync<Response483>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response483>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 401)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<Response484>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response484>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 403)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<Response485>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response485>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 404)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<Response486>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response486>("Not found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 429)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<Response487>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response487>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 500)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<Response488>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response488>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    {
                        // Any status without its own branch lands here, for example a 502, which
                        // gives the message "The HTTP status code of the response was not expected
                        // (502).". The body is read as plain text, and null is passed when there
                        // is no content.
                        var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                    }
                }
                finally
                {
                    // disposeResponse_ is set to true and never changed, so the response is
                    // disposed on every path out of the try, whether by return or by throw.
                    if (disposeResponse_)
                        response_.Dispose();
                }
            }
        }
        finally
        {
            // This is false in every case shown, so the borrowed client outlives the call.
            if (disposeClient_)
                client_.Dispose();
        }
    }

    /// <summary>
    /// Convenience overload that forwards to the full delete with CancellationToken.None, so the
    /// call cannot be cancelled by the caller.
    /// </summary>
    public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1DeleteProductSubscriptionSettingAsync(string x_Idempotency_Key, global::System.Guid productSubscriptionId, global::System.Guid accountId, string key)
    {
        return V1DeleteProductSubscriptionSettingAsync(x_Idempotency_Key, productSubscriptionId, accountId, key, global::System.Threading.CancellationToken.None);
    }

    /// <summary>
    /// Deletes one setting and requires an X-Idempotency-Key header. Success is status 204, which
    /// returns a ProxyResponse with only the status and headers and reads no body. Each listed
    /// error code maps to its own typed exception (Response489 to Response495), and 423 is handled
    /// here but not in the read.
    /// </summary>
    public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1DeleteProductSubscriptionSettingAsync(string x_Idempotency_Key, global::System.Guid productSubscriptionId, global::System.Guid accountId, string key, global::System.Threading.CancellationToken cancellationToken)
    {
        if (key == null)
            throw new global::System.ArgumentNullException("key");

        var client_ = _httpClient;
        var disposeClient_ = false;
        try
        {
            using (var request_ = new global::System.Net.Http.HttpRequestMessage())
            {
                // The idempotency key is checked inside the using block after the key check, so a
                // null key is reported first. Either null throws before anything is sent.
                if (x_Idempotency_Key == null)
                    throw new global::System.ArgumentNullException("x_Idempotency_Key");
                else
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));

                // Unlike the read, this request sets no Accept header, and the success path reads
                // no body.
                request_.Method = new global::System.Net.Http.HttpMethod("DELETE");
                
                var urlBuilder_ = new global::System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                // Operation Path: "v1/accounts/{accountId}/product-subscriptions/{productSubscriptionId}/setting/{key}"
                urlBuilder_.Append("v1/accounts/");
                urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(accountId, global::System.Globalization.CultureInfo.InvariantCulture)));
                urlBuilder_.Append("/product-subscriptions/");
                urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(productSubscriptionId, global::System.Globalization.CultureInfo.InvariantCulture)));
                urlBuilder_.Append("/setting/");
                urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(key, global::System.Globalization.CultureInfo.InvariantCulture)));

                await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                var url_ = urlBuilder_.ToString();
                request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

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
                    // A 204 returns before any body read. The headers map is still filled in, so
                    // callers can inspect headers even on a successful delete.
                    if (status_ == 204)
                    {

                        return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, headers_);

                    }
                    else
                    if (status_ == 400)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<Response489>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response489>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 401)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<Response490>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response490>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 403)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<Response491>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response491>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 404)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<Response492>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        
                        // The 404 message names all three levels, so a missing account,
                        // subscription or setting all look the same at this point. Only the
                        // Response492 payload might tell them apart.
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response492>("Account, product subscription, or setting not found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 423)
                    {
                        // 423 is separate from 429. A lock from another operation comes back as
                        // ApiException<Response493>, while rate limiting comes back as
                        // ApiException<Response494>, so any retry handling has to catch each type
                        // on its own.
                        var objectResponse_ = await ReadObjectResponseAsync<Response493>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response493>("The resource is temporarily locked by another operation. Try again later.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 429)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<Response494>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response494>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == 500)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<Response495>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response495>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    {
                        // The same fallback as in the read: for an unlisted status, the raw text
                        // and the status number go into an untyped ApiException.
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
            if (disposeClient_)
                client_.Dispose();
        }
    }

    /// <summary>
    /// Convenience overload for applying a setting. It forwards body, idempotency key, ids and key
    /// unchanged to the overload that takes a token, passing CancellationToken.None.
    /// </summary>
    public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Response496>> V1ApplyProductSubscriptionSettingAsync(V1ApplyProductSubscriptionSettingRequestModel body, string x_Idempotency_Key, global::System.Guid productSubscriptionId, global::System.Guid accountId, string key)
    {
        return V1ApplyProductSubscriptionSettingAsync(body, x_Idempotency_Key, productSubscriptionId, accountId, key, global::System.Threading.CancellationToken.None);
    }

}
