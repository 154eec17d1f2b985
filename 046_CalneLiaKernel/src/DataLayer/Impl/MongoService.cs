/*
 * Adds helpers on top of CoalaHttpService for a server that exposes Mongo-style collections over
 * HTTP. Reads go through GetEntitiesList, which expects a JSON array. GetEntity narrows that array
 * to exactly one object. Writes and deletes build "/mongo/{collection}/{_id}" URIs from the
 * entity's "_id" property. Every non-OK HTTP result becomes a MongoServiceHttpException that
 * carries the status code and body. A body that does not parse becomes a
 * MongoServiceBadFormatException that carries the raw text. Both derive from
 * MongoServiceException.
 */
using System;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CalneLia.Core.Log;
using CalneLia.Core.Net.Http;

namespace CalneLia.Kernel.DataLayer.Impl
{
    public class MongoService : CoalaHttpService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MongoService"/> class.
        /// </summary>
        public MongoService()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MongoService"/> class.
        /// </summary>
        /// <param name="logger">Logger object to debug command to server.</param>
        public MongoService(ILogger logger) : base(logger)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MongoService"/> class.
        /// </summary>
        /// <param name="httpClient">IHttpClient to use to communicate to the server.</param>
        /// <param name="serviceUrl">Service url to use to communicate with server.</param>
        public MongoService(IHttpClient httpClient, string serviceUrl) : base(httpClient, serviceUrl)
        {

        }

        /// <summary>
        /// Fetches url and parses the body as a JSON array. The block after the if runs only for a
        /// non-OK status, because the OK branch always returns or throws.
        /// </summary>
        protected JArray GetEntitiesList(string url)
        {
            var data = HttpClient.GetData(url);
            if (data.Status == HttpResultStatus.OK)
            {
                try
                {
                    var entities = JsonConvert.DeserializeObject<JArray>(data.Result);
                    return entities;
                }
                catch (Exception)
                {
                    // The exception keeps the unparsed body in RawData for the caller.
                    throw new MongoServiceBadFormatException(data.Result);
                }
            }
            {
                // The integer status code is cast to HttpStatusCode, and the body is kept in
                // Content.
                throw new MongoServiceHttpException((HttpStatusCode)data.StatusCode, data.Result, "", data.Exception);
            }
        }

        /// <summary>
        /// Succeeds only when the array has exactly one element. With zero elements or more than
        /// one it logs and throws MongoServiceException, checking the count above one first.
        /// </summary>
        protected JObject GetEntity(string url)
        {
            var entities = GetEntitiesList(url);
            if (entities.Count > 1)
            {
                Logger?.Debug("More than one entity found : " + url);
                throw new MongoServiceException("More than one entity found : " + url);
            }
            if (entities.Count == 0)
            {
                Logger?.Debug("No entity found : " + url);
                throw new MongoServiceException("No entity found : " + url);
            }

            // An array element such as a plain string or number is not a JObject, so the cast
            // yields null and the method throws.
            var entity = entities[0] as JObject;
            if (entity == null)
            {
                Logger?.Debug("Entity found is in a bad format (expected json object) : " + url);
                throw new MongoServiceBadFormatException("Entity found is in a bad format (expected json object) : " + url);
            }
            return entity;
        }

        /// <summary>
        /// Posts the whole entity as JSON to the collection URI keyed by its _id. When the entity
        /// has no _id, the URI ends with "/mongo/{collection}/".
        /// </summary>
        protected void AddOrUpdateEntity(string collectionName, JObject entity, DateTime? date = null)
        {
            var entityId = GetEntityId(entity);
            var uri = ServerUrl + "/mongo/" + collectionName + "/" + entityId;
            if (date != null)
            {
                // With 15 March 2024 as the date, the query becomes
                // "?date=@2024-03-15@&propagation=true". The format string fixes that layout
                // regardless of culture.
                uri = uri + "?date=@" + date.Value.ToString("yyyy-MM-dd") + "@&propagation=true";
            }
            var ret = HttpClient.PostData(uri, entity.ToString(), MimeType.Json);
            if (ret.Status != HttpResultStatus.OK)
            {
                throw new MongoServiceHttpException((HttpStatusCode)ret.StatusCode, ret.Result, "Add or update entity failed", ret.Exception);
            }
        }

        protected void DeleteEntity(string collectionName, JObject entity)
        {
            var entityId = GetEntityId(entity);

            // Unlike AddOrUpdateEntity, this method refuses an entity without an _id before any
            // request is sent.
            if (string.IsNullOrEmpty(entityId))
            {
                throw new MongoServiceException("Can not delete an entity without id");
            }

            var uri = ServerUrl + "/mongo/" + collectionName + "/" + entityId;
            var ret = HttpClient.DeleteData(uri);
            if (ret.Status != HttpResultStatus.OK)
            {
                throw new MongoServiceHttpException((HttpStatusCode)ret.StatusCode, ret.Result, "Delete entity failed", ret.Exception);
            }
        }

        /// <summary>
        /// Deletes by a URL the caller builds. The caller's message becomes the exception message
        /// on failure.
        /// </summary>
        protected void DeleteData(string url, string message)
        {
            var ret = HttpClient.DeleteData(url);
            if (ret.Status != HttpResultStatus.OK)
            {
                throw new MongoServiceHttpException((HttpStatusCode)ret.StatusCode, ret.Result, message, ret.Exception);
            }
        }

        /// <summary>
        /// A missing "_id" gives a null token, which the string conversion turns into null.
        /// </summary>
        public string GetEntityId(JObject entity)
        {
            return (string)GetProperty(entity, "_id");
        }

        /// <summary>
        /// Returns null rather than throwing when the property is absent.
        /// </summary>
        public JToken GetProperty(JObject entity, string property)
        {
            if (entity.TryGetValue(property, out JToken value))
            {
                return value;
            }
            return null;
        }

        /// <summary>
        /// Indexer assignment adds the property or replaces its current value.
        /// </summary>
        public void SetProperty(JObject entity, string property, string value)
        {
            entity[property] = value;
        }

        public void SetProperty(JObject entity, string property, JToken value)
        {
            entity[property] = value;
        }

        /// <summary>
        /// Sends one JSON command naming the collection plus the match and group text, posts it to
        /// "/mongoAggregate" and parses the result as an array. A non-OK status and an unparseable
        /// body throw the same exception types as GetEntitiesList.
        /// </summary>
        public JArray Aggregate(string collectionName, string matchFunction, string groupFunction)
        {
            var jcommand = new JObject
            {
                {"Collection", collectionName},
                {"Match", matchFunction},
                {"Group", groupFunction}
            };

            var uri = ServerUrl + "/mongoAggregate";
            var data = HttpClient.PostData(uri, jcommand.ToString(), MimeType.Json);

            if (data.Status != HttpResultStatus.OK)
            {
                throw new MongoServiceHttpException((HttpStatusCode)data.StatusCode, data.Result, "Aggregate failed", data.Exception);
            }
            try
            {
                return JsonConvert.DeserializeObject<JArray>(data.Result); 
            }
            catch
            {
                throw new MongoServiceBadFormatException(data.Result);
            }
        }
    }

    /// <summary>
    /// Raised when a response body is not the JSON shape expected. RawData holds the body text and
    /// travels through serialization with the base exception data.
    /// </summary>
    public class MongoServiceBadFormatException : MongoServiceException
    {
        public MongoServiceBadFormatException(string data) : this(data, "The data is in an incorrect format")
        {
        }

        public MongoServiceBadFormatException(string data, string message) : base(message)
        {
            RawData = data;
        }

        public MongoServiceBadFormatException(string data, string message, Exception innerException) : base(message, innerException)
        {
            RawData = data;
        }

        [System.Security.SecuritySafeCritical]
        protected MongoServiceBadFormatException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            RawData = info.GetString("RawData");
        }

        public string RawData { get; }

        /// <summary>
        /// Adds RawData after the base data, under the same name the protected constructor reads
        /// back.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("RawData", RawData);
        }
    }

    /// <summary>
    /// Base type for every error raised by MongoService, so one catch can handle HTTP, format and
    /// entity-count failures.
    /// </summary>
    public class MongoServiceException : Exception
    {
        public MongoServiceException() : base() { }
        public MongoServiceException(string message) : base(message) { }
        public MongoServiceException(string message, Exception innerException) : base(message, innerException) { }
        [System.Security.SecuritySafeCritical]
        protected MongoServiceException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Carries the HTTP status code and response body of a failed request.
    /// </summary>
    public class MongoServiceHttpException : MongoServiceException
    {
        public MongoServiceHttpException(HttpStatusCode statusCode, string content) : this(statusCode, content, "An http error occur in the communicatin") { }

        public MongoServiceHttpException(HttpStatusCode statusCode, string content, string message) : base(message)
        {
            StatusCode = statusCode;
            Content = content;
        }

        public MongoServiceHttpException(HttpStatusCode statusCode, string content, string message, Exception innerException) : base(message, innerException)
        {
            StatusCode = statusCode;
            Content = content;
        }

        [System.Security.SecuritySafeCritical]
        protected MongoServiceHttpException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            // The status code is stored as an int by GetObjectData and cast back here.
            StatusCode = (HttpStatusCode)info.GetInt32("StatusCode");
            Content = info.GetString("Content");
        }

        public HttpStatusCode StatusCode { get; }
        public string Content { get; }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("StatusCode", (int)StatusCode);
            info.AddValue("Content", Content);
        }
    }
}
