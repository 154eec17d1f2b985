using Newtonsoft.Json.Linq;

using CalneLia.Core.Model.Contact;

namespace CalneLia.Kernel.Model.Contact
{
	/// <summary>
	/// represent a contact ville
	/// </summary>
	public class ContactVille : MongoEntity, IContactVille
	{
		/// <summary>
		/// JSON key names read from the town record. All three properties are read-only and return
		/// null when the key is absent.
		/// </summary>
		const string codeInsee = "codeInsee";
		const string codePostal = "codePostal";
		const string ville = "ville";

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ContactVille"/> class.
		/// </summary>
		/// <param name="activity">The activity.</param>
		public ContactVille(JObject activity)
			: base(activity)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the code insee.
		/// </summary>
		/// <value>
		/// The code insee.
		/// </value>
		public string CodeInsee
		{
			// Returned as stored in the record, with no padding or validation applied.
			get { return (string)GetProperty(codeInsee); }
		}

		/// <summary>
		/// Gets the code postal.
		/// </summary>
		/// <value>
		/// The code postal.
		/// </value>
		public string CodePostal
		{
			get { return (string)GetProperty(codePostal); }
		}

		/// <summary>
		/// Gets the ville.
		/// </summary>
		/// <value>
		/// The ville.
		/// </value>
		public string Ville
		{
			get { return (string)GetProperty(ville); }
		}

		#endregion
	}
}
