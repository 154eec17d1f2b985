/*
 * Wraps a company's contact JObject, mapping each property to a French JSON key through the base
 * GetProperty and SetProperty. Most fields are read-only here. Only the name, SIRET, zip code,
 * street number, address lines, extra addresses, extra phones, city, legal form and dossier name
 * have setters.
 */
using System;

using Newtonsoft.Json.Linq;

using CalneLia.Core.Model.Contact;

namespace CalneLia.Kernel.Model.Contact
{
	/// <summary>
	/// The person of a company role (a dossier): its name, identifiers, addresses and phones, kept
	/// in the JObject of the contact.
	/// </summary>
	public class CompanyPerson : ContactPerson, ICompanyPerson
	{
		public CompanyPerson(JObject person)
			: base(person)
		{
		}

		/// <summary>
		/// Name maps to the key raisonSociale, not to a key called name.
		/// </summary>
		public string Name
		{
			get { return (string)GetProperty("raisonSociale"); }
			set { SetProperty("raisonSociale", value); }
		}

		/// <summary>
		/// new hides the base Siret, so a caller holding a ContactPerson reference uses the base
		/// member instead of this key.
		/// </summary>
		public new string Siret
		{
			get { return (string)GetProperty("siret"); }
			set { SetProperty("siret", value); }
		}

		public string Ape
		{
			get { return (string)GetProperty("codeApe"); }
		}

		public string Activity
		{
			get { return (string)GetProperty("activite"); }
		}

		public string Country
		{
			get { return (string)GetProperty("pays"); }
		}

		public string CountryCode
		{
			get { return (string)GetProperty("codePays"); }
		}

		/// <summary>
		/// ZipCode and ComplementZipCode are separate keys, and only ZipCode can be set here.
		/// </summary>
		public string ZipCode
		{
			get { return (string)GetProperty("codePostal"); }
			set { SetProperty("codePostal", value); }
		}

		public string InseeCodeCommune
		{
			get { return (string)GetProperty("codeInsee"); }
		}

		public string WebSite
		{
			get { return (string)GetProperty("siteWeb"); }
		}

		public string Email
		{
			get { return (string)GetProperty("email"); }
		}

		public string OtherEmail
		{
			get { return (string)GetProperty("autreEmail"); }
		}

		/// <summary>
		/// The properties ending in Json return the stored value as a string; nothing in this class
		/// parses it.
		/// </summary>
		public string OtherEmailsJson
		{
			get { return (string)GetProperty("autresEmails"); }
		}

		public string AddressNumber
		{
			get { return (string)GetProperty("numeroVoie"); }
			set { SetProperty("numeroVoie", value); }
		}

		public string Address1
		{
			get { return (string)GetProperty("adresse1"); }
			set { SetProperty("adresse1", value); }
		}

		public string Address2
		{
			get { return (string)GetProperty("adresse2"); }
			set { SetProperty("adresse2", value); }
		}

		public string OtherAddressesJson
		{
			get { return (string)GetProperty("autresAdresses"); }
			set { SetProperty("autresAdresses", value); }
		}

		public string City
		{
			get { return (string)GetProperty("ville"); }
			set { SetProperty("ville", value); }
		}

		public string ComplementZipCode
		{
			get { return (string)GetProperty("complementCodePostal"); }
		}

		public string Phone1
		{
			get { return (string)GetProperty("telephone1"); }
		}

		public string Phone2
		{
			get { return (string)GetProperty("telephone2"); }
		}

		public string OtherPhonesJson
		{
			get { return (string)GetProperty("autresTelephones"); }
			set { SetProperty("autresTelephones", value); }
		}

		public string Fax
		{
			get { return (string)GetProperty("fax"); }
		}

		/// <summary>
		/// Capital is read through GetDoubleProperty into a nullable double, while the other fields
		/// are cast to string.
		/// </summary>
		public double? Capital
		{
			get { return GetDoubleProperty("capital"); }
		}

		public string LegalForm
		{
			get { return (string)GetProperty("formeJuridique"); }
			set { SetProperty("formeJuridique", value); }
		}

		public string DossierName
		{
			get { return (string)GetProperty("nomDossier"); }
			set { SetProperty("nomDossier", value); }
		}

		public string Bister
		{
			get { return (string)GetProperty("bisTer"); }
		}
	}
}
