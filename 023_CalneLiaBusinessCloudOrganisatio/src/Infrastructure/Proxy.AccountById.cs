/*
 * Sends HTTP calls for three account operations through the Proxy class: removing a user from an
 * account, fetching an account's details with optional key filters, and deleting an account. Both
 * full methods build the URL from _baseUrl plus escaped path segments and pass the request to
 * PrepareRequestAsync twice, first with the URL builder and then with the final string. They send
 * it on the shared _httpClient, merge response and content headers into one dictionary, and let
 * ProcessResponseAsync see the response before mapping its status code. A success code yields a
 * ProxyResponse, a listed error code reads a typed body and throws ApiException<T>, and any other
 * code throws a plain ApiException carrying the raw body text. The shorter overloads pass
 * CancellationToken.None, so those calls cannot be cancelled.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
    using global::CalneLia.BusinessCloud.Common.HttpClient;
    using CalneLia.BusinessCloud.Common.NSwag;

    internal partial class Proxy : ProxyBase
    {
        /// <summary> Remove user from account </summary>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<ProxyResponse> V1RemoveAccountUserAsync(string x_Idempotency_Key, System.Guid accountId, System.Guid userId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The client is the shared _httpClient field, and disposeClient_ is never set to true
            // here, so the finally block at the end never disposes it and the client outlives each
            // call.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request message belongs to this method and is disposed when the using block
                // ends, whether the call returns or throws.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // This check runs before any header or URL work, so a null key throws
                    // ArgumentNullException and nothing is sent. An empty string passes the check
                    // and is sent as an empty header value.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");
                    
                    // TryAddWithoutValidation adds the header without parsing its value, so the
                    // converted key text goes out exactly as ConvertToString returns it.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));

                    request_.Method = new global::System.Net.Http.HttpMethod("DELETE");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/accounts/{accountId:guid}/users/{userId:guid}"
                    urlBuilder_.Append("v1/accounts/");
                    // Each id is converted with the invariant culture and then escaped, so
                    // reserved characters in the text cannot split or change the path segments.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(accountId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/users/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(userId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The first hook receives the StringBuilder while the URL can still be edited.
                    // Only after it returns is the URL turned into a string, so edits made later
                    // to the builder have no effect.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both a full URL built from _baseUrl and a bare
                    // relative path when no base is set.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs with RequestUri already assigned and receives the final
                    // URL string.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // With ResponseHeadersRead, SendAsync returns once the headers arrive and
                    // leaves the body unread. The body is read later by ReadObjectResponseAsync or
                    // ReadAsStringAsync, so the response must stay open until the status handling
                    // finishes.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // Nothing in this method clears disposeResponse_, so the finally block always
                    // disposes the response, including after each exception thrown below.
                    var disposeResponse_ = true;

                    try
                    {
                        // Response headers are copied by name. Content headers are then written
                        // over them, so a name present in both keeps the content-header values.
                        var headers_ = global::System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // ProcessResponseAsync runs on every response, errors included, before the
                        // status code is read.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        var status_ = (int)response_.StatusCode;
                        switch (status_)
                        {
                            // Only 204 counts as success, and it returns the status and headers
                            // without reading a body. Any other 2xx status, 200 included, falls to
                            // the default branch and throws.
                            case 204:
                                {
                                    return new ProxyResponse(status_, headers_);
                                }
                            case 400:
                                {
                                    // Each listed error status reads a body of its own type. If
                                    // that body deserializes to null, a plain ApiException is
                                    // thrown in place of the typed one, keeping result.Text for
                                    // diagnosis.
                                    var result = await ReadObjectResponseAsync<Response452>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                    if (result.Object == null)
                                    {
                                        throw new ApiException("Response was null which was not expected.", status_, result.Text, headers_, null);
                                    }
                                    // Every error branch ends in a throw, so callers see 400
                                    // through 500 only as exceptions, never as a returned
                                    // ProxyResponse.
                                    throw new ApiException<Response452>("Bad request.", status_, result.Text, headers_, result.Object, null);
                                }
                            case 401:
                                {
                                    var result = await ReadObjectResponseAsync<Response453>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                    if (result.Object == null)
                                    {
                                        throw new ApiException("Response was null which was not expected.", status_, result.Text, headers_, null);
                                    }
                                    throw new ApiException<Response453>("Unauthorized.", status_, result.Text, headers_, result.Object, null);
                                }
                            case 403:
                                {
                                    var result = await ReadObjectResponseAsync<Response454>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                    if (result.Object == null)
                                    {
                                        throw new ApiException("Response was null which was not expected.", status_, result.Text, headers_, null);
                                    }
                                    throw new ApiException<Response454>("Forbidden.", status_, result.Text, headers_, result.Object, null);
                                }
                            case 404:
                                {
                                    var result = await ReadObjectResponseAsync<Response455>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                    if (result.Object == null)
                                    {
                                        throw new ApiException("Response was null which was not expected.", status_, result.Text, headers_, null);
                                    }
                                    throw new ApiException<Response455>("The account, user, or account user does not exist.", status_, result.Text, headers_, result.Object, null);
                                }
                            case 422:
                                {
                                    var result = await ReadObjectResponseAsync<Response456>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                    if (result.Object == null)
                                    {
                                        throw new ApiException("Response was null which was not expected.", status_, result.Text, headers_, null);
                                    }
                                    // A 422 reports that the user cannot be removed. It throws
                                    // like the other errors, and its typed body is available on
                                    // the exception.
                                    throw new ApiException<Response456>("Unprocessable entity. The account user cannot be removed.", status_, result.Text, headers_, result.Object, null);
                                }
                            case 423:
                                {
                                    var result = await ReadObjectResponseAsync<Response457>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                    if (result.Object == null)
                                    {
                                        throw new ApiException("Response was null which was not expected.", status_, result.Text, headers_, null);
                                    }
                                    // Nothing here retries a 423. A caller that wants to wait out
                                    // the lock must catch the exception and send the call again,
                                    // reusing its idempotency key.
                                    throw new ApiException<Response457>("The resource is temporarily locked by another operation. Try again later.", status_, result.Text, headers_, result.Object, null);
                                }
                            case 429:
                                {
                                    var result = await ReadObjectResponseAsync<Response458>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                    if (result.Object == null)
                                    {
                                        throw new ApiException("Response was null which was not expected.", status_, result.Text, headers_, null);
                                    }
                                    // A 429 is not retried here either. The response headers stay
                                    // on the exception, so a caller can inspect them before
                                    // retrying.
                                    throw new ApiException<Response458>("Too many requests.", status_, result.Text, headers_, result.Object, null);
                                }
                            case 500:
                                {
                                    var result = await ReadObjectResponseAsync<Response459>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                    if (result.Object == null)
                                    {
                                        throw new ApiException("Response was null which was not expected.", status_, result.Text, headers_, null);
                                    }
                                    throw new ApiException<Response459>("Unexpected error.", status_, result.Text, headers_, result.Object, null);
                                }
                            default:
                                break;
                        }

                        // Unlisted statuses land here, for example 302 or 503. The raw body text
                        // is read when content exists and is put into the exception together with
                        // the code.
                        var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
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
                // disposeClient_ is still false at this point, so the shared client is left open.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary> Returns the details of a specified account. </summary>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<ProxyResponse<V2GetAccountByIdResponseModel>>V2GetAccountByIdAsync(System.Collections.Generic.IEnumerable<string> keys, System.Guid accountId)
        {
            // Forwards to the overload below with CancellationToken.None, so only the HttpClient's
            // own timeout can end the wait.
            return await V2GetAccountByIdAsync(keys, accountId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
        }

        /// <summary> Returns the details of a specified account. </summary>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<ProxyResponse<V2GetAccountByIdResponseModel>>V2GetAccountByIdAsync(System.Collections.Generic.IEnumerable<string> keys, System.Guid accountId, global::System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Sets the Accept header to ask the server for a JSON body, which the 200
                    // branch deserializes into V2GetAccountByIdResponseModel.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/accounts/{accountId:guid}"
                    urlBuilder_.Append("v2/accounts/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(accountId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // A '?' is always appended, and each key then adds "Keys=value&". The trailing
                    // character is removed a few lines below.
                    urlBuilder_.Append('?');
                    if (keys != null)
                    {
                        // Every key becomes its own repeated "Keys" parameter, with its value
                        // escaped. For example, keys "a" and "b" give "?Keys=a&Keys=b&" before
                        // trimming.
                        foreach (var item_ in keys) { urlBuilder_.Append(global::System.Uri.EscapeDataString("Keys")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(item_, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&'); }
                    }
                    // Removes the last character: the final '&' when there is at least one key, or
                    // the bare '?' when keys is null or empty. For example,
                    // "v2/accounts/{id}?Keys=a&Keys=b&" becomes "...Keys=b", and
                    // "v2/accounts/{id}?" becomes "v2/accounts/{id}".
                    urlBuilder_.Length--;

                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // As in the removal method, only the headers are awaited, and the body stays
                    // unread until a branch below consumes it.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;

                    try
                    {
                        // Response and content headers are merged here too, with content headers
                        // winning on a shared name.
                        var headers_ = global::System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        var status_ = (int)response_.StatusCode;
                        switch (status_)
                        {
                            // Only 200 is success here. A null deserialized body is still treated
                            // as an error and throws.
                            case 200:
                                {
                                    var result = await ReadObjectResponseAsync<V2GetAccountByIdResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                    if (result.Object == null)
                                    {
                                        throw new ApiException("Response was null which was not expected.", status_, result.Text, headers_, null);
                                    }
                                    // Returns the status, the merged headers and the deserialized
                                    // model. The response is disposed in the finally block after
                                    // the model has been read.
                                    return new ProxyResponse<V2GetAccountByIdResponseModel>(status_, headers_, result.Object);
                                }
                            // Errors 400, 401, 403, 404 and 429 each deserialize their own
                            // Response type before throwing. A null body throws an untyped
                            // ApiException instead.
                            case 400:
                                {
                                    var result = await ReadObjectResponseAsync<Response460>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                    if (result.Object == null)
                                    {
                                        throw new ApiException("Response was null which was not expected.", status_, result.Text, headers_, null);
                                    }
                                    throw new ApiException<Response460>("Bad request", status_, result.Text, headers_, result.Object, null);
                                }
                            case 401:
                                {
                                    var result = await ReadObjectResponseAsync<Response461>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                    if (result.Object == null)
                                    {
                                        throw new ApiException("Response was null which was not expected.", status_, result.Text, headers_, null);
                                    }
                                    throw new ApiException<Response461>("Unauthorized", status_, result.Text, headers_, result.Object, null);
                                }
                            case 403:
                                {
                                    var result = await ReadObjectResponseAsync<Response462>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                    if (result.Object == null)
                                    {
                                        throw new ApiException("Response was null which was not expected.", status_, result.Text, headers_, null);
                                    }
                                    throw new ApiException<Response462>("Forbidden", status_, result.Text, headers_, result.Object, null);
                                }
                            case 404:
                                {
                                    var result = await ReadObjectResponseAsync<Response463>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                    if (result.Object == null)
                                    {
                                        throw new ApiException("Response was null which was not expected.", status_, result.Text, headers_, null);
                                    }
                                    throw new ApiException<Response463>("The account does not exist.", status_, result.Text, headers_, result.Object, null);
                                }
                            case 429:
                                {
                                    var result = await ReadObjectResponseAsync<Response464>(response_, headers_, cancellationToken).ConfigureAwait(false);
                                    if (result.Object == null)
                                    {
                                        throw new ApiException("Response was null which was not expected.", status_, result.Text, headers_, null);
                                    }
                                    throw new ApiException<Response464>("Too many requests.", status_, result.Text, headers_, result.Object, null);
                                }
                            // This operation has no 500 case, so a 500 falls through to the
                            // generic exception with the raw body, unlike the removal method.
                            default:
                                break;
                        }

                        // Reads the body as text only when content exists, so the exception may
                        // carry a null body.
                        var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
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
                // disposeClient_ is never true here either, so the shared client is not disposed.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary> Removes (deletes) a paid or unpaid account with no user or data. </summary>
        /// <returns>No Content</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<ProxyResponse> V2DeleteAccountAsync(string x_Idempotency_Key, System.Guid accountId)
        {
            // Forwards the key and account id with CancellationToken.None to the three-argument
            // V2DeleteAccountAsync overload, so this call cannot be cancelled by the caller.
            return await V2DeleteAccountAsync(x_Idempotency_Key, accountId, global::System.Threading.CancellationToken.None).ConfigureAwait(false);
        }
    }
}
