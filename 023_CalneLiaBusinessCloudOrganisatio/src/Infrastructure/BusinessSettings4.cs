/*
 * Holds one keyed setting tied to a business, with owner, read and write modes, an optional schema
 * and creation and update audit fields, for JSON through Newtonsoft.Json. Required members make
 * deserialization throw when absent, null optional ones are left out of output, and unknown JSON
 * members are kept in a side dictionary so they survive a round trip.
 */
namespace CalneLia.BusinessCloud.Organisation.Infrastructure
{
	using System = global::System;

	[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
	internal class BusinessSettings4
	{
		/// <summary>
		/// Backing store for AdditionalProperties; stays null until the getter first runs or a
		/// value is assigned.
		/// </summary>
		private global::System.Collections.Generic.IDictionary<string, object> _additionalProperties;

		/// <summary>
		/// Required.Always makes deserialization fail when the member is missing or null; the
		/// Required annotation with AllowEmptyStrings accepts "", and on a value type such as this
		/// Guid it can never fail.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("BusinessId", Required = global::Newtonsoft.Json.Required.Always)]
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public global::System.Guid BusinessId { get; set; }
        
		[global::Newtonsoft.Json.JsonProperty("Key", Required = global::Newtonsoft.Json.Required.Always)]
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public string Key { get; set; }
        
		/// <summary>
		/// Optional: a missing member leaves the property null, and a null value is skipped when
		/// writing JSON.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("Value", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Value { get; set; }
        
		[global::Newtonsoft.Json.JsonProperty("OwnerId", Required = global::Newtonsoft.Json.Required.Always)]
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public string OwnerId { get; set; }
        
		[global::Newtonsoft.Json.JsonProperty("ReadMode", Required = global::Newtonsoft.Json.Required.Always)]
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public string ReadMode { get; set; }
        
		[global::Newtonsoft.Json.JsonProperty("WriteMode", Required = global::Newtonsoft.Json.Required.Always)]
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public string WriteMode { get; set; }
        
		[global::Newtonsoft.Json.JsonProperty("Schema", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Schema { get; set; }
        
		[global::Newtonsoft.Json.JsonProperty("CreatedAt", Required = global::Newtonsoft.Json.Required.Always)]
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public System.DateTimeOffset CreatedAt { get; set; }
        
		/// <summary>
		/// StringLength(128) fails validation above 128 characters, but a null passes it, so only
		/// Required rejects null here.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("CreatedBy", Required = global::Newtonsoft.Json.Required.Always)]
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(128)]
		public string CreatedBy { get; set; }
        
		/// <summary>
		/// Null means no update is recorded, and the member is then omitted from output.
		/// </summary>
		[global::Newtonsoft.Json.JsonProperty("UpdatedAt", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset? UpdatedAt { get; set; }
        
		[global::Newtonsoft.Json.JsonProperty("UpdatedBy", Required = global::Newtonsoft.Json.Required.Default, NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
		[global::System.ComponentModel.DataAnnotations.StringLength(128)]
		public string UpdatedBy { get; set; }
        
		[global::Newtonsoft.Json.JsonExtensionData]
		public global::System.Collections.Generic.IDictionary<string, object> AdditionalProperties
		{
			// Creating the dictionary on first read gives callers and the serializer a usable
			// instance, even after the setter was given null.
			get { return _additionalProperties ?? (_additionalProperties = new global::System.Collections.Generic.Dictionary<string, object>()); }
			set { _additionalProperties = value; }
		}
	}
}
