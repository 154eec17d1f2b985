using Newtonsoft.Json.Linq;

using CalneLia.Core.Model.Contact;

namespace CalneLia.Kernel.Model.Contact
{
	/// <summary>
	/// Factory class to create instance of IContactRole and IContactPerson
	/// </summary>
	public static class ContactFactory
	{
		#region Constants

		/// <summary>
		/// Key name of the property contact type
		/// </summary>
		public const string typeKeyName = "type";

		/// <summary>
		/// Key name for the property external id
		/// </summary>
		public const string externalIdKeyName = "externalId";

		/// <summary>
		/// Key name for the property idEtablissement
		/// </summary>
		public const string idEtablissementKeyName = "idEtablissement";

		/// <summary>
		/// Nom de clé pour la proprieté estEntite
		/// </summary>
		public const string estEntiteKeyName = "estEntite";

		/// <summary>
		/// Key name for the property timestamp
		/// </summary>
		public const string _timestampKeyName = "_timestamp";
		
		/// <summary>
		/// Key value for the type role Dossier
		/// </summary>
		public const string typeRoleNameDossier = "Dossier";

		#endregion

		#region Methods

		/// <summary>
		/// Create an instance of IContactRole knowing the contact type
		/// </summary>
		/// <param name="role">The role.</param>
		/// <returns></returns>
		public static IContactRole CreateContactRole(JObject role)
		{
			// An absent or null type falls to the default branch and produces a plain ContactRole.
			switch ((string)GetProperty(role, typeKeyName))
			{
			// Roles of type Dossier always become CompanyRole here, never EntityRole, because the
			// estEntite flag is checked only in CompanyRoleFactory.
			case typeRoleNameDossier:
				return new CompanyRole(role);
			// Only "Collaborateur" maps to CollaboratorRole, while CreateContactPerson also
			// accepts "Collaborateur Cabinet" for the person.
			case "Collaborateur":
				return new CollaboratorRole(role);
			default:
				return new ContactRole(role);
			}
		}

		/// <summary>
		/// Create an instance of IContactPerson knowing the contact type
		/// </summary>
		/// <param name="type">The type.</param>
		/// <param name="person">The person.</param>
		/// <returns></returns>
		public static IContactPerson CreateContactPerson(string type, JObject person)
		{
			switch (type)
			{
			case typeRoleNameDossier:
				return new CompanyPerson(person);
			case "Collaborateur":
			// Both collaborator role types build the same CollaboratorPerson.
			case "Collaborateur Cabinet":
				return new CollaboratorPerson(person);
			default:
				return new ContactPerson(person);
			}
		}


		/// <summary>
		/// Gets the property.
		/// </summary>
		/// <param name="role">The role.</param>
		/// <param name="property">The property.</param>
		/// <returns></returns>
		public static JToken GetProperty(JObject role, string property)
		{
			JToken value;
			// Throws when role is null. An absent key returns null.
			if (role.TryGetValue(property, out value))
				return value;
			return null;
		}
		#endregion
	}
}
