using System;

using Newtonsoft.Json.Linq;

using CalneLia.Core.Model.Contact;

namespace CalneLia.Kernel.Model.Contact
{
	/// <summary>
	/// Factory class to create instance of ICompanyRole
	/// </summary>
	public static class CompanyRoleFactory
	{
		/// <summary>
		/// Must match the key that CompanyRole reads for IsEntity, or the factory and the property
		/// will disagree.
		/// </summary>
		private const string IsEntityKeyName = "estEntite";

		/// <summary>
		/// Create an instance of ICompanyRole knowing the entity type will be an instance of CompanyRole or a derivate
		/// </summary>
		/// <param name="contact">The contact on which the role company will be created <see cref="CompanyRole"/></param>
		/// <returns>An instance if ICompanyRole that can be a <see cref="CompanyRole"/> or a derivate</returns>
		public static ICompanyRole CreateCompanyRole(JObject contact)
		{
			// A null contact is rejected here before any property lookup is attempted.
			if(contact == null)
				throw new ArgumentNullException("contact");
			// Any role without a true "estEntite" flag becomes a plain CompanyRole, and only
			// flagged roles become EntityRole. A non-boolean flag value throws.
			if (!GetBooleanProperty(contact, IsEntityKeyName))
				return new CompanyRole(contact);
			return new EntityRole(contact);
		}

		static JToken GetProperty(JObject jsonObject, string property)
		{
			JToken value;
			if (jsonObject.TryGetValue(property, out value))
				return value;
			return null;
		}

		static bool GetBooleanProperty(JObject jsonObject, string property)
		{
			JToken value = GetProperty(jsonObject, property);
			if (value == null)
				return false;
			return (bool)value;
		}
	}
}
