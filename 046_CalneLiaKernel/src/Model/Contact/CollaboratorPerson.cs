/*
 * Wraps a collaborator's contact JObject: each property reads and writes one fixed camelCase key
 * through the base GetProperty and SetProperty, so this class adds no state of its own.
 */
using System;

using Newtonsoft.Json.Linq;

using CalneLia.Core.Model.Contact;

namespace CalneLia.Kernel.Model.Contact
{
	/// <summary>
	/// The person of a collaborator of the practice: code, names, e-mail and the identifiers of the
	/// cloud services, kept in the JObject of the contact.
	/// </summary>
	public class CollaboratorPerson : ContactPerson, ICollaboratorPerson
	{
		public CollaboratorPerson(JObject person)
			: base(person)
		{
		}

		/// <summary>
		/// Read-only: this class reads the code but never writes it.
		/// </summary>
		public string Code
		{
			get { return (string)GetProperty("code"); }
		}

		public string Email
		{
			get { return (string)GetProperty("email"); }
			set { SetProperty("email", value); }
		}

		/// <summary>
		/// new hides the base FirstName, as it does for LastName and FullName below, so a caller
		/// holding a ContactPerson reference reaches the base member, not this key.
		/// </summary>
		public new string FirstName
		{
			get { return (string)GetProperty("firstName"); }
			set { SetProperty("firstName", value); }
		}

		public new string LastName
		{
			get { return (string)GetProperty("lastName"); }
			set { SetProperty("lastName", value); }
		}

		public new string FullName
		{
			get { return (string)GetProperty("fullName"); }
			set { SetProperty("fullName", value); }
		}

		public string SageId
		{
			get { return (string)GetProperty("sageId"); }
			set { SetProperty("sageId", value); }
		}

		public string CloudId
		{
			get { return (string)GetProperty("cloudId"); }
			set { SetProperty("cloudId", value); }
		}

		public DateTimeOffset? LastSyncWithErm
		{
			get { return (DateTimeOffset?)GetProperty("lastSyncWithErm"); }
			set { SetProperty("lastSyncWithErm", value); }
		}

		/// <summary>
		/// Both Guid properties are stored as the string from Guid.ToString and read back through
		/// GetGuidProperty.
		/// </summary>
		public Guid OrgServiceInvitationToken
		{
			get { return GetGuidProperty("orgServiceInvitationToken"); }
			set { SetProperty("orgServiceInvitationToken", value.ToString()); }
		}

		public Guid OrgServiceUserId
		{
			get { return GetGuidProperty("orgServiceUserId"); }
			set { SetProperty("orgServiceUserId", value.ToString()); }
		}
	}
}
