namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
	#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended." when a DTO inherits from another DTO.
	#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword." when a DTO inherits from another DTO.
	#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?' when a DTO is trying to serialize a nullable primitive type.

	using System = global::System;
	using Proxies = CalneLia.BusinessCloud.Organisation.Infrastructure;

    internal partial class Proxy : CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
    /// <summary>Update business external Id and/or external source.</summary>
    /// <returns>No Content</returns>
    /// <exception cref="ApiException">A server side error occurred.</exception>
    public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1UpdateBusinessExternalIdAndSourceAsync(string x_Idempotency_Key, V1UpdateBusinessExternalIdAndSourceRequestModel body, System.Guid businessId, System.Threading.CancellationToken cancellationToken)
    {
        var client_ = _httpClient;
        var disposeClient_ = false;
        try
        {
            using (var request_ = new System.Net.Http.HttpRequestMessage())
            {
                if (x_Idempotency_Key == null)
                    throw new System.ArgumentNullException("x_Idempotency_Key");

                request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));
                var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value);
                var content_ = new System.Net.Http.StringContent(json_);
                content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                request_.Content = content_;
                request_.Method = new System.Net.Http.HttpMethod("PATCH");
                
                var urlBuilder_ = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                // Operation Path: "v1/businesses/{businessId}/externalId/externalSource"
                urlBuilder_.Append("v1/businesses/");
                urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(businessId, System.Globalization.CultureInfo.InvariantCulture))).Append("/externalId/externalSource");
                

                await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                var url_ = urlBuilder_.ToString();
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                var disposeResponse_ = true;
                try
                {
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
                    if (status_ == 204)
                    {
                        return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, headers_);
                    }
                    else
                    if (status_ == 400)
                    {
                        var responseObject_ = await ReadObjectResponseAsync<Response355>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                        if (responseObject_.Object == null)
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                        throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response355>("Bad request.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                    }
                    else
                    if (status_ == 401)
                    {
                        var responseObject_ = await ReadObjectResponseAsync<Response356>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                        if (responseObject_.Object == null)
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                        throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response356>("Unauthorized.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                    }
                    else
                    if (status_ == 403)
                    {
                        var responseObject_ = await ReadObjectResponseAsync<Response357>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                        if (responseObject_.Object == null)
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                        throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response357>("Forbidden.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                    }
                    else
                    if (status_ == 404)
                    {
                        var responseObject_ = await ReadObjectResponseAsync<Response358>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                        if (responseObject_.Object == null)
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                        throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response358>("Not found. The business does not exist.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                    }
                    else
                    if (status_ == 422)
                    {
                        var responseObject_ = await ReadObjectResponseAsync<Response359>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                        if (responseObject_.Object == null)
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                        throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response359>("Unprocessable entity. The business is linked to one or more accounts.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                    }
                    else
                    if (status_ == 429)
                    {
                        var responseObject_ = await ReadObjectResponseAsync<Response360>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                        if (responseObject_.Object == null)
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                        throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response360>("Too many requests.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                    }
                    else
                    if (status_ == 500)
                    {
                        var responseObject_ = await ReadObjectResponseAsync<Response361>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                        if (responseObject_.Object == null)
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                        throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response361>("Unexpected error.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                    }
                    else
                    {
                        var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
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

    /// <returns>OK</returns>
    /// <exception cref="ApiException">A server side error occurred.</exception>
    public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetBusinessByBusinessIdentifierResponseModel>> V1GetBusinessByBusinessIdentifierAsync(string identifier)
    {
        return V1GetBusinessByBusinessIdentifierAsync(identifier, System.Threading.CancellationToken.None);
    }

    /// <returns>OK</returns>
    /// <exception cref="ApiException">A server side error occurred.</exception>
    public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetBusinessByBusinessIdentifierResponseModel>> V1GetBusinessByBusinessIdentifierAsync(string identifier, System.Threading.CancellationToken cancellationToken)
    {
        if (identifier == null)
            throw new System.ArgumentNullException("identifier");

        var client_ = _httpClient;
        var disposeClient_ = false;
        try
        {
            using (var request_ = new System.Net.Http.HttpRequestMessage())
            {
                request_.Method = new System.Net.Http.HttpMethod("GET");
                request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                
                var urlBuilder_ = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                // Operation Path: "v1/businesses/identifiers/{identifier}"
                urlBuilder_.Append("v1/businesses/identifiers/");
                urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(identifier, System.Globalization.CultureInfo.InvariantCulture)));

                await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                var url_ = urlBuilder_.ToString();
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                var disposeResponse_ = true;
                try
                {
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
                    if (status_ == 200)
                    {
                        var responseObject_ = await ReadObjectResponseAsync<V1GetBusinessByBusinessIdentifierResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                        if (responseObject_.Object == null)
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                        return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetBusinessByBusinessIdentifierResponseModel>(status_, headers_, responseObject_.Object);
                    }
                    else
                    if (status_ == 400)
                    {
                        var responseObject_ = await ReadObjectResponseAsync<Response362>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                        if (responseObject_.Object == null)
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                        throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response362>("Bad request", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                    }
                    else
                    if (status_ == 401)
                    {
                        var responseObject_ = await ReadObjectResponseAsync<Response363>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                        if (responseObject_.Object == null)
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                        throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response363>("Unauthorized", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                    }
                    else
                    if (status_ == 403)
                    {
                        var responseObject_ = await ReadObjectResponseAsync<Response364>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                        if (responseObject_.Object == null)
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                        throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response364>("Forbidden", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                    }
                    else
                    if (status_ == 404)
                    {
                        var responseObject_ = await ReadObjectResponseAsync<Response365>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                        if (responseObject_.Object == null)
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                        throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response365>("Not found. The business does not exist", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                    }
                    else
                    if (status_ == 429)
                    {
                        var responseObject_ = await ReadObjectResponseAsync<Response366>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                        if (responseObject_.Object == null)
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                        throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response366>("Too many requests.", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                    }
                    else
                    if (status_ == 500)
                    {
                        var responseObject_ = await ReadObjectResponseAsync<Response367>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                        if (responseObject_.Object == null)
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, responseObject_.Text, headers_, null);
                        throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response367>("Unexpected Error", status_, responseObject_.Text, headers_, responseObject_.Object, null);
                    }
                    else
                    {
                        var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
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

    /// <returns>OK</returns>
    /// <exception cref="ApiException">A server side error occurred.</exception>
    public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2GetBusinessByIdResponseModel>> V2GetBusinessByIdAsync(System.Collections.Generic.IEnumerable<string> keys, System.Guid businessId)
    {
        return V2GetBusinessByIdAsync(keys, businessId, System.Threading.CancellationToken.None);
    }
}
}

#pragma warning restore 1591 
#pragma warning restore 108
#pragma warning restore 114
#pragma warning restore 472
