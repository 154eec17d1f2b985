using System;

using Newtonsoft.Json.Linq;

using CalneLia.Core.Model.Contact;

namespace CalneLia.Kernel.Model.Contact
{
	/// <summary>
	/// Implements an IContactPerson with a JObject
	/// </summary>
	public class ContactPerson : MongoEntity, IContactPerson
	{
		/// <summary>
		/// Key name for timestamp
		/// </summary>
		public const string TimestampKeyName = "_timestamp";

		/// <summary>
		/// Key name for the property first name
		/// </summary>
		const string firstNameKeyName = "firstName";

		/// <summary>
		/// Key name for the property last name
		/// </summary>
		const string lastNameKeyName = "lastName";

		/// <summary>
		/// Key name for the prroperty FullName
		/// </summary>
		const string fullNameKeyName = "fullName";

		/// <summary>
		/// Key name for the Siren
		/// </summary>
		const string siren = "siren";

		/// <summary>
		/// Key name for the Siret
		/// </summary>
		const string siret = "siret";

		/// <summary>
		/// Key name for the raison Sociale
		/// </summary>
		const string raisonSociale = "raisonSociale";

		/// <summary>
		/// Key name for the value contact certifier par
		/// </summary>
		const string contactCertifiePar = "contactCertifiePar";

		/// <summary>
		/// Value representing a person in the _class of a JObject
		/// </summary>
		public const string ClassValue = "Personne";

		/// <summary>
		/// Key name for the property legal person
		/// </summary>
		const string legalPersonKeyName = "personnePhysique";

		/// <summary>
		/// Key name for the property title
		/// </summary>
		const string titleKeyName = "civilite";

		const string dateOfBirthKeyName = "dateDeNaissance";

		/// <summary>
		/// Nom de clé pour la proprieté ermContactId
		/// </summary>
		const string ermContactIdKey = "ermContactId";

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ContactPerson"/> class.
		/// </summary>
		/// <param name="person">The person.</param>
		public ContactPerson(JObject person)
			: base(person)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the first name.
		/// </summary>
		/// <value>
		/// The first name.
		/// </value>
		public string FirstName
		{
			get { return (string)GetProperty(firstNameKeyName); }
		}

		/// <summary>
		/// Gets the last name.
		/// </summary>
		/// <value>
		/// The last name.
		/// </value>
		public string LastName
		{
			get { return (string)GetProperty(lastNameKeyName); }
		}

		/// <summary>
		/// Gets the full name.
		/// </summary>
		/// <value>
		/// The full name.
		/// </value>
		public string FullName
		{
			get { return (string)GetProperty(fullNameKeyName); }
		}

		/// <summary>
		/// Get siren
		/// </summary>
		public string Siren
		{
			get { return (string)GetProperty(siren); }
		}

		/// <summary>
		/// Get siret
		/// </summary>
		public string Siret
		{
			get { return (string)GetProperty(siret); }
		}

		/// <summary>
		/// Get RaisonSociale
		/// </summary>
		public string RaisonSociale
		{
			get { return (string)GetProperty(raisonSociale); }
		}

		/// <summary>
		/// The key name is written inline, unlike the other properties, which use named constants.
		/// </summary>
		public string NumInterneOPS
		{
			get { return (string)GetProperty("numInterneOPS"); }
			set { SetProperty("numInterneOPS", value); }
		}

		public string InformationsContact
		{
			// A missing NumInterneOPS, RaisonSociale or FullName is treated as an empty string.
			// Each field is right-trimmed and padded to 10, 20 and 20 characters.
			get { return ((NumInterneOPS ?? string.Empty).TrimEnd(' ').PadRight(10, ' ') + "\t\t|\t" + (RaisonSociale ?? string.Empty).TrimEnd(' ').PadRight(20, ' ') + "\t\t|\t" + (FullName ?? string.Empty).TrimEnd(' ').PadRight(20, ' ')); }
			// The setter writes a separate "InformationsContact" key that the getter never reads,
			// so a value set here is not what is read back.
			set { SetProperty("InformationsContact", value); }
		}
		/// <summary>
		/// Get ContactCertifiePar
		/// </summary>
		public string ContactCertifiePar
		{
			get { return (string)GetProperty(contactCertifiePar); }
		}

		/// <summary>
		/// Gets the legal person.
		/// </summary>
		/// <value>
		/// The legal person.
		/// </value>
		public string LegalPerson
		{
			get { return (string)GetProperty(legalPersonKeyName); }
		}

		/// <summary>
		/// Gets the title.
		/// </summary>
		/// <value>
		/// The title.
		/// </value>
		public string Title
		{
			get { return (string)GetProperty(titleKeyName); }
		}

		/// <summary>
		/// Gets the date of birth.
		/// </summary>
		/// <value>
		/// The date of birth.
		/// </value>
		public string DateOfBirth
		{
			get { return (string)GetProperty(dateOfBirthKeyName); }
		}

		/// <summary>
		/// Gets the erm contact id.
		/// </summary>
		/// <value>
		/// The erm contact id.
		/// </value>
		public string ErmContactId
		{
			get { return (string)GetProperty(ermContactIdKey); }
		}


		/// <summary>
		/// Gets the timestamp.
		/// </summary>
		/// <value>
		/// The timestamp.
		/// </value>
		public double? Timestamp
		{
			get { return GetDoubleProperty(TimestampKeyName); }
		}

		/// <summary>
		/// Gets the updated at.
		/// </summary>
		/// <value>
		/// The updated at.
		/// </value>
		public DateTime UpdatedAt
		{
			get
			{
				double? timestamp = Timestamp;
				// A missing timestamp returns DateTime.MinValue.
				if (!timestamp.HasValue)
					return DateTime.MinValue;
				// The timestamp is counted in milliseconds from the Unix epoch (UTC); for example,
				// 86400000 gives 2 January 1970.
				DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
				return origin.AddMilliseconds(timestamp.Value);
			}
		}

		#endregion
	}
}
