using Newtonsoft.Json.Linq;

using CalneLia.Core.Model.Contact;

namespace CalneLia.Kernel.Model.Contact
{
	/// <summary>
	/// represent a contact activity
	/// </summary>
	public class ContactActivity : MongoEntity, IContactActivity
	{
		/// <summary>
		/// JSON key names, matched exactly as they appear in the activity record.
		/// </summary>
		const string ape = "Ape";
		const string activite = "Activite";

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ContactActivity"/> class.
		/// </summary>
		/// <param name="activity">The activity.</param>
		public ContactActivity(JObject activity)
			: base(activity)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the ape.
		/// </summary>
		/// <value>
		/// The ape.
		/// </value>
		public string Ape
		{
			// Returns null when the key is absent. The setter adds the key if it is missing or
			// overwrites it if present.
			get { return (string)GetProperty(ape); }
			set { SetProperty(ape, value); }
		}

		/// <summary>
		/// Gets the activite.
		/// </summary>
		/// <value>
		/// The activite.
		/// </value>
		public string Activite
		{
			get { return (string)GetProperty(activite); }
			set { SetProperty(activite, value); }
		}

		#endregion
	}
}
