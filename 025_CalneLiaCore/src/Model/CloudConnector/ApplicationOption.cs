/*
 * A key/value option exchanged as JSON or data contract: "key" holds the enum member name through
 * StringEnumConverter, and "value" holds any object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using CalneLia.Core.CloudConnector;
using System.Runtime.Serialization;

namespace CalneLia.Core.Model.CloudConnector
{
    [DataContract]
    public class ApplicationOption : IApplicationOption
    {
        [DataMember(Name = "key")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ApplicationOptionsKeysEnum Key { get; set; }

        [DataMember(Name = "value")]
        public object Value { get; set; }
    }
}
