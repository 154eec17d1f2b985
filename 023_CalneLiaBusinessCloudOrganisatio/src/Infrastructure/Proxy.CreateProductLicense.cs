/*
 * Provides the overload of V1CreateProductLicenseAsync that takes no cancellation token, for
 * creating a product license under a given account and product subscription. It passes every
 * argument unchanged to the overload of the same name that also takes a CancellationToken and
 * returns that overload's task, so that overload alone decides how the request and its replies are
 * handled.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ComponentModel.DataAnnotations;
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
        /// <summary>Create a new product license</summary>
        /// <returns>Product license created</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1CreateProductLicenseResponseModel>> V1CreateProductLicenseAsync(string x_Idempotency_Key, V1CreateProductLicenseRequestModel body, System.Guid accountId, System.Guid productSubscriptionId)
        {
            // Passing CancellationToken.None means a caller of this form can never cancel the
            // call; to stop a long request, call the overload that takes a token. The task is
            // returned directly rather than awaited, so this method is not async and adds no state
            // machine of its own.
            return V1CreateProductLicenseAsync(x_Idempotency_Key, body, accountId, productSubscriptionId, System.Threading.CancellationToken.None);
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
