/*
 * Sends a POST that adds access control users to one account and turns the HTTP reply into either
 * a typed result or an exception. V1AddAccessControlUsersAsync checks the idempotency key,
 * serializes the body to JSON and builds the account-scoped URL. It runs the request through both
 * PrepareRequestAsync hooks and then sends it on the shared _httpClient. The reply's headers are
 * merged into one dictionary and ProcessResponseAsync is given the response. The numeric status
 * then picks a branch: 201 returns a ProxyResponse wrapping Response1017, and every other code
 * throws an ApiException, typed with an error body where one is declared.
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
        /// <summary>
        /// Add a collection of Access Control Users data by account ID
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Response1017>> V1AddAccessControlUsersAsync(string x_Idempotency_Key, V1AddAccessControlUsersRequestModel body, System.Guid accountId, System.Threading.CancellationToken cancellationToken)
        {
            // The client comes from the _httpClient field and is not created here, so this method
            // must not dispose it.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request message belongs to this method and is disposed when the using block
                // ends, after the status branch has returned or thrown.
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    // A null key fails with ArgumentNullException before anything is serialized or
                    // sent; an empty string is not rejected by this check.
                    if (x_Idempotency_Key == null)
                        throw new System.ArgumentNullException("x_Idempotency_Key");
                    else
                        request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));

                    // The body is serialized with the settings held in _settings; a null body
                    // becomes the JSON literal null rather than failing here.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value);
                    var content_ = new System.Net.Http.StringContent(json_);
                    // StringContent starts with a text/plain UTF-8 content type; replacing it
                    // declares the payload as JSON, and the parsed value carries no charset
                    // parameter.
                    content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    request_.Method = new System.Net.Http.HttpMethod("POST");
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));


                    var urlBuilder_ = new System.Text.StringBuilder();
                    // _baseUrl is appended as is and no separator is added before "v1/accounts/",
                    // so it must end with a slash to form a valid path; when it is null or empty
                    // the URL stays relative.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/accounts/{accountId}/access-control"
                    urlBuilder_.Append("v1/accounts/");
                    // The converted account ID is percent-escaped so that no reserved character in
                    // its text can change the path structure.
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(accountId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/access-control");

                    // The first hook receives the StringBuilder while the URL can still be edited,
                    // and the string is only taken afterwards, so edits made through the builder
                    // reach the request.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both a full URL built from a non-empty base and a
                    // bare relative path, which HttpClient resolves against its BaseAddress.
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    // The second hook sees the final URL string after RequestUri is set, just
                    // before sending.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // ResponseHeadersRead makes SendAsync return as soon as the headers arrive and
                    // leaves the body on the open connection, so the response must stay undisposed
                    // until every branch has read what it needs.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // disposeResponse_ is true on every path, so the finally block disposes the
                    // response whether the method returns or throws; anything needed from the body
                    // has to be read inside this try.
                    var disposeResponse_ = true;
                    try
                    {
                        // The headers are copied into a plain dictionary that outlives the
                        // response and is handed to the ProxyResponse and to every ApiException.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            // Content headers are written after the response headers through the
                            // indexer, so if both carry the same key, the content header's value
                            // replaces the earlier one instead of throwing.
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // ProcessResponseAsync runs after the headers are captured and before the
                        // status is examined.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        // The status is compared as the decimal text of its integer value; for
                        // example, HttpStatusCode.Created becomes "201".
                        var status_ = ((int)response_.StatusCode).ToString();
                        if (status_ == "201")
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1017>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 201 whose body yields a null object is treated as an error, with
                            // the raw text kept in an ApiException, rather than returning a
                            // ProxyResponse without a payload.
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                            }
                            // On success the status code, the merged headers and the Response1017
                            // object are returned together.
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Response1017>((int)response_.StatusCode, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == "202")
                        {
                            // A 202 is not returned as a success: no object is read, and the raw
                            // body, or an empty string when there is no content, goes into an
                            // ApiException, so a caller that wants to handle an accepted but
                            // pending request must catch it and check for status 202.
                            string responseText_ = ( response_.Content == null ) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Request accepted. Processing.", ((int)response_.StatusCode), responseText_, headers_, null);
                        }
                        else
                        if (status_ == "400")
                        {
                            // Each declared error code from here on follows one pattern: it reads
                            // the body as its own type (Response1018 for 400 up to Response1025
                            // for 500), throws a plain ApiException with the raw text if that
                            // gives null, and otherwise throws ApiException of that type so
                            // callers can inspect the typed error.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1018>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1018>("Bad request.", ((int)response_.StatusCode), objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "401")
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1019>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1019>("Unauthorized.", ((int)response_.StatusCode), objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "403")
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1020>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1020>("Forbidden.", ((int)response_.StatusCode), objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "404")
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1021>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1021>("The specified account can't be found.", ((int)response_.StatusCode), objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "422")
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1022>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1022>("Unprocessable entity.", ((int)response_.StatusCode), objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "423")
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1023>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1023>("The resource is temporarily locked by another operation. Try again later.", ((int)response_.StatusCode), objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "429")
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1024>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1024>("Too many requests.", ((int)response_.StatusCode), objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "500")
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1025>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1025>("Unexpected Error", ((int)response_.StatusCode), objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Any status not listed above, such as 502, ends here; the body is
                            // kept as raw text, or null when there is no content, and the message
                            // becomes "The HTTP status code of the response was not expected
                            // (502).".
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
                // disposeClient_ was set to false and is never changed, so this never disposes the
                // shared client and later calls can keep using it.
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
