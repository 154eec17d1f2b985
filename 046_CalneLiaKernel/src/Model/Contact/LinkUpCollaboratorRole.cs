using Newtonsoft.Json.Linq;

using CalneLia.Core.Model.Contact;

namespace CalneLia.Kernel.Model.Contact
{
	/// <summary>
	/// Role contact of type collaborator, containing a certain number of informations
	/// </summary>
	public class LinkUpCollaboratorRole : ContactRole, ILinkUpCollaboratorRole
	{
		/// <summary>
		/// Key name for the property legal right
		/// </summary>
		const string legalRightKeyName = "droitsJuridique";

		/// <summary>
		/// Key name for the property management right
		/// </summary>
		const string managementRightKeyName = "droitsGestion";

		/// <summary>
		/// Key name for the property social right
		/// </summary>
		const string socialRightKeyName = "droitsSocial";

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="LinkUpCollaboratorRole"/> class.
		/// </summary>
		/// <param name="role">The role.</param>
		public LinkUpCollaboratorRole(JObject role)
			: base(role)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LinkUpCollaboratorRole"/> class.
		/// </summary>
		/// <param name="role">The role.</param>
		/// <param name="person">The person.</param>
		public LinkUpCollaboratorRole(JObject role, JObject person)
			: base(role, person)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the collaborator person.
		/// </summary>
		/// <value>
		/// The collaborator person.
		/// </value>
		public ICollaboratorPerson CollaboratorPerson
		{
			// Yields null when the person attached to this role does not implement
			// ICollaboratorPerson.
			get { return Person as ICollaboratorPerson; }
		}

		/// <summary>
		/// Gets the legal right.
		/// </summary>
		/// <value>
		/// The legal right.
		/// </value>
		public string LegalRight
		{
			// Each right is read as a string and is null when its key is absent; a missing right
			// is not distinguished from an empty one.
			get { return GetStringProperty(legalRightKeyName); }
		}

		/// <summary>
		/// Gets the management right.
		/// </summary>
		/// <value>
		/// The management right.
		/// </value>
		public string ManagementRight
		{
			// Read-only here; no setter is exposed for this right.
			get { return GetStringProperty(managementRightKeyName); }
		}

		/// <summary>
		/// Gets the social right.
		/// </summary>
		/// <value>
		/// The social right.
		/// </value>
		public string SocialRight
		{
			// Same behaviour as the other two rights: null when the key is absent.
			get { return GetStringProperty(socialRightKeyName); }
		}

		#endregion
	}
}
