/*
 * Sets, deletes and lists per-key settings of a business through a remote HTTP API, where the
 * business is picked by a Guid and the setting by a string key. Each request method first checks
 * its arguments. It then builds a request with an X-Idempotency-Key header and a URL made of
 * _baseUrl plus escaped path segments, lets the base-class hooks adjust it, and sends it through
 * the shared _httpClient. The reply's status code decides the outcome: the expected success code
 * gives a ProxyResponse with the status and headers, each listed error code reads a typed body and
 * throws ApiException<T>, and any other code throws a plain ApiException. Overloads without a
 * token forward with CancellationToken.None.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
	
	using System = global::System;
	
	internal partial class Proxy : global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
	{
	    	/// <summary>
	    	///   Apply or update business setting
	    	/// </summary>
	    	/// <returns>
	    	///   Business setting created or updated successfully
	    	/// </returns>
	    	/// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">
	    	///   The HTTP status code of the response was not expected (400 / 401 / 403 / 404 / 423 / 429 / 500).
	    	/// </exception>
	    	public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response988>> V1ApplyBusinessSettingAsync(string x_Idempotency_Key, global::CalneLia.BusinessCloud.Organisation.Infrastructure.V1ApplyBusinessSettingRequestModel body, global::System.Guid businessId, string key, global::System.Threading.CancellationToken cancellationToken)
	    	{
	    	    // key is checked before any request object exists, so a null key fails with
	    	    // ArgumentNullException and nothing is sent.
	    	    if (key == null)
	    	        throw new global::System.ArgumentNullException("key");
	    	
	    	    // The client is the shared _httpClient field. Because disposeClient_ stays false,
	    	    // the finally block at the end does not dispose it, and the client stays usable
	    	    // for later calls.
	    	    var client_ = _httpClient;
	    	    var disposeClient_ = false;
	    	    try
	    	    {
	    	        // The using block disposes the request message, including its JSON content,
	    	        // once the method returns or throws.
	    	        using (var request_ = new global::System.Net.Http.HttpRequestMessage())
	    	        {
	    	            // A null idempotency key throws here, still before sending. Otherwise the
	    	            // key goes into the header through ConvertToString with the invariant
	    	            // culture, and TryAddWithoutValidation skips HttpClient's header format
	    	            // checks.
	    	            if (x_Idempotency_Key == null)
	    	                throw new global::System.ArgumentNullException("x_Idempotency_Key");
	    	            else
	    	                request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
	    	
	    	            // The body is serialized with Newtonsoft.Json using the settings held in
	    	            // _settings. A null body serializes to the JSON text null rather than
	    	            // throwing here.
	    	            var content_ = new global::System.Net.Http.StringContent(global::Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
	    	            // The content type is set explicitly to application/json, replacing the
	    	            // text/plain type that StringContent sets by default.
	    	            content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
	    	            request_.Content = content_;
	    	            // PUT goes to the same path that the remove method sends DELETE to, so
	    	            // this one URL addresses a single setting of a single business.
	    	            request_.Method = new global::System.Net.Http.HttpMethod("PUT");
	    	            // The Accept header asks for JSON, matching the typed bodies that the
	    	            // status cases below deserialize.
	    	            request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
	    	            
	    	
	    	            // The URL is built as text so that the first PrepareRequestAsync hook can
	    	            // still change it before it becomes a Uri.
	    	            var urlBuilder_ = new global::System.Text.StringBuilder();
	    	            // No separator is added between _baseUrl and "v1/", so a non-empty base
	    	            // must end with a slash to keep its last segment apart from "v1". With an
	    	            // empty base the URL stays relative.
	    	            if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
	    	            // Operation Path: "v1/businesses/{businessId}/setting/{key}"
	    	            urlBuilder_.Append("v1/businesses/");
	    	            // The Guid is turned into text with the invariant culture and then
	    	            // escaped, so it always lands as a single path segment.
	    	            urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(businessId, global::System.Globalization.CultureInfo.InvariantCulture)));
	    	            urlBuilder_.Append("/setting/");
	    	            // EscapeDataString percent-encodes reserved characters in the key. For
	    	            // example, the key "a/b" becomes "a%2Fb", so it stays one segment instead
	    	            // of adding an extra level to the path.
	    	            urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(key, global::System.Globalization.CultureInfo.InvariantCulture)));
	    	
	    	            // The first hook gets the StringBuilder while the URL can still be edited.
	    	            // The second hook, after RequestUri is set, gets the final string.
	    	            await base.PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
	    	
	    	            var url_ = urlBuilder_.ToString();
	    	            // RelativeOrAbsolute accepts both forms. A relative URL, as produced when
	    	            // _baseUrl is empty, is resolved by HttpClient against its BaseAddress.
	    	            request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
	    	            
	    	            // This hook runs after RequestUri is assigned, so any edit it makes to the
	    	            // builder is no longer picked up.
	    	            await base.PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
	    	
	    	            // ResponseHeadersRead returns as soon as the headers arrive and leaves the
	    	            // body unread on the connection. That is why the response must stay
	    	            // undisposed until the status cases below have read it.
	    	            var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
	    	            var disposeResponse_ = true;
	    	            try
	    	            {
	    	                // Response headers are copied first and content headers second, so a
	    	                // name present in both keeps the content header's values. The
	    	                // dictionary uses the default case-sensitive string comparer.
	    	                var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
	    	                foreach (var item_ in response_.Headers)
	    	                    headers_[item_.Key] = item_.Value;
	    	                if (response_.Content != null && response_.Content.Headers != null)
	    	                {
	    	                    foreach (var item_ in response_.Content.Headers)
	    	                        headers_[item_.Key] = item_.Value;
	    	                }
	    	
	    	                // The base hook sees the response before the status code is examined,
	    	                // so whatever it does happens for successes and errors alike.
	    	                await base.ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
	    	                
	    	                // Only 201 returns from this method. Every other branch, including the
	    	                // default, ends in an exception.
	    	                var status_ = (int)response_.StatusCode;
	    	                switch (status_)
	    	                {
	    	                	// On 201 the body is read as Response988. The result carries the
	    	                	// numeric status, the merged headers and that object.
	    	                	case 201:
	    	                	{
	    	                		var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response988>(response_, headers_, cancellationToken).ConfigureAwait(false);
	    	                		// A 201 whose body deserializes to null is treated as an
	    	                		// error. The ApiException keeps the raw text so the caller can
	    	                		// inspect it.
	    	                		if (objectResponse_.Object == null)
	    	                		{
	    	                			throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	    	                		}
	    	                		return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response988>((int)response_.StatusCode, headers_, objectResponse_.Object);
	    	                	}
	    	
	    	                	case 204:
	    	                	{
	    	                		var responseText_ = ( response_.Content == null ) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
	    	                		throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Business setting updated successfully", status_, responseText_, headers_, null);
	    	                	}
	    	
	    	                	// Each error code reads its own response type, Response989 to
	    	                	// Response995 in order from 400 to 500. A null body throws a plain
	    	                	// ApiException, and a present body throws the generic
	    	                	// ApiException<T> carrying that object.
	    	                	case 400:
	    	                	{
	    	                		var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response989>(response_, headers_, cancellationToken).ConfigureAwait(false);
	    	                		if (objectResponse_.Object == null)
	    	                		{
	    	                			throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	    	                		}
	    	                		// The generic exception carries the fixed message, the status,
	    	                		// the raw text, the headers and the parsed body. Its final
	    	                		// argument, null, is passed as the inner-exception slot in
	    	                		// every throw in this file.
	    	                		throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response989>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	    	                	}
	    	
	    	                	case 401:
	    	                	{
	    	                		var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response990>(response_, headers_, cancellationToken).ConfigureAwait(false);
	    	                		if (objectResponse_.Object == null)
	    	                		{
	    	                			throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	    	                		}
	    	                		throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response990>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	    	                	}
	    	
	    	                	case 403:
	    	                	{
	    	                		var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response991>(response_, headers_, cancellationToken).ConfigureAwait(false);
	    	                		if (objectResponse_.Object == null)
	    	                		{
	    	                			throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	    	                		}
	    	                		throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response991>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	    	                	}
	    	
	    	                	case 404:
	    	                	{
	    	                		var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response992>(response_, headers_, cancellationToken).ConfigureAwait(false);
	    	                		if (objectResponse_.Object == null)
	    	                		{
	    	                			throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	    	                		}
	    	                		throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response992>("Not found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	    	                	}
	    	
	    	                	case 423:
	    	                	{
	    	                		var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response993>(response_, headers_, cancellationToken).ConfigureAwait(false);
	    	                		if (objectResponse_.Object == null)
	    	                		{
	    	                			throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	    	                		}
	    	                		throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response993>("The resource is temporarily locked by another operation. Try again later.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	    	                	}
	    	
	    	                	case 429:
	    	                	{
	    	                		var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response994>(response_, headers_, cancellationToken).ConfigureAwait(false);
	    	                		if (objectResponse_.Object == null)
	    	                		{
	    	                			throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	    	                		}
	    	                		throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response994>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	    	                	}
	    	
	    	                	case 500:
	    	                	{
	    	                		var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response995>(response_, headers_, cancellationToken).ConfigureAwait(false);
	    	                		if (objectResponse_.Object == null)
	    	                		{
	    	                			throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	    	                		}
	    	                		throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response995>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	    	                	}
	    	
	    	                    // Any status not listed, for example 502, falls through to the
	    	                    // generic throw below rather than returning.
	    	                    default:
	    	                        break;
	    	                }
	    	
	    	                // The body is read as plain text, or left null when there is no
	    	                // content. For a 502, the message reads "The HTTP status code of the
	    	                // response was not expected (502)."
	    	                var unexpectedText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
	    	                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, unexpectedText_, headers_, null);
	    	            }
	    	            finally
	    	            {
	    	                // disposeResponse_ is never cleared, so the response is disposed after
	    	                // every path, whether a return or a throw, and after any body reading
	    	                // has finished.
	    	                if (disposeResponse_)
	    	                    response_.Dispose();
	    	            }
	    	        }
	    	    }
	    	    finally
	    	    {
	    	        // Guarded by the flag set at the start, which this method leaves false.
	    	        if (disposeClient_)
	    	            client_.Dispose();
	    	    }
	    	}
	    	/// <summary>
	    	///   Remove business setting
	    	/// </summary>
	    	/// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException"> A server side error occurred. </exception>
	    	public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1RemoveBusinessSettingAsync(string x_Idempotency_Key, global::System.Guid businessId, string key)
	    	{
	    	    // Forwards with CancellationToken.None, so this call can't be cancelled by the
	    	    // caller.
	    	    return V1RemoveBusinessSettingAsync(x_Idempotency_Key, businessId, key, global::System.Threading.CancellationToken.None);
	    	}
	    		
	    	/// <summary>
	    	///   Remove business setting
	    	/// </summary>
	    	/// <returns>
	    	///   Business setting removed successfully
	    	/// </returns>
	    	/// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">
	    	///   The HTTP status code of the response was not expected (400 / 401 / 403 / 404 / 423 / 429 / 500).
	    	/// </exception>
	    	public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1RemoveBusinessSettingAsync(string x_Idempotency_Key, global::System.Guid businessId, string key, global::System.Threading.CancellationToken cancellationToken)
	    	{
	    	    // Both null checks happen before the DELETE is sent, with key checked before the
	    	    // request is created.
	    	    if (key == null)
	    	        throw new global::System.ArgumentNullException("key");
	    	
	    	    // As in the apply method, the shared client is used and not disposed here.
	    	    var client_ = _httpClient;
	    	    var disposeClient_ = false;
	    	    try
	    	    {
	    	        using (var request_ = new global::System.Net.Http.HttpRequestMessage())
	    	        {
	    	            // The idempotency key is required for the delete as well and goes into the
	    	            // same header.
	    	            if (x_Idempotency_Key == null)
	    	                throw new global::System.ArgumentNullException("x_Idempotency_Key");
	    	            else
	    	                request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
	    	
	    	            // DELETE sends no body and no Accept header, because the only success
	    	            // reply, 204, carries no content to parse.
	    	            request_.Method = new global::System.Net.Http.HttpMethod("DELETE");
	    	            
	    	
	    	            // The URL is built exactly as in the apply method, so both methods address
	    	            // the same setting for a given businessId and key.
	    	            var urlBuilder_ = new global::System.Text.StringBuilder();
	    	            if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
	    	            // Operation Path: "v1/businesses/{businessId}/setting/{key}"
	    	            urlBuilder_.Append("v1/businesses/");
	    	            urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(businessId, global::System.Globalization.CultureInfo.InvariantCulture)));
	    	            urlBuilder_.Append("/setting/");
	    	            urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(key, global::System.Globalization.CultureInfo.InvariantCulture)));
	    	
	    	            // The same two-stage hooks run: first with the editable builder, then with
	    	            // the final URL string.
	    	            await base.PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
	    	
	    	            var url_ = urlBuilder_.ToString();
	    	            request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
	    	            
	    	            await base.PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
	    	
	    	            // Headers-only completion again. A 204 never reads the body, and the
	    	            // finally block disposes the response.
	    	            var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
	    	            var disposeResponse_ = true;
	    	            try
	    	            {
	    	                // Same merge order as above: content headers overwrite response
	    	                // headers that share a name.
	    	                var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
	    	                foreach (var item_ in response_.Headers)
	    	                    headers_[item_.Key] = item_.Value;
	    	                if (response_.Content != null && response_.Content.Headers != null)
	    	                {
	    	                    foreach (var item_ in response_.Content.Headers)
	    	                        headers_[item_.Key] = item_.Value;
	    	                }
	    	
	    	                // The base response hook runs before the status is checked, for every
	    	                // outcome.
	    	                await base.ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
	    	                
	    	                var status_ = (int)response_.StatusCode;
	    	                switch (status_)
	    	                {
	    	                	// 204 is the only success for removal. The result has no payload,
	    	                	// just the status and headers.
	    	                	case 204:
	    	                	{
	    	                		return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse((int)response_.StatusCode, headers_);
	    	                	}
	    	
	    	                	case 400:
	    	                	{
	    	                		// Error bodies use Response996 to Response1002 for 400 through
	    	                		// 500. A null parse throws the plain exception and a parsed
	    	                		// body throws the typed one.
	    	                		var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response996>(response_, headers_, cancellationToken).ConfigureAwait(false);
	    	                		if (objectResponse_.Object == null)
	    	                		{
	    	                			throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	    	                		}
	    	                		throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response996>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	    	                	}
	    	
	    	                	case 401:
	    	                	{
	    	                		var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response997>(response_, headers_, cancellationToken).ConfigureAwait(false);
	    	                		if (objectResponse_.Object == null)
	    	                		{
	    	                			throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	    	                		}
	    	                		throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response997>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	    	                	}
	    	
	    	                	case 403:
	    	                	{
	    	                		var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response998>(response_, headers_, cancellationToken).ConfigureAwait(false);
	    	                		if (objectResponse_.Object == null)
	    	                		{
	    	                			throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	    	                		}
	    	                		throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response998>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	    	                	}
	    	
	    	                	case 404:
	    	                	{
	    	                		var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response999>(response_, headers_, cancellationToken).ConfigureAwait(false);
	    	                		if (objectResponse_.Object == null)
	    	                		{
	    	                			throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	    	                		}
	    	                		// A 404 here carries a setting-specific message, where the
	    	                		// apply method's 404 uses the generic "Not found.".
	    	                		throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response999>("Business setting not found for given business.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	    	                	}
	    	
	    	                	case 423:
	    	                	{
	    	                		var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1000>(response_, headers_, cancellationToken).ConfigureAwait(false);
	    	                		if (objectResponse_.Object == null)
	    	                		{
	    	                			throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	    	                		}
	    	                		throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1000>("The resource is temporarily locked by another operation. Try again later.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	    	                	}
	    	
	    	                	case 429:
	    	                	{
	    	                		var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1001>(response_, headers_, cancellationToken).ConfigureAwait(false);
	    	                		if (objectResponse_.Object == null)
	    	                		{
	    	                			throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	    	                		}
	    	                		throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1001>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	    	                	}
	    	
	    	                	case 500:
	    	                	{
	    	                		var objectResponse_ = await ReadObjectResponseAsync<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1002>(response_, headers_, cancellationToken).ConfigureAwait(false);
	    	                		if (objectResponse_.Object == null)
	    	                		{
	    	                			throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	    	                		}
	    	                		throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Response1002>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	    	                	}
	    	
	    	                    // Unlisted codes, including 200 and 201, land here and throw
	    	                    // instead of returning.
	    	                    default:
	    	                        break;
	    	                }
	    	
	    	                // The body text is captured, or null when there is no content, so the
	    	                // exception can show what the server sent with the unexpected code.
	    	                var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
	    	                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseText_, headers_, null);
	    	            }
	    	            finally
	    	            {
	    	                // Always true, so the response is disposed on every exit.
	    	                if (disposeResponse_)
	    	                    response_.Dispose();
	    	            }
	    	        }
	    	    }
	    	    finally
	    	    {
	    	        // The flag remains false, so the shared client outlives the call.
	    	        if (disposeClient_)
	    	            client_.Dispose();
	    	    }
	    	}
	    	/// <summary>
	    	///   Get business settings
	    	/// </summary>
	    	/// <returns>
	    	///   Business settings retrieved successfully
	    	/// </returns>
	    	/// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">
	    	///   The HTTP status code of the response was not expected (400 / 401 / 403 / 404 / 423 / 429 / 500).
	    	/// </exception>
	    	public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<global::CalneLia.BusinessCloud.Organisation.Infrastructure.Anonymous36>>> V1GetBusinessSettingsAsync(global::System.Guid businessId)
	    	{
	    	    // Forwards to the overload that takes a token, passing CancellationToken.None, so
	    	    // callers of this form can't cancel the request.
	    	    return V1GetBusinessSettingsAsync(businessId, global::System.Threading.CancellationToken.None);
	    	}
	    
	}

}
