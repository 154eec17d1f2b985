/*
 * Holds a JSON object with product, module and feature codes, trial and active flags and an expiry
 * time, read and written by Newtonsoft.Json through the property attributes. Members the type does
 * not declare land in AdditionalProperties, so a read-then-write round trip keeps them.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
    using System = global::System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class Anonymous31
    {
        /// <summary>
        /// Stays null until AdditionalProperties is first read or assigned.
        /// </summary>
        private global::System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        /// <summary>
        /// Required.Default lets the member be missing from the JSON; NullValueHandling.Ignore
        /// leaves a null property out of the output.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("ProductCode", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ProductCode { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("ModuleCode", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModuleCode { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("FeatureCode", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FeatureCode { get; set; }

        /// <summary>
        /// The nullable bool keeps a missing "IsTrial" as null rather than false.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("IsTrial", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsTrial { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("ExpiresAt", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public global::System.DateTimeOffset? ExpiresAt { get; set; }

        [global::Newtonsoft.Json.JsonPropertyAttribute("IsActive", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsActive { get; set; }

        /// <summary>
        /// During reading, any JSON member not matched to a property is stored here by name, and
        /// these entries are written back out again.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public global::System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            // Creates the dictionary on first read, so the getter never returns null, even after
            // null has been assigned.
            get { return _additionalProperties ?? (_additionalProperties = new global::System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
    }
}
