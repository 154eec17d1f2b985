/*
 * Maps the same JSON members as Anonymous31 (the three codes, IsTrial, ExpiresAt and IsActive)
 * onto nullable properties for Newtonsoft.Json, and keeps any extra members in a dictionary.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
    using System = global::System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class Anonymous32
    {
        /// <summary>
        /// Null until first use; the getter below fills it.
        /// </summary>
        private global::System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        /// <summary>
        /// A null ProductCode is skipped when writing, and a missing member just leaves it null.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("ProductCode", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductCode { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("ModuleCode", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModuleCode { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("FeatureCode", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FeatureCode { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("IsTrial", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsTrial { get; set; }

        /// <summary>
        /// DateTimeOffset keeps the UTC offset that came with the value; null means no expiry was
        /// given.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("ExpiresAt", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.DateTimeOffset? ExpiresAt { get; set; }

        /// <summary>
        /// Nullable, so "false" and "absent" stay distinct.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("IsActive", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsActive { get; set; }

        [global::Newtonsoft.Json.JsonExtensionData]
        public global::System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            // Assigning null through the setter is undone on the next read, which replaces it with
            // a new empty dictionary.
            get { return _additionalProperties ?? (_additionalProperties = new global::System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
    }
}
