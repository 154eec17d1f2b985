using System;

using Newtonsoft.Json.Linq;

using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Model.Contact
{
	/// <summary>
	/// Represents an entity in Mongo data base
	/// </summary>
	public abstract class MongoEntity
	{
		/// <summary>
		/// Key name for the property id
		/// </summary>
		public const string IdKeyName = "_id";

		/// <summary>
		/// Initializes a new instance of the <see cref="MongoEntity" /> class.
		/// </summary>
		/// <param name="jsonObject">The json object.</param>
		public MongoEntity(JObject jsonObject)
		{
			// The JObject is held by reference, so every SetProperty mutates the caller's object
			// and ToJsonObject returns that same instance.
			JsonObject = jsonObject;
		}

		/// <summary>
		/// Gets the contact role identifier.
		/// </summary>
		/// <value>
		/// The contact role identifier.
		/// </value>
		public string Id
		{
			get { return (string)GetProperty(IdKeyName); }
		}

		/// <summary>
		/// Gets the json object.
		/// </summary>
		/// <value>
		/// The json object.
		/// </value>
		private JObject JsonObject
		{
			get;
		}

		/// <summary>
		/// Gets the property in the JSON object.
		/// </summary>
		/// <param name="property">The property.</param>
		/// <returns></returns>
		public JToken GetProperty(string property)
		{
			JToken value;
			// Returns null for an absent key. A key present with a JSON null value returns that
			// token, not null.
			if (JsonObject.TryGetValue(property, out value))
				return value;
			return null;
		}

		/// <summary>
		/// Sets the property in the JSON object.
		/// </summary>
		/// <param name="property">The property.</param>
		/// <param name="value">The value.</param>
		public void SetProperty(string property, JToken value)
		{
			// Adds the key when missing and replaces it otherwise.
			JsonObject[property] = value;
		}

		/// <summary>
		/// Gets the json object property.
		/// </summary>
		/// <param name="property">The property.</param>
		/// <returns></returns>
		public JObject GetObjectProperty(string property)
		{
			return GetProperty(property) as JObject;
		}

		/// <summary>
		/// Gets the JSON object property.
		/// </summary>
		/// <param name="property">The property.</param>
		/// <returns></returns>
		public string GetStringProperty(string property)
		{
			JToken value = GetProperty(property);
			if (value == null)
				return null;
			// A JSON null value converts to a null string.
			return (string)value;
		}

		/// <summary>
		/// Gets the JSON object property.
		/// </summary>
		/// <param name="property">The property.</param>
		/// <returns></returns>
		public bool GetBooleanProperty(string property)
		{
			JToken value = GetProperty(property);
			if (value == null)
				return false;
			// An absent key reads false; a present non-convertible value throws.
			return (bool)value;
		}

		/// <summary>
		/// Gets the GUID property.
		/// </summary>
		/// <param name="property">The property.</param>
		/// <returns></returns>
		public Guid GetGuidProperty(string property)
		{
			Guid id;
			// A missing key or an unparsable value gives Guid.Empty, so Empty also means "not
			// set".
			if (!Guid.TryParse((string)GetProperty(property), out id))
				return Guid.Empty;

			return id;
		}

		/// <summary>
		/// Gets the int property.
		/// </summary>
		/// <param name="property">The property.</param>
		/// <returns></returns>
		public int? GetIntProperty(string property)
		{
			JToken value = GetProperty(property);
			if (value != null)
				return (int?)value;
			return null;
		}

		/// <summary>
		/// Gets the double property.
		/// </summary>
		/// <param name="property">The property.</param>
		/// <returns></returns>
		public double? GetDoubleProperty(string property)
		{
			JToken value = GetProperty(property);
			if (value != null)
				return (double)value;
			return null;
		}

		/// <summary>
		/// Convert the Entity to a JSON Object
		/// </summary>
		/// <returns></returns>
		public JObject ToJsonObject()
		{
			// Returns the live backing object rather than a copy.
			return JsonObject;
		}

		/// <summary>
		/// Formats the identifier: 5342e765354eabc2cc9ecc10 if the parameter is {5342e765354eabc2cc9ecc10}
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <returns></returns>
		public static string FormatId(string id)
		{
			if (id == null)
				return id;
			// Only strips braces at the ends; the text in between is returned unchanged.
			return id.TrimStart('{').TrimEnd('}');
		}

		/// <summary>
		/// Create a new identifier
		/// </summary>
		/// <returns></returns>
		public static string CreateId()
		{
			// 24 characters, the same length as the example id in FormatId.
			return CoalaString.NewShortGuid(24);
		}
	}
}
