/*
 * Provides the shared plumbing of the Proxy partial class. The constructor stores the HTTP client,
 * token resolver and logger, and it sets up JSON settings that are created lazily. BaseUrl
 * normalises the root that every request URL is built on. ReadObjectResponseAsync turns a reply
 * body into a typed object, and ConvertToString renders values as text for URLs and headers. The
 * sending code in the other part of the class builds each URL from BaseUrl and uses the same
 * settings instance for request bodies and replies. It also formats query items and the
 * idempotency header through ConvertToString.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
    using System = global::System;

    /// <summary>
    /// The members that every generated operation of the proxy relies on: construction, base URL,
    /// JSON settings, response reading and the formatting of URL and header values.
    /// </summary>
    internal partial class Proxy
    {
        /// <summary>
        /// Created on first use with default Newtonsoft settings and then shared by every body that
        /// is serialised or read, so a change to its factory affects both directions.
        /// </summary>
        private System.Lazy<global::Newtonsoft.Json.JsonSerializerSettings> _settings;

        public Proxy(System.Net.Http.HttpClient httpClient, global::CalneLia.BusinessCloud.Common.ITokenResolver tokenResolver, global::CalneLia.Core.Log.ILogger<global::CalneLia.BusinessCloud.Common.IoC.VelnoVel> logger)
        {
            _httpClient = httpClient;
            TokenResolver = tokenResolver;
            Logger = logger;
            _settings = new System.Lazy<global::Newtonsoft.Json.JsonSerializerSettings>(() => new global::Newtonsoft.Json.JsonSerializerSettings());
        }

        /// <summary>
        /// Always ends with a slash once set, as the operations append their path to it.
        /// </summary>
        public string BaseUrl
        {
            get { return _baseUrl; }
            set
            {
                _baseUrl = value;
                // A null or empty value is stored as it is. Otherwise "base" becomes "base/" and
                // "base/" is kept, so a relative path such as "v1/users" joins it with exactly one
                // slash.
                if (!string.IsNullOrEmpty(_baseUrl) && !_baseUrl.EndsWith("/"))
                    _baseUrl += '/';
            }
        }

        /// <summary>
        /// When this is false, a result keeps no body text, so a later null-result error carries
        /// null instead of the body.
        /// </summary>
        public bool ReadResponseAsString { get; set; }

        protected struct ObjectResponseResult<T>
        {
            public ObjectResponseResult(T responseObject, string responseText)
            {
                this.Object = responseObject;
                this.Text = responseText;
            }

            public T Object { get; }

            public string Text { get; }
        }

        /// <summary>
        /// A body that is not JSON of T ends in an ApiException that carries the body text.
        /// </summary>
        protected virtual async System.Threading.Tasks.Task<ObjectResponseResult<T>> ReadObjectResponseAsync<T>(System.Net.Http.HttpResponseMessage response, System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>> headers, System.Threading.CancellationToken cancellationToken)
        {
            // With no response or no content, the result is default(T) with empty text. For a
            // reference type T, the caller then sees a null object.
            if (response == null || response.Content == null)
                return new ObjectResponseResult<T>(default(T), string.Empty);

            var responseText = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            try
            {
                // A body holding the JSON literal null gives a null object, which is not an error
                // here. Only malformed JSON or a shape that does not fit T reaches the catch.
                var typedBody = global::Newtonsoft.Json.JsonConvert.DeserializeObject<T>(responseText, _settings.Value);
                return new ObjectResponseResult<T>(typedBody, ReadResponseAsString ? responseText : null);
            }
            catch (global::Newtonsoft.Json.JsonException exception)
            {
                var message = "Could not deserialize the response body string as " + typeof(T).FullName + ".";
                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException(message, (int)response.StatusCode, responseText, headers, exception);
            }
        }

        /// <summary>
        /// Enums give their EnumMember value, booleans "true"/"false", arrays their items joined by commas.
        /// </summary>
        private string ConvertToString(object value, System.Globalization.CultureInfo cultureInfo)
        {
            if (value == null)
                return "";

            if (value is System.Enum)
            {
                // GetName returns null for a value with no declared member, such as a combination
                // of flags. Such a value skips this block and falls to the general conversion at
                // the end.
                var name = System.Enum.GetName(value.GetType(), value);
                if (name != null)
                {
                    var field = System.Reflection.IntrospectionExtensions.GetTypeInfo(value.GetType()).GetDeclaredField(name);
                    if (field != null)
                    {
                        var attribute = System.Reflection.CustomAttributeExtensions.GetCustomAttribute(field, typeof(System.Runtime.Serialization.EnumMemberAttribute)) as System.Runtime.Serialization.EnumMemberAttribute;
                        if (attribute != null)
                            return attribute.Value != null ? attribute.Value : name;
                    }
                    // A member without an EnumMember attribute is sent as its underlying number,
                    // not its name. A member whose attribute has a null Value is sent as its name.
                    return System.Convert.ToString(System.Convert.ChangeType(value, System.Enum.GetUnderlyingType(value.GetType()), cultureInfo));
                }
            }
            else if (value is bool)
            {
                // Convert gives "True" or "False", and lowering the case makes it "true" or
                // "false" whatever the culture.
                return System.Convert.ToString((bool)value, cultureInfo).ToLowerInvariant();
            }
            else if (value is byte[])
            {
                return System.Convert.ToBase64String((byte[])value);
            }
            else if (value is string[])
            {
                // The items are joined unchanged, and a null item becomes an empty entry between
                // commas.
                return string.Join(",", (string[])value);
            }
            else if (value.GetType().IsArray)
            {
                var valueArray = (System.Array)value;
                var valueTextArray = new string[valueArray.Length];
                // Each item goes through this method again, so the int array {1, 2} gives "1,2",
                // and an inner array's items join into the same comma list.
                for (var i = 0; i < valueArray.Length; i++)
                    valueTextArray[i] = ConvertToString(valueArray.GetValue(i), cultureInfo);
                return string.Join(",", valueTextArray);
            }

            // Convert.ToString applies the given culture to numbers and dates, and the null check
            // keeps the result from ever being null.
            var result = System.Convert.ToString(value, cultureInfo);
            return result == null ? "" : result;
        }
    }
}
