/*
 * Wraps a collaborator's role JObject: the boolean rights and the category are read and written
 * under French JSON keys, and the linked person is exposed as an ICollaboratorPerson when it is
 * one.
 */
using System;

using Newtonsoft.Json.Linq;

using CalneLia.Core.Model.Contact;

namespace CalneLia.Kernel.Model.Contact
{
	/// <summary>
	/// The role of a collaborator in the practice, with his administration rights.
	/// </summary>
	public class CollaboratorRole : ContactRole, ICollaboratorRole
	{
		/// <summary>
		/// The getter, the setter and IsCloudConnectorAdministratorKeyName all use this constant,
		/// so a caller needing the raw key gets the same one the property writes.
		/// </summary>
		const string isCloudConnectorAdministratorKeyName = "estAdministrateurConnecteurCloud";

		public CollaboratorRole(JObject role)
			: base(role)
		{
		}

		/// <summary>
		/// Also takes the person's JObject, which is handed to the base together with the role.
		/// </summary>
		public CollaboratorRole(JObject role, JObject person)
			: base(role, person)
		{
		}

		public ICollaboratorPerson CollaboratorPerson
		{
			// The as cast gives null, instead of throwing, when Person is null or is not an
			// ICollaboratorPerson.
			get { return Person as ICollaboratorPerson; }
		}

		public string IsCloudConnectorAdministratorKeyName
		{
			get { return isCloudConnectorAdministratorKeyName; }
		}

		public bool IsCloudConnectorAdministrator
		{
			get { return GetBooleanProperty(isCloudConnectorAdministratorKeyName); }
			set { SetProperty(isCloudConnectorAdministratorKeyName, value); }
		}

		public bool IsLinkupAdministrator
		{
			get { return GetBooleanProperty("estAdministrateurLinkUp"); }
			set { SetProperty("estAdministrateurLinkUp", value); }
		}

		public bool IsLinkUpActivated
		{
			get { return GetBooleanProperty("estActiveLinkUp"); }
			set { SetProperty("estActiveLinkUp", value); }
		}

		public bool IsCabinetAdministrator
		{
			get { return GetBooleanProperty("estAdministrateurCabinet"); }
			set { SetProperty("estAdministrateurCabinet", value); }
		}

		public bool IsCabinetAdministratorManagementRight
		{
			get { return GetBooleanProperty("droitAdministrationGestion"); }
			set { SetProperty("droitAdministrationGestion", value); }
		}

		public bool IsCabinetAdministratorPasswordRight
		{
			get { return GetBooleanProperty("droitAdministrationMotDePasse"); }
			set { SetProperty("droitAdministrationMotDePasse", value); }
		}

		public string Category
		{
			get { return (string)GetProperty("categorie"); }
			set { SetProperty("categorie", value); }
		}
	}
}
