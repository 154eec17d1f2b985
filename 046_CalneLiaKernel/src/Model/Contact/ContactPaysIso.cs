/*
 * Exposes one country record as read-only properties. Each is taken through the base getters from
 * the JSON key with the same name, and nothing here writes back.
 */
using Newtonsoft.Json.Linq;

using CalneLia.Core.Model.Contact;

namespace CalneLia.Kernel.Model.Contact
{
	/// <summary>
	/// A country of the ISO 3166-1 list of the contacts, read from its record; the JSON keys are
	/// the names of the properties.
	/// </summary>
	public class ContactPaysIso : MongoEntity, IContactPaysIso
	{
		public ContactPaysIso(JObject pays)
			: base(pays)
		{
		}

		public int PayNoEnreg
		{
			// A null from GetIntProperty falls back to 0 through ??, so a missing record number
			// reads as 0.
			get { return GetIntProperty("PayNoEnreg") ?? 0; }
		}

		public string NomPays
		{
			get { return (string)GetProperty("NomPays"); }
		}

		public string Pays
		{
			get { return (string)GetProperty("Pays"); }
		}

		public string PayCodePaysISO_3166_1_Alpha_3
		{
			get { return (string)GetProperty("PayCodePaysISO_3166_1_Alpha_3"); }
		}

		public string PayCodePaysISO_3166_1_Alpha_4
		{
			get { return (string)GetProperty("PayCodePaysISO_3166_1_Alpha_4"); }
		}

		public string PayLibelleISO_3166_1_NomPays
		{
			get { return (string)GetProperty("PayLibelleISO_3166_1_NomPays"); }
		}

		public string PayNumeroPaysISO_3166_1_Numerique
		{
			get { return (string)GetProperty("PayNumeroPaysISO_3166_1_Numerique"); }
		}

		public string PayNomPaysFormeLongue
		{
			get { return (string)GetProperty("PayNomPaysFormeLongue"); }
		}

		/// <summary>
		/// The flags come from GetBooleanProperty as plain bool, so they cannot report a missing
		/// value.
		/// </summary>
		public bool PayEstIndependant
		{
			get { return GetBooleanProperty("PayEstIndependant"); }
		}

		public bool PayEstNomPaysRetire
		{
			get { return GetBooleanProperty("PayEstNomPaysRetire"); }
		}

		/// <summary>
		/// The timestamp and the Guid are returned as the stored strings, without parsing.
		/// </summary>
		public string PayTimeStamp
		{
			get { return (string)GetProperty("PayTimeStamp"); }
		}

		public string PayGuid
		{
			get { return (string)GetProperty("PayGuid"); }
		}
	}
}
