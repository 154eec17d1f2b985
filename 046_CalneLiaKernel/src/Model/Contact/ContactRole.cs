using System;

using Newtonsoft.Json.Linq;

using CalneLia.Core.Model.Contact;
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Model.Contact
{
	/// <summary>
	/// Implement a IContactRole with a Jjobject
	/// </summary>
	public class ContactRole : MongoEntity, IContactRole
	{
		/// <summary>
		/// Represente la cle timestamp
		/// </summary>
		public const string TimestampKeyName = "_timestamp";

		/// <summary>
		/// Key name for the institution id 
		/// </summary>
		public const string InstitutionIdKeyName = "idEtablissement";

		/// <summary>
		/// Key name for the person attribute on the role
		/// </summary>
		public const string PersonKeyName = "personne";

		/// <summary>
		/// Key name for the property role type
		/// </summary>
		public const string TypeKeyName = "type";

		/// <summary>
		/// Key name for the property classe
		/// </summary>
		public const string ClassKeyName = "classe";

		/// <summary>
		/// Key name for the property classe name
		/// </summary>
		public const string ClassNameKeyName = "nomClasse";

		/// <summary>
		/// Value representing a role in the classe of a JObject
		/// </summary>
		public const string ClassValue = "Role";

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ContactRole"/> class.
		/// </summary>
		/// <param name="role">The role.</param>
		public ContactRole(JObject role)
			: base(role)
		{
			// The embedded person object is replaced in the role JSON by a "/mongo/Personne/<id>"
			// path, so the serialized role no longer holds the person data.
			var person = GetObjectProperty(PersonKeyName);
			if (person != null)
			{
				// Type must already be readable at this point, because it selects the concrete
				// person class.
				Person = ContactFactory.CreateContactPerson(Type, person);
				// A person without an "_id" gives a path ending in "/mongo/Personne/".
				SetProperty(PersonKeyName, "/mongo/Personne/" + Person.Id);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ContactRole"/> class.
		/// </summary>
		/// <param name="role">The role.</param>
		/// <param name="person">The person.</param>
		public ContactRole(JObject role, JObject person)
			: base(role)
		{
			// A null person leaves Person null and does not change whatever the role JSON already
			// holds under "personne".
			if (person != null)
			{
				Person = ContactFactory.CreateContactPerson(Type, person);
				SetProperty(PersonKeyName, "/mongo/Personne/" + Person.Id);
			}
		}

		#endregion

		/// <summary>
		/// Gets the person.
		/// </summary>
		/// <value>
		/// The person.
		/// </value>
		public IContactPerson Person
		{
			// Set only in the constructors, so the person cannot be replaced later.
			get;
		}

		/// <summary>
		/// Gets the institution identifier.
		/// </summary>
		/// <value>
		/// The institution identifier.
		/// </value>
		public string InstitutionId
		{
			get { return (string)GetProperty(InstitutionIdKeyName); }
		}

		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>
		/// The type.
		/// </value>
		public string Type
		{
			// Null when the role has no type.
			get { return (string)GetProperty(TypeKeyName); }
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
				if (!timestamp.HasValue)
					return DateTime.MinValue;
				DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
				// Uses the same Unix epoch origin as ContactPerson, so both kinds of record give the
				// same UpdatedAt for the same timestamp.
				return origin.AddMilliseconds(timestamp.Value);
			}
		}

		/// <summary>
		/// Gets the display name.
		/// </summary>
		/// <value>
		/// The display name.
		/// </value>
		public string DisplayName
		{
			// Null when no person is attached.
			get { return Person?.FullName; }
		}
	}
}
