/*
 * Defines each operation of the Proxy as a single call into SendAsync. Each call gives the HTTP
 * method, a path built from its IDs, an optional idempotency key, an optional body, whether a
 * typed result must come back, and its named query items. SendAsync builds the request and its URL
 * from BaseUrl, runs the two PrepareRequestAsync hooks and sends the request. It then gathers the
 * headers, runs ProcessResponseAsync, and either returns a ProxyResponse or throws ApiException.
 * Free-text path segments pass through Escape, while Guid segments are interpolated directly in
 * their default hyphenated form. Operations with no result are awaited so that their typed
 * response can be returned as the non-generic ProxyResponse.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
    using System = global::System;
    using NSwag = global::CalneLia.BusinessCloud.Common.NSwag;
    using CancellationToken = global::System.Threading.CancellationToken;
    using Guid = global::System.Guid;

    /// <summary>
    /// The operations whose sending part is not among the generated files, each sent through SendAsync.
    /// </summary>
    internal partial class Proxy
    {
        /// <summary>
        /// Sends an idempotency key and a body, and the Response115 must come back in the body of a
        /// 200 or 201 reply.
        /// </summary>
        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<Response115>> V1CreateUserAccountInviteAsync(V1CreateUserAccountInviteRequestModel body, string x_Idempotency_Key, Guid accountId, CancellationToken cancellationToken)
            => SendAsync<Response115>("POST", $"v1/accounts/{accountId}/invitations", x_Idempotency_Key, body, true, cancellationToken);

        /// <summary>
        /// With resultExpected false, the reply body is never read, and a 204 counts as success as
        /// well as 200 and 201.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<NSwag.ProxyResponse> V1UpdateAccountUserAsync(V1UpdateAccountUserRequestModel body, string x_Idempotency_Key, Guid accountId, Guid userId, CancellationToken cancellationToken)
            => await SendAsync<object>("PATCH", $"v1/accounts/{accountId}/users/{userId}", x_Idempotency_Key, body, false, cancellationToken).ConfigureAwait(false);

        public virtual async System.Threading.Tasks.Task<NSwag.ProxyResponse> V1RemoveProductInstanceSettingAsync(string x_Idempotency_Key, Guid accountId, Guid productInstanceId, string key, CancellationToken cancellationToken)
            => await SendAsync<object>("DELETE", $"v1/accounts/{accountId}/product-instances/{productInstanceId}/setting/{Escape(key)}", x_Idempotency_Key, null, false, cancellationToken).ConfigureAwait(false);

        public virtual async System.Threading.Tasks.Task<NSwag.ProxyResponse> V1ApplyTenantProductSettingAsync(string x_Idempotency_Key, V1ApplyTenantProductSettingRequestModel body, Guid tenantId, string productCode, string key, CancellationToken cancellationToken)
            => await SendAsync<object>("PUT", $"v1/tenants/{tenantId}/products/{Escape(productCode)}/setting/{Escape(key)}", x_Idempotency_Key, body, false, cancellationToken).ConfigureAwait(false);

        /// <summary>
        /// keys is a list, so each entry becomes its own Keys item: ["a", "b"] gives
        /// ?Keys=a&amp;Keys=b. A null list adds nothing to the URL.
        /// </summary>
        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<V2GetBusinessByIdResponseModel>> V2GetBusinessByIdAsync(System.Collections.Generic.IEnumerable<string> keys, Guid businessId, CancellationToken cancellationToken)
            => SendAsync<V2GetBusinessByIdResponseModel>("GET", $"v2/businesses/{businessId}", null, null, true, cancellationToken, ("Keys", keys));

        /// <summary>
        /// A null address_type, page or page_items is left out of the URL instead of being sent
        /// empty.
        /// </summary>
        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous34>>> V1GetBusinessAddressesAsync(string keys, string address_type, int? page, int? page_items, Guid businessId, CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<Anonymous34>>("GET", $"v1/businesses/{businessId}/addresses", null, null, true, cancellationToken, ("keys", keys), ("address_type", address_type), ("page", page), ("page_items", page_items));

        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<V1GetAccountSettingResponseModel>> V1GetAccountSettingAsync(Guid accountId, string key, CancellationToken cancellationToken)
            => SendAsync<V1GetAccountSettingResponseModel>("GET", $"v1/accounts/{accountId}/setting/{Escape(key)}", null, null, true, cancellationToken);

        /// <summary>
        /// The email travels in the query rather than the path, where it is escaped like every
        /// other query value. A null email is simply omitted.
        /// </summary>
        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<V1GetAccountByOwnerEmailResponseModel>> V1GetAccountByOwnerEmailAsync(string keys, int? page, int? page_items, string email, CancellationToken cancellationToken)
            => SendAsync<V1GetAccountByOwnerEmailResponseModel>("GET", "v1/accounts/owner", null, null, true, cancellationToken, ("keys", keys), ("page", page), ("page_items", page_items), ("email", email));

        /// <summary>
        /// The nullable businessId is sent as business_id only when it has a value. The page items
        /// and Keys follow the same rule.
        /// </summary>
        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous18>>> V1GetProductSubscriptionsAsync(int? page, int? page_items, System.Collections.Generic.IEnumerable<string> keys, Guid? businessId, string product_code, Guid accountId, CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<Anonymous18>>("GET", $"v1/accounts/{accountId}/product-subscriptions", null, null, true, cancellationToken, ("page", page), ("page_items", page_items), ("Keys", keys), ("business_id", businessId), ("product_code", product_code));

        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<V1GetProductSubscriptionAndLicensesByIdResponseModel>> V1GetProductSubscriptionAndLicensesByIdAsync(string subscriptionId, CancellationToken cancellationToken)
            => SendAsync<V1GetProductSubscriptionAndLicensesByIdResponseModel>("GET", $"v1/product-subscriptions/{Escape(subscriptionId)}/product-licenses", null, null, true, cancellationToken);

        /// <summary>
        /// A POST that sends both a JSON body and a keys query item.
        /// </summary>
        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<V1RecordUserLoginByJWTResponseModel>> V1RecordUserLoginByJWTAsync(string x_Idempotency_Key, string keys, V1RecordUserLoginByJWTRequestModel body, CancellationToken cancellationToken)
            => SendAsync<V1RecordUserLoginByJWTResponseModel>("POST", "v1/users/login", x_Idempotency_Key, body, true, cancellationToken, ("keys", keys));

        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous14>>> V1FindUsersAsync(string email, string principal_id, string provider_type, string external_id, int? page, int? page_items, CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<Anonymous14>>("GET", "v1/users", null, null, true, cancellationToken, ("email", email), ("principal_id", principal_id), ("provider_type", provider_type), ("external_id", external_id), ("page", page), ("page_items", page_items));

        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous11>>> GetBusinessProductInstancesV2Async(int? page, int? page_items, Guid businessId, CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<Anonymous11>>("GET", $"v2/businesses/{businessId}/product-instances", null, null, true, cancellationToken, ("page", page), ("page_items", page_items));

        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous4>>> V1GetAllProductInstancesForAccountAsync(string product_code, string status, string keys, int? page, int? page_items, Guid? businessId, string expand, Guid accountId, CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<Anonymous4>>("GET", $"v1/accounts/{accountId}/product-instances", null, null, true, cancellationToken, ("product_code", product_code), ("status", status), ("keys", keys), ("page", page), ("page_items", page_items), ("business_id", businessId), ("expand", expand));

        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<Response496>> V1ApplyProductSubscriptionSettingAsync(V1ApplyProductSubscriptionSettingRequestModel body, string x_Idempotency_Key, Guid productSubscriptionId, Guid accountId, string key, CancellationToken cancellationToken)
            => SendAsync<Response496>("PUT", $"v1/accounts/{accountId}/product-subscriptions/{productSubscriptionId}/setting/{Escape(key)}", x_Idempotency_Key, body, true, cancellationToken);

        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<V1CreateProductLicenseResponseModel>> V1CreateProductLicenseAsync(string x_Idempotency_Key, V1CreateProductLicenseRequestModel body, Guid accountId, Guid productSubscriptionId, CancellationToken cancellationToken)
            => SendAsync<V1CreateProductLicenseResponseModel>("POST", $"v1/accounts/{accountId}/product-subscriptions/{productSubscriptionId}/product-licenses", x_Idempotency_Key, body, true, cancellationToken);

        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous26>>> V1GetAccountInvitationsSentFromBusinessAsync(string filter, int? page, int? page_items, Guid businessId, CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<Anonymous26>>("GET", $"v1/businesses/{businessId}/account-invitations", null, null, true, cancellationToken, ("filter", filter), ("page", page), ("page_items", page_items));

        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous36>>> V1GetBusinessSettingsAsync(Guid businessId, CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<Anonymous36>>("GET", $"v1/businesses/{businessId}/settings", null, null, true, cancellationToken);

        /// <summary>
        /// type is a nullable enum, so ConvertToString sends its EnumMember value, or its number
        /// when the member has no such attribute.
        /// </summary>
        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous25>>> V1GetGroupsForUserAsync(Type2? type, Guid? owningBusinessId, int? page, int? page_items, Guid accountId, Guid userId, CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<Anonymous25>>("GET", $"v1/accounts/{accountId}/users/{userId}/groups", null, null, true, cancellationToken, ("type", type), ("owningBusinessId", owningBusinessId), ("page", page), ("page_items", page_items));

        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous16>>> V1GetManagedBusinessesForAccountAsync(string providerId, string providerType, Guid? userId, string name, string postcode, int? page, int? page_items, Guid accountId, CancellationToken cancellationToken)
            => SendAsync<System.Collections.Generic.ICollection<Anonymous16>>("GET", $"v1/accounts/{accountId}/managed-businesses", null, null, true, cancellationToken, ("providerId", providerId), ("providerType", providerType), ("userId", userId), ("name", name), ("postcode", postcode), ("page", page), ("page_items", page_items));

        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<Response285>> V1GetUserOwnedAccountAsync(Guid userId, CancellationToken cancellationToken)
            => SendAsync<Response285>("GET", $"v1/users/{userId}/owned-account", null, null, true, cancellationToken);

        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<V1GetUserSettingResponseModel>> V1GetUserSettingAsync(Guid userId, string key, CancellationToken cancellationToken)
            => SendAsync<V1GetUserSettingResponseModel>("GET", $"v1/users/{userId}/setting/{Escape(key)}", null, null, true, cancellationToken);

        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<Response590>> V1LinkUserToBusinessesAsync(V1LinkUserToBusinessesRequestModel body, string x_Idempotency_Key, Guid accountId, Guid userId, CancellationToken cancellationToken)
            => SendAsync<Response590>("POST", $"v1/accounts/{accountId}/users/{userId}/businesses", x_Idempotency_Key, body, true, cancellationToken);

        /// <summary>
        /// No body is sent and resultExpected is false, so 200, 201 and 204 all succeed, and the
        /// result always carries default(Response1136).
        /// </summary>
        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<Response1136>> V1LinkUserToProductInstanceAsync(string x_Idempotency_Key, Guid accountId, Guid productInstanceId, Guid userId, CancellationToken cancellationToken)
            => SendAsync<Response1136>("POST", $"v1/accounts/{accountId}/product-instances/{productInstanceId}/users/{userId}", x_Idempotency_Key, null, false, cancellationToken);

        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<Response892>> V2CreateUserAuthAsync(string x_Idempotency_Key, V2CreateUserAuthRequestModel body, Guid userId, CancellationToken cancellationToken)
            => SendAsync<Response892>("POST", $"v2/users/{userId}/auths", x_Idempotency_Key, body, true, cancellationToken);

        /// <summary>
        /// A DELETE with no body, where a 204 reply counts as success.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<NSwag.ProxyResponse> V2DeleteAccountAsync(string x_Idempotency_Key, Guid accountId, CancellationToken cancellationToken)
            => await SendAsync<object>("DELETE", $"v2/accounts/{accountId}", x_Idempotency_Key, null, false, cancellationToken).ConfigureAwait(false);

        public virtual System.Threading.Tasks.Task<NSwag.ProxyResponse<V2GetProductInstanceForAccountResponseModel>> V2GetProductInstanceForAccountAsync(System.Collections.Generic.IEnumerable<string> keys, Guid accountId, Guid productInstanceId, CancellationToken cancellationToken)
            => SendAsync<V2GetProductInstanceForAccountResponseModel>("GET", $"v2/accounts/{accountId}/product-instances/{productInstanceId}", null, null, true, cancellationToken, ("Keys", keys));

        /// <summary>
        /// Unlike a query item, which is skipped when null, a null path segment throws, because
        /// leaving it out would change the route.
        /// </summary>
        private string Escape(string pathSegment)
        {
            if (pathSegment == null)
                throw new System.ArgumentNullException(nameof(pathSegment));
            return System.Uri.EscapeDataString(pathSegment);
        }

        /// <summary>
        /// Sends one operation: the query items with a value (each item of a list), the idempotency key
        /// header and the JSON body when given. With resultExpected, 200 and 201 must carry a T body;
        /// without, 200, 201 and 204 succeed with no result read. Any other status is an ApiException.
        /// </summary>
        private async System.Threading.Tasks.Task<NSwag.ProxyResponse<T>> SendAsync<T>(string method, string path, string x_Idempotency_Key, object body, bool resultExpected, CancellationToken cancellationToken, params (string Name, object Value)[] query)
        {
            var client_ = _httpClient;
            // Disposing the request at the end also releases its body content.
            using (var request_ = new System.Net.Http.HttpRequestMessage())
            {
                request_.Method = new System.Net.Http.HttpMethod(method);
                // Every request asks for JSON, including those whose reply body is never read.
                request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                // A null key sends no header at all.
                if (x_Idempotency_Key != null)
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));
                if (body != null)
                {
                    // The body is serialised with the same shared settings that are used to read
                    // replies.
                    request_.Content = new System.Net.Http.StringContent(global::Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
                    request_.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                }

                var urlBuilder_ = new System.Text.StringBuilder();
                // With no BaseUrl, the path stays relative. It is later made into a
                // RelativeOrAbsolute URI, which HttpClient resolves against its own BaseAddress.
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                urlBuilder_.Append(path);
                // The first item that is written takes '?' and the rest take '&', so skipped null
                // items never leave a stray separator.
                var separator_ = '?';
                foreach (var (name, value) in query)
                {
                    // A string is itself an enumerable of chars, so it is tested first and kept
                    // whole. Any other enumerable is split into its items, and a single value,
                    // including null, becomes a one-item array.
                    var items_ = value is string || !(value is System.Collections.IEnumerable list) ? new[] { value } : System.Linq.Enumerable.Cast<object>(list);
                    foreach (var item_ in items_)
                    {
                        if (item_ == null) continue;
                        // Both the name and the value are escaped, so "a b" is sent as "a%20b".
                        // Values use the invariant culture, so 1.5 is never written as "1,5".
                        urlBuilder_.Append(separator_).Append(System.Uri.EscapeDataString(name)).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture)));
                        separator_ = '&';
                    }
                }

                // This hook receives the builder before the string is taken, so any change it
                // makes appears in the URL. The second call sees the final string after RequestUri
                // has been set.
                await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                var url_ = urlBuilder_.ToString();
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                // ResponseHeadersRead returns as soon as the headers arrive. The body is read
                // later inside this using block, before the response is disposed.
                using (var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false))
                {
                    // Content headers are copied after response headers and overwrite any entry
                    // with the same key. The dictionary uses the default comparer, which is
                    // case-sensitive.
                    var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item_ in response_.Headers)
                        headers_[item_.Key] = item_.Value;
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        foreach (var item_ in response_.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }

                    // Runs for every reply, successful or not, before the status is checked.
                    await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                    var status_ = (int)response_.StatusCode;
                    // A 204 is accepted only when no result is expected. When a result is
                    // expected, a 204 falls through to the error below.
                    if (status_ == 200 || status_ == 201 || (status_ == 204 && !resultExpected))
                    {
                        if (!resultExpected)
                            return new NSwag.ProxyResponse<T>(status_, headers_, default(T));
                        var objectResponse_ = await ReadObjectResponseAsync<T>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        // When a result is expected, a null object from missing content or a JSON
                        // null body is an error. Its text is null unless ReadResponseAsString is
                        // set.
                        if (objectResponse_.Object == null)
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        return new NSwag.ProxyResponse<T>(status_, headers_, objectResponse_.Object);
                    }

                    // The body text, if any, is attached to the exception for every other status,
                    // such as 400 or 500, and for a 204 when a result was expected.
                    var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                    throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                }
            }
        }
    }
}
