/*
 * Wraps the user-settings HTTP endpoints as typed client calls on the shared Proxy class: a GET
 * that lists a user's settings, a PUT that applies one setting under an idempotency key, and
 * shorthand overloads that pass CancellationToken.None. Each full method builds its URL from
 * _baseUrl plus escaped path segments. It runs the two PrepareRequestAsync hooks, sends through
 * the shared _httpClient, collects response and content headers into one dictionary, and calls
 * ProcessResponseAsync. The status code then picks the outcome: one success code returns a
 * ProxyResponse, and every other code throws an ApiException that carries the status, raw text and
 * headers.
 */
using NSwag = global::CalneLia.BusinessCloud.Common.NSwag;

namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
    internal partial class Proxy : NSwag.ProxyBase
    {
        /// <summary>
        /// Retrieves all user settings.
        /// </summary>
        /// <returns>User’s stored application settings</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous38>>> V1GetUserSettingsAsync(global::System.Guid userId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The client is the shared _httpClient field and disposeClient_ is never set to true,
            // so the outer finally leaves the client open for later calls on this proxy.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request stays alive until the whole response branch has run, because the
                // body is read and the response disposed inside this using block.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // A GET with an Accept header for application/json, so the server is asked for
                    // a JSON body that ReadObjectResponseAsync can deserialize.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // No separator is inserted between the base and "v1/users/", so a _baseUrl
                    // without a trailing slash runs straight into "v1". When _baseUrl is null or
                    // empty the URL stays relative.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("v1/users/");
                    // The id is formatted with the invariant culture and escaped as a data string,
                    // so it forms exactly one path segment whatever the current culture.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(userId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/settings");

                    // This hook receives the StringBuilder before ToString is called, so only URL
                    // edits made here reach the RequestUri set below.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts the relative form produced when _baseUrl is
                    // empty. HttpClient then resolves such a URI against its own BaseAddress.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
        
                    // This second hook runs after RequestUri is fixed. Changes to the url_ string
                    // here no longer affect the request, but headers and other request properties
                    // can still be adjusted.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
                    // With ResponseHeadersRead, SendAsync completes once the headers arrive and
                    // the body is still unread. That is why the response must not be disposed
                    // until the status branch below has finished reading it.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // Set to true at once so the finally disposes the response on every path,
                    // including each branch that throws.
                    var disposeResponse_ = true;
                    try
                    {
                        // Response headers go in first and content headers second. Because the
                        // indexer assigns rather than adds, a key found in both ends up with the
                        // content header's value, and duplicate keys never throw.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // A response with no content skips the content headers, and the dictionary
                        // then holds only the response headers.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status is examined, so this hook sees every response,
                        // error ones included, with its body still unread.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        // Casting to int lets codes that are not named in HttpStatusCode still be
                        // compared. Any code not matched below goes to the final else branch.
                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            // Only 200 succeeds for this call. The body is read as a collection of
                            // Anonymous38. An empty array gives an empty collection and still
                            // returns normally.
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<Anonymous38>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // When deserialization gives no object, the plain ApiException keeps
                            // the raw text, so the caller can still see what the server sent.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The ProxyResponse keeps the status and the merged headers next to
                            // the parsed collection.
                            return new NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous38>>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Each error status reads its own response type, here Response1059 for
                            // 400. The error body must be present too: a missing object turns into
                            // the untyped ApiException instead.
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1059>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The generic ApiException carries the parsed error object as well as
                            // the raw text, so callers can catch ApiException<Response1059> and
                            // read structured details.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1059>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1060>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1060>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1061>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1061>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1062>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // A 404 is reported with the message "User not found." and the parsed
                            // Response1062. This status therefore means the userId in the path did
                            // not match, not an empty settings list.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1062>("User not found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1063>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // For 429 the merged headers go with the exception. Any rate-limit
                            // headers the server sent can be read from the exception by the
                            // caller.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1063>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 500)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1064>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // A 500 with a parseable body still throws the typed
                            // ApiException<Response1064>. Only a body that gives no object falls
                            // back to the untyped exception.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1064>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Unlisted codes are not deserialized. The body is read as a string,
                            // which stays null when there is no content, and the status number is
                            // built into the message, for example "(502)".
                            var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // disposeResponse_ is never cleared, so the response and its content
                        // stream are released whether the method returns or throws.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Stays false here, so the shared client outlives this call.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <param name="x_Idempotency_Key">Required. Unique retry key.</param>
        /// <param name="userId">The user ID</param>
        /// <param name="key">Setting key</param>
        /// <returns>
        /// Setting created
        /// </returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<NSwag.ProxyResponse<Response1065>> V1ApplyUserSettingAsync(string x_Idempotency_Key, V1ApplyUserSettingRequestModel body, global::System.Guid userId, string key)
        {
            // Passes CancellationToken.None, so a call made through this overload cannot be
            // cancelled by the caller.
            return V1ApplyUserSettingAsync(x_Idempotency_Key, body, userId, key, global::System.Threading.CancellationToken.None);
        }

        /// <param name="x_Idempotency_Key">Required. Unique retry key.</param>
        /// <param name="userId">The user ID</param>
        /// <param name="key">Setting key</param>
        /// <returns>
        /// Setting created
        /// </returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<NSwag.ProxyResponse<Response1065>> V1ApplyUserSettingAsync(string x_Idempotency_Key, V1ApplyUserSettingRequestModel body, global::System.Guid userId, string key, global::System.Threading.CancellationToken cancellationToken)
        {
            // The key is checked before anything is built, so a null key throws without creating a
            // request. If both key and x_Idempotency_Key are null, the reported parameter is
            // "key".
            if (key == null)
                throw new global::System.ArgumentNullException("key");
            
            // As in the GET, the shared client is borrowed and never disposed by this method.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // This check runs inside the using block, after the request object exists.
                    // Throwing here still disposes that request before the exception leaves the
                    // method.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");
                    // TryAddWithoutValidation adds the value without header-format parsing, so an
                    // unusual key value is sent as is rather than raising a format exception.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));
                    
                    // The body is serialized with Newtonsoft using the proxy's shared settings
                    // from _settings.Value. A null body is sent as the JSON text "null".
                    var content_ = new global::System.Net.Http.StringContent(global::Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
                    // Replacing ContentType swaps StringContent's default text/plain type for
                    // application/json. The charset parameter StringContent had set is dropped;
                    // the bytes are still UTF-8.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    // PUT with the idempotency key lets the same setting be sent again without a
                    // second effect, provided the caller reuses the same key for the retry.
                    request_.Method = new global::System.Net.Http.HttpMethod("PUT");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("v1/users/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(userId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // Note the singular "/setting/" segment here against "/settings" in the list
                    // call. The full path is v1/users/{userId}/setting/{key}.
                    urlBuilder_.Append("/setting/");
                    // Escaping matters for free-form keys: a key such as "a/b" becomes "a%2Fb" and
                    // stays a single segment instead of adding a path level.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(key, global::System.Globalization.CultureInfo.InvariantCulture)));
        
                    // Same two-stage hook order as the GET: URL edits are possible only in this
                    // first call.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
        
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
                    // The body is streamed only after the headers arrive, so the finally below
                    // must stay the only place where the response is disposed.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Header merging follows the same overwrite rule as the GET, with content
                        // headers winning on a shared key.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }
                        
                        // The hook sees the response before the status branches, whatever the
                        // outcome.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        var status_ = (int)response_.StatusCode;
                        // 201 is the only status that returns a value, parsed as Response1065.
                        if (status_ == 201)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1065>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return new NSwag.ProxyResponse<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1065>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 204)
                        {
                            // A 204 does not return a ProxyResponse. It throws an ApiException
                            // with status 204 and the message "UserSetting updated successfully.",
                            // and the text is an empty string rather than null when there is no
                            // content. Callers that treat an update as success must handle it
                            // through the exception.
                            var responseText_ = response_.Content == null ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("UserSetting updated successfully.", status_, responseText_, headers_, null);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 and the later error codes follow the GET pattern but use their
                            // own response types, Response1066 through Response1072.
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1066>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1066>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1067>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1067>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1068>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1068>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1069>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // Here the 404 message is a general "Not found." The user or the
                            // setting path may be the cause.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1069>("Not found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 423)
                        {
                            // 423 is handled only by this PUT. It reports a setting locked by
                            // another operation, and the message asks the caller to try again
                            // later.
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1070>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // A retry after a 423 can reuse the same idempotency key, because the
                            // call has the same logical intent.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1070>("The resource is temporarily locked by another operation. Try again later.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1071>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1071>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 500)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1072>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1072>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // As in the GET, unexpected codes keep the raw body text, null when
                            // there is no content, and put the numeric status in the message.
                            var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed on every path here, the 204 and error throws
                        // included.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // disposeClient_ stays false, so the shared client is not disposed.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <param name="userId">The user ID</param>
        /// <param name="key">Setting key</param>
        /// <returns>
        /// User setting found
        /// </returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<NSwag.ProxyResponse<V1GetUserSettingResponseModel>> V1GetUserSettingAsync(global::System.Guid userId, string key)
        {
            // Forwards with CancellationToken.None, so the caller cannot cancel this request
            // through this overload.
            return V1GetUserSettingAsync(userId, key, global::System.Threading.CancellationToken.None);
        }
    }
}
