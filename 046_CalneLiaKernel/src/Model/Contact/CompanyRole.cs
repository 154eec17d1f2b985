using System;
using System.Linq;

using Newtonsoft.Json.Linq;

using CalneLia.Core.Model.Contact;

namespace CalneLia.Kernel.Model.Contact
{
	/// <summary>
	/// Role contact of type company, containing a certain number of informations
	/// </summary>
	public class CompanyRole : ContactRole, ICompanyRole
	{
		/// <summary>
		/// Key name for the property service identifier
		/// </summary>
		const string authServiceIdKeyName = "authServiceId";

		/// <summary>
		/// Key name for the property cloud connector id
		/// </summary>
		const string cloudConnectorIdKeyName = "idConnecteurCloud";

		/// <summary>
		/// Key name for the property link up enabled
		/// </summary>
		const string linkUpEnabledKeyName = "estDossierActiveLinkUp";

		/// <summary>
		/// Key name for the property external id
		/// </summary>
		const string externalIdKeyName = "externalId";

		/// <summary>
		/// Key name for the property this is an entity
		/// </summary>
		const string isEntity = "estEntite";

		/// <summary>
		/// Key name for the property creation date
		/// </summary>
		const string creationDateKeyName = "DateDeCreation";
		
		/// <summary>
		/// Key name for the property registration date
		/// </summary>
		const string registrationDateKeyName = "DateImRCS";
		
		/// <summary>
		/// Key name for the property ceased trading date
		/// </summary>
		const string ceasedTradingDateKeyName = "dateCessationActivite";

		/// <summary>
		/// Key name for the property erm id
		/// </summary>
		const string ermIdKeyName = "ermClientId";

		/// <summary>
		/// Key name for the property orgService business id
		/// </summary>
		const string orgServiceBusinessIdName = "orgServiceBusinessId";

		/// <summary>
		/// Key name for the rcs number
		/// </summary>
		const string rcsNumberKeyName = "NumeroRCS";

		/// <summary>
		/// Key name for the business start date
		/// </summary>
		const string businessStartDateKeyName = "dateDebutActivite";

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="CompanyRole"/> class.
		/// </summary>
		/// <param name="role">The role.</param>
		public CompanyRole(JObject role)
			: base(role)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CompanyRole"/> class.
		/// </summary>
		/// <param name="role">The role.</param>
		/// <param name="person">The person.</param>
		public CompanyRole(JObject role, JObject person)
			: base(role, person)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the company person.
		/// </summary>
		/// <value>
		/// The company person.
		/// </value>
		public ICompanyPerson CompanyPerson
		{
			// Yields null when the person built for this role does not implement ICompanyPerson,
			// for example when the role was built with no person at all.
			get { return Person as ICompanyPerson; }
		}

		/// <summary>
		/// Gets or sets the cloud connector id.
		/// </summary>
		/// <value>
		/// The cloud connector id.
		/// </value>
		public Guid CloudConnectorId
		{
			get 
			{
				Guid id;
				// A missing key or a value that is not a valid GUID string both read back as
				// Guid.Empty rather than throwing.
				if (!Guid.TryParse((string)GetProperty(cloudConnectorIdKeyName), out id))
					return Guid.Empty;
				return id;
			}
			// Stored as the GUID's string form so the getter's Guid.TryParse can read it back.
			set 
			{ SetProperty(cloudConnectorIdKeyName, value.ToString());  }
		}

		/// <summary>
		/// Gets or sets a value indicating whether [link up enabled].
		/// </summary>
		/// <value>
		///   <c>true</c> if [link up enabled]; otherwise, <c>false</c>.
		/// </value>
		public bool LinkUpEnabled
		{
			// Reads false when the key is absent; a present non-boolean value throws on
			// conversion.
			get { return GetBooleanProperty(linkUpEnabledKeyName); }
			set { SetProperty(linkUpEnabledKeyName, value); }
		}

		/// <summary>
		/// Gets or sets the external id.
		/// </summary>
		/// <value>
		/// The external id.
		/// </value>
		public string ExternalId
		{
			get { return (string)GetProperty(externalIdKeyName); }
			set { SetProperty(externalIdKeyName, value); }
		}

		/// <summary>
		/// Gets a value indicating whether [this is an entity].
		/// </summary>
		/// <value>
		///   <c>true</c> if [this is an entity]; otherwise, <c>false</c>.
		/// </value>
		public bool IsEntity
		{
			// An absent key reads as false, while a present value that is not boolean throws on
			// the cast.
			get { return (bool)(GetProperty(isEntity) ?? false); }
		}

		/// <summary>
		/// Gets or sets the service id.
		/// </summary>
		/// <value>
		/// The service id.
		/// </value>
		public Guid AuthServiceId
		{
			get { return GetGuidProperty(authServiceIdKeyName); }
			set { SetProperty(authServiceIdKeyName, value.ToString()); }
		}

		/// <summary>
		/// Gets the code in the external id, it's the last element of the path
		/// </summary>
		public string Code
		{
			// Splits ExternalId on backslashes; for "#A\B\C" Code is "C", and a null or empty
			// ExternalId gives an empty string.
			get { return GetLastPartOfPath(ExternalId, 0); }
		}

		/// <summary>
		/// Gets the groupe in the external id, it's the previous to last element of the path
		/// </summary>
		public string Group
		{
			// For "#A\B\C" Group is "B"; with only one segment it is empty.
			get { return GetLastPartOfPath(ExternalId, 1); }
		}

		/// <summary>
		/// Gets the Group LogicalPath in the external id, it's all element path without the last element
		/// </summary>
		public string GroupLogicalPath
		{
			// For "#A\B\C" this gives "A\B" once the leading '#' is trimmed; a path without
			// backslashes gives an empty string.
			get { return WithoutLastPartOfPath(ExternalId).TrimStart('#'); }
		}

		/// <summary>
		/// Gets the creation date.
		/// </summary>
		/// <value>
		/// The creation date.
		/// </value>
		public string CreatedDate
		{
			get { return (string)GetProperty(creationDateKeyName); }
		}

		/// <summary>
		/// Gets the registration date.
		/// </summary>
		/// <value>
		/// The registration date.
		/// </value>
		public string RegistrationDate
		{
			get { return (string)GetProperty(registrationDateKeyName); }
		}

		/// <summary>
		/// Gets the ceased trading date.
		/// </summary>
		/// <value>
		/// The ceased trading date.
		/// </value>
		public string CeasedTradingDate
		{
			get { return (string)GetProperty(ceasedTradingDateKeyName); }
		}

		/// <summary>
		/// Gets the business start date.
		/// </summary>
		/// <value>
		/// The business start date.
		/// </value>
		public string BusinessStartDate
		{
			get { return (string)GetProperty(businessStartDateKeyName); }
		}

		/// <summary>
		/// Gets the erm id.
		/// </summary>
		/// <value>
		/// The erm id.
		/// </value>
		public Guid ErmId
		{
			get { return GetGuidProperty(ermIdKeyName); }
			// Written as a raw Guid token, whereas CloudConnectorId and AuthServiceId store the
			// string form.
			set { SetProperty(ermIdKeyName, value); }
		}

		/// <summary>
		/// Gets the org service business id.
		/// </summary>
		/// <value>
		/// The org service business id.
		/// </value>
		public Guid OrgServiceBusinessId
		{
			get { return GetGuidProperty(orgServiceBusinessIdName); }
			set { SetProperty(orgServiceBusinessIdName, value); }
		}

		/// <summary>
		/// Gets the rcs number.
		/// </summary>
		/// <value>
		/// The rcs number.
		/// </value>
		public string RCSNumber
		{
			get { return GetStringProperty(rcsNumberKeyName); }
			internal set { SetProperty(rcsNumberKeyName, value); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// indexAtEnd counts back from the last segment: 0 is the last one, 1 the one before it.
		/// Out of range gives an empty string.
		/// </summary>
		string GetLastPartOfPath(string path, int indexAtEnd = 0)
		{
			if (string.IsNullOrEmpty(path))
				return string.Empty;
			string[] lParts = path.Split('\\');
			if(lParts.Length <= indexAtEnd)
				return string.Empty;
			return lParts[lParts.Length - 1 - indexAtEnd];
		}

		/// <summary>
		/// Drops the final backslash-separated segment and rejoins the rest with backslashes.
		/// </summary>
		string WithoutLastPartOfPath(string path)
		{
			if (string.IsNullOrEmpty(path))
				return string.Empty;
			string[] lParts = path.Split('\\');
			// String.Split always returns at least one element, so this check is never met.
			if(lParts.Length == 0)
				return string.Empty;
			return string.Join("\\", lParts.Take(lParts.Length - 1));
		}

		#endregion
	}
}
