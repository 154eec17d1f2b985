/*
 * Copies address and issuer values between payroll objects (the _Paie accessors) and stored DSIJ
 * records (the _DSIJ accessors). Load fills the Cahier structures, and Save writes them back.
 * DSIJAdresseHelper pairs the two sides for four address fields and leaves the DSIJ accessors to
 * subclasses; DSIJSalarieAdresseHelper binds them to the stored salarie record. DSIJEmetteurHelper
 * works out whether the issuer is an établissement or a tiers déclarant, builds nested address and
 * person helpers, and drives them from its own Load and Save. Every helper is given the same
 * manager, stored DSIJ and parameter table.
 */
using System;
using System.Collections;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Donnees {
	[Serializable]
	internal abstract class DSIJAdresseHelper : DSIJHelper {
		/// <summary>
		/// Cahier structure that Load writes the four address fields into and that Save reads them
		/// back from.
		/// </summary>
		private Cahier.Structure_AdresseGeoPostale _structure_Adresse;
		private Hashtable _adresseParametres;
		/// <summary>
		/// Payroll address, which may be null; in that case each _Paie getter returns null and each
		/// _Paie setter does nothing.
		/// </summary>
		private Outils.IAdresse _adresse;

		/// <summary>
		/// Each DSIJ field has an abstract getter and setter pair that a subclass binds to its
		/// stored record; values travel as object, and the concrete setters cast them to string.
		/// </summary>
		protected abstract object GetAdresseLigne1_DSIJ ();
		protected abstract void SetAdresseLigne1_DSIJ (object valeur);

		protected abstract object GetAdresseLigne2_DSIJ ();
		protected abstract void SetAdresseLigne2_DSIJ (object valeur);

		protected abstract object GetAdresseCodePostal_DSIJ ();
		protected abstract void SetAdresseCodePostal_DSIJ (object valeur);

		protected abstract object GetAdresseVille_DSIJ ();
		protected abstract void SetAdresseVille_DSIJ (object valeur);

		protected abstract object GetAdressePays_DSIJ ();
		protected abstract void SetAdressePays_DSIJ (object valeur);

		public DSIJAdresseHelper (DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee, Cahier.Structure_AdresseGeoPostale structure_Adresse, Outils.IAdresse adresse, Hashtable parametres)
			: base (dsijPaieManager, dsijStockee, parametres) {
			_structure_Adresse = structure_Adresse;
			_adresse = adresse;

			// Keeps only the parameters that DSIJPaieHelper.GetParametresClasseDSIJ selects for
			// this structure, out of the full table passed to the base.
			_adresseParametres = DSIJPaieHelper.GetParametresClasseDSIJ (parametres, _structure_Adresse);
		}

		protected virtual object GetAdresseLigne1_Paie () {
			if (_adresse == null) {
				return null;
			}
			return _adresse.NumeroVoie;
		}

		protected virtual void SetAdresseLigne1_Paie (object valeur) {
			if (_adresse != null) {
				// The cast lets null through but throws InvalidCastException for any non-string
				// value; the other setters behave the same way.
				_adresse.NumeroVoie = (string)valeur;
			}
		}

		protected virtual object GetAdresseLigne2_Paie () {
			if (_adresse == null) {
				return null;
			}
			return _adresse.Complement;
		}

		protected virtual void SetAdresseLigne2_Paie (object valeur) {
			if (_adresse != null) {
				_adresse.Complement = (string)valeur;
			}
		}

		protected object GetAdresseCodePostal_Paie () {
			if (_adresse == null) {
				return null;
			}
			return _adresse.CodePostal;
		}

		protected void SetAdresseCodePostal_Paie (object valeur) {
			if (_adresse != null) {
				_adresse.CodePostal = (string)valeur;
			}
		}

		protected object GetAdresseVille_Paie () {
			if (_adresse == null) {
				return null;
			}
			return _adresse.Ville;
		}

		protected void SetAdresseVille_Paie (object valeur) {
			if (_adresse != null) {
				_adresse.Ville = (string)valeur;
			}
		}

		protected virtual object GetAdressePays_Paie () {
			if (_adresse == null) {
				return null;
			}
			// The country is returned as its Libelle label, or null when the address has no
			// country.
			var pays = _adresse.Pays;
			if (pays != null)
				return pays.Libelle;
			return null;
		}

		/// <summary>
		/// Each Load_AsString call receives the structure's current value plus the payroll and DSIJ
		/// getters for the same field; the country accessors take no part in Load or Save.
		/// </summary>
		public override void Load () {
			_structure_Adresse.NomVoie = Load_AsString (_structure_Adresse.NomVoie, GetAdresseLigne1_Paie, GetAdresseLigne1_DSIJ);
			_structure_Adresse.MentionDistribution = Load_AsString (_structure_Adresse.MentionDistribution, GetAdresseLigne2_Paie, GetAdresseLigne2_DSIJ);
			_structure_Adresse.UI_CodePostal = Load_AsString (_structure_Adresse.UI_CodePostal, GetAdresseCodePostal_Paie, GetAdresseCodePostal_DSIJ);
			_structure_Adresse.UI_Ville = Load_AsString (_structure_Adresse.UI_Ville, GetAdresseVille_Paie, GetAdresseVille_DSIJ);
		}
		/// <summary>
		/// Save passes the same field pairs as Load, plus their setters, so each structure field
		/// goes back through the getters it was loaded from.
		/// </summary>
		public override void Save () {
			Save (_structure_Adresse.NomVoie, GetAdresseLigne1_Paie, GetAdresseLigne1_DSIJ, SetAdresseLigne1_Paie, SetAdresseLigne1_DSIJ);
			Save (_structure_Adresse.MentionDistribution, GetAdresseLigne2_Paie, GetAdresseLigne2_DSIJ, SetAdresseLigne2_Paie, SetAdresseLigne2_DSIJ);
			Save (_structure_Adresse.UI_CodePostal, GetAdresseCodePostal_Paie, GetAdresseCodePostal_DSIJ, SetAdresseCodePostal_Paie, SetAdresseCodePostal_DSIJ);
			Save (_structure_Adresse.UI_Ville, GetAdresseVille_Paie, GetAdresseVille_DSIJ, SetAdresseVille_Paie, SetAdresseVille_DSIJ);
		}
	}

	/// <summary>
	/// Binds the DSIJ accessors to the salarie record of the stored DSIJ and keeps the base class's
	/// payroll mapping unchanged.
	/// </summary>
	[Serializable]
	internal class DSIJSalarieAdresseHelper : DSIJAdresseHelper {
		private IDSIJSalarie _dsijSalarie;

		public DSIJSalarieAdresseHelper (DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee,
		Cahier.Structure_AdresseGeoPostale structure_Adresse, Outils.IAdresse adresse, Hashtable parametres)
			: base (dsijPaieManager, dsijStockee, structure_Adresse, adresse, parametres) {
			// DSIJStockee is read here, after the base constructor has run, and the record is kept
			// for the helper's lifetime.
			_dsijSalarie = DSIJStockee.DSIJSalarie;
		}

		protected override object GetAdresseLigne1_DSIJ () {
			return _dsijSalarie.NomVoie;
		}
		protected override void SetAdresseLigne1_DSIJ (object valeur) {
			_dsijSalarie.NomVoie = (string)valeur;
		}

		protected override object GetAdresseLigne2_DSIJ () {
			return _dsijSalarie.MentionDistribution;
		}
		protected override void SetAdresseLigne2_DSIJ (object valeur) {
			_dsijSalarie.MentionDistribution = (string)valeur;
		}

		protected override object GetAdresseCodePostal_DSIJ () {
			return _dsijSalarie.CodePostal;
		}
		protected override void SetAdresseCodePostal_DSIJ (object valeur) {
			_dsijSalarie.CodePostal = (string)valeur;
		}

		protected override object GetAdresseVille_DSIJ () {
			return _dsijSalarie.Ville;
		}
		protected override void SetAdresseVille_DSIJ (object valeur) {
			_dsijSalarie.Ville = (string)valeur;
		}

		protected override object GetAdressePays_DSIJ () {
			return _dsijSalarie.NomPays;
		}
		protected override void SetAdressePays_DSIJ (object valeur) {
			_dsijSalarie.NomPays = (string)valeur;
		}
	}

	/// <summary>
	/// Fills the Cahier issuer package: SIRET into Identite, the issuer address through a nested
	/// address helper, the contact e-mail into Telecom, and the contact person through a nested
	/// person helper.
	/// </summary>
	[Serializable]
	internal class DSIJEmetteurHelper : DSIJHelper {
		private IDSIJEmetteur _dsijEmetteur;

		private Cahier.Package_Emetteur _emetteur;
		private Hashtable _emetteurParametres;

		private Dossier.IEtablissement _etablissement;
		private Declarations.ITiersDeclarant _tiersDeclarant;

		private Cahier.Package_Interlocuteur _interlocuteur;

		private DSIJEmetteurAdresseHelper _emetteurAdresseHelper;
		private Outils.IAdresse _emetteurAdresse;

		private DSIJEmetteurPersonneHelper _emetteurPersonneHelper;
		private Declarations.IContactDeclaration _emetteurContact;
		private Outils.IAdresse _emetteurContactAdresse;

		public DSIJEmetteurHelper (DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee, Cahier.Package_Emetteur emetteur, Cahier.Package_Interlocuteur interlocuteur, Main.IPaieTransactable emetteurDSIJ, Hashtable parametres)
			: base (dsijPaieManager, dsijStockee, parametres) {
			_emetteur = emetteur;
			_emetteurParametres = DSIJPaieHelper.GetParametresClasseDSIJ (parametres, _emetteur);
			_interlocuteur = interlocuteur;

			_dsijEmetteur = DSIJStockee.DSIJEmetteur;

			// emetteurDSIJ is tried first as an établissement, and only if that cast fails as a
			// tiers déclarant. If neither matches, address and contact stay null and the payroll
			// getters below return null.
			_etablissement = emetteurDSIJ as Dossier.IEtablissement;
			_tiersDeclarant = emetteurDSIJ as Declarations.ITiersDeclarant;
			if (_etablissement != null) {
				_emetteurAdresse = _etablissement.Adresse;
				// For an établissement, the contact is looked up by the DSIJ declaration type; if
				// EtablissementDeclarations is missing, the contact stays null.
				var etablissementDeclarations = _etablissement.EtablissementDeclarations;
				if (etablissementDeclarations != null)
					_emetteurContact = etablissementDeclarations.GetContact (Declarations.TypeDeclarationEnum.DSIJ);
			} else if (_tiersDeclarant != null) {
				_emetteurAdresse = _tiersDeclarant.Adresse;
				_emetteurContact = _tiersDeclarant.ContactDeclarations;
			}
			// The contact's address supplies the e-mail and is null whenever there is no contact.
			if (_emetteurContact != null) {
				_emetteurContactAdresse = _emetteurContact.Adresse;
			}

			// The nested helpers are built last so they receive the contact and address resolved
			// above.
			_emetteurPersonneHelper = new DSIJEmetteurPersonneHelper (DSIJPaieManager, DSIJStockee, _emetteur.Pphysique, _emetteurContact, parametres);
			_emetteurAdresseHelper = new DSIJEmetteurAdresseHelper (DSIJPaieManager, DSIJStockee, _emetteur.Adresse, _emetteurAdresse, parametres);
		}

		private object _getSIRET_DSIJ () {
			return _dsijEmetteur.Siret;
		}
		private void _setSIRET_DSIJ (object valeur) {
			_dsijEmetteur.Siret = (string)valeur;
		}
		/// <summary>
		/// SIRET comes from whichever issuer kind was resolved, with the établissement taking
		/// precedence, and is null when neither was.
		/// </summary>
		private object _getSIRET_Paie () {
			if (_etablissement != null)
				return _etablissement.Siret;
			else if (_tiersDeclarant != null)
				return _tiersDeclarant.Siret;
			return null;
		}
		private void _setSIRET_Paie (object valeur) {
			if (_etablissement != null)
				_etablissement.Siret = (string)valeur;
			else if (_tiersDeclarant != null)
				_tiersDeclarant.Siret = (string)valeur;
		}

		private object _getEmail_DSIJ () {
			return _dsijEmetteur.Email;
		}
		private void _setEmail_DSIJ (object valeur) {
			_dsijEmetteur.Email = (string)valeur;
		}
		private object _getEmail_Paie () {
			if (_emetteurContactAdresse == null)
				return null;
			return _emetteurContactAdresse.Email;
		}
		private void _setEmail_Paie (object valeur) {
			if (_emetteurContactAdresse != null)
				_emetteurContactAdresse.Email = (string)valeur;
		}

		public override void Load () {
			_emetteur.Identite = Load_AsString (_emetteur.Identite, _getSIRET_Paie, _getSIRET_DSIJ);
			_emetteurAdresseHelper.Load ();

			// Type and Qualite get fixed codes on each Load; Save does not write them back.
			_emetteur.Telecom.Type = "EM";
			_emetteur.Telecom.Numero = Load_AsString (_emetteur.Telecom.Numero, _getEmail_Paie, _getEmail_DSIJ);

			_emetteur.Qualite = "NETAUT";
			_emetteurPersonneHelper.Load ();
		}

		public override void Save () {
			// Save follows the same order as Load: SIRET, address, e-mail, then person.
			Save (_emetteur.Identite, _getSIRET_Paie, _getSIRET_DSIJ, _setSIRET_Paie, _setSIRET_DSIJ);
			_emetteurAdresseHelper.Save ();

			Save (_emetteur.Telecom.Numero, _getEmail_Paie, _getEmail_DSIJ, _setEmail_Paie, _setEmail_DSIJ);

			_emetteurPersonneHelper.Save ();
		}
	}
}
