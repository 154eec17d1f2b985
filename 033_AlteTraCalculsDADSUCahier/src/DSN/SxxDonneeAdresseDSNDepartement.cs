using System;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN {
	/// <summary>
	/// Cette classe permet de controler la donnée adresse du cahier technique DSN.
	/// </summary>
	public class SxxDonneeAdresseDSNDepartement : SxxDonnee {
		/// <summary>
		/// Item number of the sibling birth-date field used to check the department against the
		/// birth year.
		/// </summary>
		private readonly string _rubriqueDateNaissance;

		//------------------------------------------------------------------
		public SxxDonneeAdresseDSNDepartement(SxxGroupe parent, System.Xml.XmlElement element, string rubriqueDateNaissance) : base(parent, element) {
			_rubriqueDateNaissance = rubriqueDateNaissance;
			Controles.Add(new CCH11(this));
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Controle la validité de l'année de naissance pour un département donné selon les contraintes suivantes:
		/// pour le 2A/2B: Année de naissance doit être supérieure ou égale à 1976.
		/// pour le 20: Année de naissance doit être inférieure à 1976.
		/// pour le 96: Année de naissance doit être inférieure à 1968.
		/// </summary>
		/// <param name="departement">Le code du départment à tester.</param>
		/// <param name="anneeNaissance">L'année de naissance à tester.</param>
		/// <returns></returns>
		public static bool AnneeNaissanceEstValide(string departement, int anneeNaissance) {
			// The case-insensitive comparison means "2a" and "2b" match too; any other code is
			// accepted whatever the year.
			if (string.Compare("2A", departement, true) == 0
				|| string.Compare("2B", departement, true) == 0) {
					// The year is compared with its century, so 2001 is later than 1976.
					if (anneeNaissance < 1976) {
						return false; // Avant 1976
					}
			} else if (string.Compare("20", departement, true) == 0) {
					if (anneeNaissance >= 1976) {
						return false; // A partir de 1976
					}
			} else if (string.Compare("96", departement, true) == 0) {
					// Code 96 is accepted only for years before 1968.
					if (anneeNaissance >= 1968) {
						return false; // A partir de 1968
					}
			}
			return true;
		}

		[Serializable]
		class CCH11 : SxxControleDonnee {
			//------------------------------------------------------------------
			internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
			//-------------------------------------------------------------------
			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			//-------------------------------------------------------------------
			internal override int Gravite { get { return 1; } }
			//-------------------------------------------------------------------
			protected override int Indice { get { return 1; } }
			//-------------------------------------------------------------------
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement) {
				SxxDonneeAdresseDSNDepartement rct = Rubrique as SxxDonneeAdresseDSNDepartement;
				if (rct != null) {
					// The birth date is always read with Action.Controle, whatever action the
					// caller passed.
					string dateNaissanceStr = rubrique.FindValeurDonneeSoeur_AsString(rct._rubriqueDateNaissance, message, InitRubriquesFiltrees(rubrique), Action.Controle);

					// With no birth date, or one without a readable year (-1), the department is
					// not checked, and the field passes.
					if (!string.IsNullOrEmpty(dateNaissanceStr)) {
						// The year is taken with its century, which matches the thresholds in
						// AnneeNaissanceEstValide.
						int anneeNaissance = SxxDonneeDateNaissanceDSN.GetAnneeNaissance(dateNaissanceStr, true); 
						if (anneeNaissance != -1 && !AnneeNaissanceEstValide(valeur, anneeNaissance)) {
							rubriqueErreur = CreateRubriqueErreur(rubrique);
							return false;
						}
					}
				}

				return true;
			} // Validation

			//-------------------------------------------------------------------
			internal override string CodeErreur {
				get {
					// Unlike the other checks, the error code is fixed and does not include the
					// item number.
					return "Departement.CCH-11";
				}
			} // CodeErreur

			//-------------------------------------------------------------------
		}
	} // Classe SxxDonneeAdresseDSNDepartement
} // Namespace AlteTra.CalculsDADSU.Cahier.DSN
