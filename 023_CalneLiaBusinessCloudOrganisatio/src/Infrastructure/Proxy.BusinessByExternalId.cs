/*
 * Wraps two account and business endpoints as typed asynchronous HTTP calls on the shared proxy
 * class: one DELETE that removes a user from groups in bulk, and one GET that looks up a business
 * by external source and id. Each call follows the same path. It validates its arguments, builds
 * the request and an escaped URL, and lets the two PrepareRequestAsync hooks adjust the request.
 * It then sends the request and collects the response headers, passes the response to
 * ProcessResponseAsync, and maps the status code either to a ProxyResponse or to a thrown
 * ApiException. The HTTP client comes from the base class's _httpClient field, and JSON
 * serialisation uses its _settings.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
	using System = global::System;

	internal partial class Proxy : CalneLia.BusinessCloud.Common.NSwag.ProxyBase
	{
	    /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
	    public virtual async global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1BulkRemoveUserFromGroupsAsync(V1BulkRemoveUserFromGroupsRequestModel body, string x_Idempotency_Key, global::System.Guid accountId, global::System.Guid userId, global::System.Threading.CancellationToken cancellationToken)
	    {
	        // The client is the instance shared across calls. disposeClient_ stays false, so the
	        // finally block at the end leaves the client open for later requests.
	        var client_ = _httpClient;
	        var disposeClient_ = false;
	        try
	        {
				// The request is disposed when this using block ends, after the response has been
				// handled.
				using (var request_ = new global::System.Net.Http.HttpRequestMessage())
	            {
					// A null key throws ArgumentNullException before anything is sent. It is only
					// checked here, after the request object exists, but still before any network
					// work.
					if (x_Idempotency_Key == null)
						throw new global::System.ArgumentNullException("x_Idempotency_Key");
	
					// TryAddWithoutValidation adds the key as given, without the header parser
					// rejecting unusual values.
					request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
					// The body is serialised with Newtonsoft.Json using the proxy's shared
					// settings. This DELETE therefore carries a JSON payload, so the content type
					// is set on the next line.
					request_.Content = new global::System.Net.Http.StringContent(global::Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
					request_.Content.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
					request_.Method = new global::System.Net.Http.HttpMethod("DELETE");

					var urlBuilder_ = new global::System.Text.StringBuilder();
					if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
					// Operation Path: "v1/accounts/{accountId}/users/{userId}/groups"
					urlBuilder_.Append("v1/accounts/");
					// Path values are escaped with Uri.EscapeDataString, so reserved characters
					// cannot split or alter path segments. For example, "a/b" becomes "a%2Fb" and
					// stays one segment.
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(accountId, global::System.Globalization.CultureInfo.InvariantCulture)));
					urlBuilder_.Append("/users/");
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(userId, global::System.Globalization.CultureInfo.InvariantCulture)));
					urlBuilder_.Append("/groups");

		            // This hook gets the builder before the URL is fixed, so any change it makes
		            // to the builder reaches the final URI built on the next lines.
		            await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

					var url_ = urlBuilder_.ToString();
					request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

					// The second hook runs after RequestUri is set and sees the final URL string.
					await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

					// ResponseHeadersRead makes SendAsync return as soon as the headers arrive,
					// with the body read later. That is why the response is disposed in the
					// finally block below, on every return or throw.
					var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
	                var disposeResponse_ = true;
		            try
		            {
		                // Response and content headers are merged into one dictionary. Content
		                // headers are written second, so a name present in both keeps the content
		                // header's values.
		                var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
		                foreach (var item_ in response_.Headers)
		                    headers_[item_.Key] = item_.Value;
		                if (response_.Content != null && response_.Content.Headers != null)
		                {
		                    foreach (var item_ in response_.Content.Headers)
		                        headers_[item_.Key] = item_.Value;
		                }

						// The hook sees every response, whatever its status, before any status
						// branch reads the body.
						await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

						var status_ = (int)response_.StatusCode;
						// Both 202 and 204 count as success. They return only the status and
						// headers, and the body is never read.
						if (status_ == 202)
						{
							return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, headers_);
						}
						else
						if (status_ == 204)
						{
							return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, headers_);
						}
						else
						if (status_ == 400)
						{
							// Each error status reads a body of its own response type. If the body
							// deserialises to null, a plain ApiException carrying the raw text is
							// thrown. Otherwise an ApiException of that type carries both the
							// parsed object and the raw text.
							var objectResponse_ = await ReadObjectResponseAsync<Response681>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response681>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 401)
						{
							// 401 follows the same pattern: typed body, with a fallback to the
							// plain exception when the body is null.
							var objectResponse_ = await ReadObjectResponseAsync<Response682>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response682>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 403)
						{
							// 403 is handled like the other error statuses, with its own body
							// type.
							var objectResponse_ = await ReadObjectResponseAsync<Response683>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response683>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 404)
						{
							// 404 is a declared status for this DELETE. The GET below has no 404
							// branch.
							var objectResponse_ = await ReadObjectResponseAsync<Response684>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response684>("Not found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 422)
						{
							// 422 reads its body as Response685 before throwing.
							var objectResponse_ = await ReadObjectResponseAsync<Response685>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response685>("Unprocessable.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 423)
						{
							// 423 signals a lock held by another operation. The exception text
							// tells the caller to retry later, but no retry happens here.
							var objectResponse_ = await ReadObjectResponseAsync<Response686>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response686>("The resource is temporarily locked by another operation. Try again later.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 429)
						{
							// 429 is thrown like the others. Any retry or backoff is left to the
							// caller.
							var objectResponse_ = await ReadObjectResponseAsync<Response687>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response687>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 500)
						{
							// 500 still gets a typed error body when the server sends one.
							var objectResponse_ = await ReadObjectResponseAsync<Response688>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response688>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						{
							// Any status without its own branch, such as 200 or 409 here, is read
							// as a raw string when content exists. It is thrown with the status in
							// the message, for example "...not expected (409).".
							var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
						}
					}
					finally
					{
						// disposeResponse_ is set to true right after sending, so this always
						// releases the streamed response.
						if (disposeResponse_)
							response_.Dispose();
					}
				}
			}
			finally
			{
				// The shared client is not disposed because the flag was set to false at the
				// start.
				if (disposeClient_)
					client_.Dispose();
			}
		}
	
	    /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
	    public virtual global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetBusinessByExternalIdAndSource>> V1GetBusinessByExternalIdAndSourceAsync(string externalSource, string externalId)
	    {
	        // This overload passes CancellationToken.None, so the call cannot be cancelled.
	        return V1GetBusinessByExternalIdAndSourceAsync(externalSource, externalId, global::System.Threading.CancellationToken.None);
	    }
	

		/// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
		public virtual async global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetBusinessByExternalIdAndSource>> V1GetBusinessByExternalIdAndSourceAsync(string externalSource, string externalId, global::System.Threading.CancellationToken cancellationToken)
		{
			// Both path values are checked before any request is built. A null value throws before
			// any network work.
			if (externalSource == null)
				throw new global::System.ArgumentNullException("externalSource");
	
			if (externalId == null)
				throw new global::System.ArgumentNullException("externalId");


			// The same shared-client pattern is used as in the DELETE above. The client is never
			// disposed here.
			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new global::System.Net.Http.HttpRequestMessage())
				{
					request_.Method = new global::System.Net.Http.HttpMethod("GET");
					// The Accept header asks for JSON, which matches the ReadObjectResponseAsync
					// calls below.
					request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
	
					var urlBuilder_ = new global::System.Text.StringBuilder();
					if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
					// Operation Path: "v1/businesses/externalSource/{externalSource}/externalId/{externalId}"
					urlBuilder_.Append("v1/businesses/externalSource/");
					// Escaping keeps each value inside one path segment. For example, a source of
					// "a b" becomes "a%20b".
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(externalSource, global::System.Globalization.CultureInfo.InvariantCulture)));
					urlBuilder_.Append("/externalId/");
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(externalId, global::System.Globalization.CultureInfo.InvariantCulture)));
		
					await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
		
					var url_ = urlBuilder_.ToString();
					request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
		
					await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
	
					// The body is streamed after the headers arrive, and the finally block
					// releases the response afterwards.
					var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					var disposeResponse_ = true;
					try
					{
						// As in the DELETE, content headers overwrite response headers that share
						// a name.
						var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
						foreach (var item_ in response_.Headers)
							headers_[item_.Key] = item_.Value;
						if (response_.Content != null && response_.Content.Headers != null)
						{
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}
						
						// The hook runs before the status is inspected, so it also sees error
						// responses.
						await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
	
						var status_ = (int)response_.StatusCode;
						// Only 200 is a success here, and it needs a body. A 200 whose body
						// deserialises to null throws ApiException rather than returning an empty
						// result.
						if (status_ == 200)
						{
							var objectResponse_ = await ReadObjectResponseAsync<V1GetBusinessByExternalIdAndSource>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							// The parsed business is returned together with the status and the
							// merged headers.
							return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetBusinessByExternalIdAndSource>(status_, headers_, objectResponse_.Object);
						}
						else
						if (status_ == 400)
						{
							// A 400 body is read as Response689, and each branch uses its own
							// response type in the same way.
							var objectResponse_ = await ReadObjectResponseAsync<Response689>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response689>("Bad request", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 401)
						{
							var objectResponse_ = await ReadObjectResponseAsync<Response690>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response690>("Unauthorized", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 403)
						{
							var objectResponse_ = await ReadObjectResponseAsync<Response691>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response691>("Forbidden", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 429)
						{
							// 429 is thrown to the caller without any retry.
							var objectResponse_ = await ReadObjectResponseAsync<Response692>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response692>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 500)
						{
							var objectResponse_ = await ReadObjectResponseAsync<Response693>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response693>("Unexpected error", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						{
							// Statuses without a branch here, including 404, 422 and 423, end up
							// in this generic ApiException with the raw body text.
							var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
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
	
	    /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
	    public virtual global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetUserByExternalIdAndSourceResponseModel>> V1GetUserByExternalIdAndSourceAsync(string externalSource, string externalId)
	    {
	        // This convenience overload forwards both arguments and CancellationToken.None to the
	        // overload that takes a token.
	        return V1GetUserByExternalIdAndSourceAsync(externalSource, externalId, global::System.Threading.CancellationToken.None);
	    }
	}
}
