/*
 * Cleans and checks DSN address fields. The base class sets the allowed characters and repeatedly
 * trims leading and trailing apostrophes, spaces, hyphens and dots. It then rejects values that
 * still start or end with one of them, or that have two of them side by side. Subclasses add rules
 * that read sibling fields by number through FindValeurDonneeSoeur_AsString: postal code and
 * locality become required depending on the country or the postal code, the foreign distribution
 * code depends on the country and the DSN version, and a French country code is left out of the
 * file. The constructors store these sibling field numbers for the checks to use.
 */
using System;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN {
	/// <summary>
	/// Cette classe permet de controler la donnée adresse du cahier technique DSN.
	/// </summary>
	[Serializable]
	public class SxxDonneeAdresseDSN : SxxDonnee {
		//------------------------------------------------------------------
		public SxxDonneeAdresseDSN(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }

		//------------------------------------------------------------------
		protected override System.Collections.Generic.List<char> GetListeCaracteresAutorises() {
			// Address fields share the character list from CaracteresAutorisesAdresses; the
			// locality subclass swaps in its own list.
			return CaracteresAutorisesAdresses.Instance;
		}

		//------------------------------------------------------------------
		protected override string FiltreCaracteresInterditsSpecifique(string valeur) {
			// avant holds the value from the start of each pass, so the loop can tell when a pass
			// has changed nothing.
			string avant;
	
			// The ten calls form one pass, and the pass repeats until the value stops changing,
			// because one call can leave something that an earlier call in the same pass would
			// still alter.
			do {
				avant = valeur;
				// Leading characters are handled for apostrophe, space, hyphen and dot, the same
				// four that ValideChaineSpecifique rejects in first position.
				valeur = FiltrePremierCaractere(valeur, "'");
				valeur = FiltrePremierCaractere(valeur, " ");
				valeur = FiltrePremierCaractere(valeur, "-");
				valeur = FiltrePremierCaractere(valeur, ".");
				// Trailing characters are handled for the same four characters, matching the
				// last-character rule in ValideChaineSpecifique.
				valeur = FiltreDernierCaractere(valeur, "'");
				valeur = FiltreDernierCaractere(valeur, " ");
				valeur = FiltreDernierCaractere(valeur, "-");
				valeur = FiltreDernierCaractere(valeur, ".");
				// Both RemplaceCaracteres calls target a space next to a hyphen, on either side,
				// with a single hyphen as the replacement.
				valeur = RemplaceCaracteres(valeur, " -", "-");
				valeur = RemplaceCaracteres(valeur, "- ", "-");
			} while (avant != valeur);


			// The returned value is the first one that a full pass leaves unchanged.
			return valeur;
		}

		//------------------------------------------------------------------
		protected override bool ValideChaineSpecifique(
			string valeur, ref RubriqueErreur rubriqueErreur, 
			RubriqueBase rubrique, 
			MessageDADSU_Cahier message) {
			// The forbidden set is built anew on each call and holds the same four characters that
			// the filter trims.
			System.Collections.Generic.List<char> caracteresInterdits = new System.Collections.Generic.List<char>();
			caracteresInterdits.Add('\'');
			caracteresInterdits.Add(' ');
			caracteresInterdits.Add('-');
			caracteresInterdits.Add('.');

			// The rules are tried in order: first character, last character, then adjacent pair.
			// Only the first failure is reported, and rubriqueErreur is left untouched when all
			// three pass.
			if (DADSUChaineHelper.PremierCaractereInterdit(valeur, caracteresInterdits)) {
				// Each failure builds its error with no parent item and an empty argument array,
				// only the code and message differing.
				rubriqueErreur = new RubriqueErreur(rubrique, null, DADSUMessages.CodeErreurAdressePremierCaractereInvalide, DADSUMessages.AdressePremierCaractereInvalide, new object[0]);
				return false;
			} else if (DADSUChaineHelper.DernierCaractereInterdit(valeur, caracteresInterdits)) {
				rubriqueErreur = new RubriqueErreur(rubrique, null, DADSUMessages.CodeErreurAdresseDernierCaractereInvalide, DADSUMessages.AdresseDernierCaractereInvalide, new object[0]);
				return false;
			} else if (DADSUChaineHelper.DeuxCaracteresInterditsConsecutifs(valeur, caracteresInterdits, new string[] { ". " })) {
				rubriqueErreur = new RubriqueErreur(rubrique, null, DADSUMessages.CodeErreurAdresseCaracteresConsecutifsInvalide, DADSUMessages.AdresseCaracteresConsecutifInvalide, new object[0]);
				return false;
			}

			// Reaching this line means none of the three positional rules matched.
			return true;
		}

		//------------------------------------------------------------------
	} // class SxxDonneeAdresseDSN

	//------------------------------------------------------------------
	//------------------------------------------------------------------
	[Serializable]
	public class SxxDonneeAdresseDSNComplement : SxxDonneeAdresseDSN {
		//------------------------------------------------------------------
		public SxxDonneeAdresseDSNComplement(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }
	} // class SxxDonneeAdresseDSNComplement

	//------------------------------------------------------------------
	//------------------------------------------------------------------
	[Serializable]
	public class SxxDonneeAdresseDSNVoie : SxxDonneeAdresseDSN {
		//------------------------------------------------------------------
		public SxxDonneeAdresseDSNVoie(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }
	} // class SxxDonneeAdresseDSNVoie

	//------------------------------------------------------------------
	//------------------------------------------------------------------
	[Serializable]
	public class SxxDonneeAdresseDSNServiceDistribution : SxxDonneeAdresseDSN {
		//------------------------------------------------------------------
		public SxxDonneeAdresseDSNServiceDistribution(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }
	} // class SxxDonneeAdresseDSNServiceDistribution

	//------------------------------------------------------------------
	//------------------------------------------------------------------
	[Serializable]
	public class SxxDonneeAdresseDSNCodePostal : SxxDonneeAdresseDSN {
		//------------------------------------------------------------------
		protected string _numeroRuriqueAdresseCodePays;
		/// <summary>
		/// Number of the sibling foreign distribution code field, read only by the nested CCH12
		/// check.
		/// </summary>
		protected string _numeroRuriqueAdresseCodeDistributionEtranger;
		/// <summary>
		/// When _cch11 is false, EstObligatoireConditionnel always returns false, so the postal
		/// code is never conditionally required.
		/// </summary>
		protected bool _cch11;
		/// <summary>
		/// When _cch12 is false, the nested CCH12 check accepts any value.
		/// </summary>
		protected bool _cch12;

		//------------------------------------------------------------------
		public SxxDonneeAdresseDSNCodePostal(SxxGroupe parent, System.Xml.XmlElement element, string numeroRuriqueAdresseCodePays, string numeroRuriqueAdresseCodeDistributionEtranger, bool cch11, bool cch12) : base(parent, element) {
			// The field numbers and flags are stored exactly as given; nothing here checks that
			// they are set.
			_numeroRuriqueAdresseCodePays = numeroRuriqueAdresseCodePays;
			_numeroRuriqueAdresseCodeDistributionEtranger = numeroRuriqueAdresseCodeDistributionEtranger;
			_cch11 = cch11;
			_cch12 = cch12;
		}

		//------------------------------------------------------------------
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, System.Collections.Generic.List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement) {
			// CCH11 - Pays défini adresse --> Adresse POB ou CDIS ou CP ou LOC obligatoire
			if (_cch11 && DADSUAdresseHelper.EstCodePaysFrance(rubrique.FindValeurDonneeSoeur_AsString(_numeroRuriqueAdresseCodePays, message, rubriquesFiltrees, action))) {
				// The postal code is required only when CCH11 is on and EstCodePaysFrance accepts
				// the sibling country value.
				return true;
			}

			return false;
		}

		//------------------------------------------------------------------
		internal override string NumeroControlePourErreur_RubriqueObligatoire { get { return "CCH11"; } }
		//------------------------------------------------------------------
		[Serializable]
		class CCH12: SxxControleAdresse {
			//------------------------------------------------------------------
			internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
			//-------------------------------------------------------------------
			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			//-------------------------------------------------------------------
			internal override int Gravite { get { return 1; } }
			//-------------------------------------------------------------------
			protected override int Indice { get { return 2; } }
			//------------------------------------------------------------------
			internal override string CodeErreur { get { return Rubrique.Numero + ".CCH12"; } }
			//------------------------------------------------------------------
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement) {
				// The nested control reaches the owning field's stored numbers and flags through
				// Rubrique, cast back to the postal code type.
				SxxDonneeAdresseDSNCodePostal rct = Rubrique as SxxDonneeAdresseDSNCodePostal;

				// Le code postal doit être rensigné pour les codes pays France et il doit être vide dans le cas contraire.

				if (!string.IsNullOrEmpty(valeur) && rct._cch12) {
					// This is reached only for a non-empty postal code with CCH12 on; the filtered
					// sibling list is built once and shared by both lookups below.
					System.Collections.Generic.List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
					// A filled postal code fails when EstCodePaysFrance rejects the sibling
					// country.
					if (!DADSUAdresseHelper.EstCodePaysFrance(rubrique.FindValeurDonneeSoeur_AsString(rct._numeroRuriqueAdresseCodePays, message, rubriquesFiltrees, action))) {
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
					// It also fails when the foreign distribution code is filled, even for France;
					// both failures produce the same error.
					if (!string.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString(rct._numeroRuriqueAdresseCodeDistributionEtranger, message, rubriquesFiltrees, action))) {
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
				}

				// An empty value, CCH12 off, or a French country with no foreign distribution code
				// all pass.
				return true;
			}
		} // CCH12
	} // class SxxDonneeAdresseDSNCodePostal

	//------------------------------------------------------------------
	//------------------------------------------------------------------
	[Serializable]
	public class SxxDonneeAdresseDSNLocalite : SxxDonneeAdresseDSN {
		//------------------------------------------------------------------
		protected string _numeroRubrique_CodePostal;
		/// <summary>
		/// Number of the sibling country field, read only under PHASE1V1.
		/// </summary>
		protected string _numeroRubrique_Adresse_CodePays;

		//------------------------------------------------------------------
		public SxxDonneeAdresseDSNLocalite(SxxGroupe parent, System.Xml.XmlElement element, string numero_CodePostal, string numeroRubrique_Adresse_CodePays) : base(parent, element) {
			// Stores the sibling postal code field number, used by the rule for versions other
			// than PHASE1V1.
			_numeroRubrique_CodePostal = numero_CodePostal;
			_numeroRubrique_Adresse_CodePays = numeroRubrique_Adresse_CodePays;
		}

		//------------------------------------------------------------------
		protected override System.Collections.Generic.List<char> GetListeCaracteresAutorises() {
			// Localities use CaracteresAutorisesAdressesLocalites instead of the general address
			// list.
			return CaracteresAutorisesAdressesLocalites.Instance;
		}

		//------------------------------------------------------------------
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, System.Collections.Generic.List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement) {
			// The requirement depends on the DSN version. PHASE1V1 keys off the country; any other
			// version keys off the postal code.
			if (rubrique.Dsn.VersionDSN == VersionDSN_Cahier.PHASE1V1) {
				// Pour le V1.1, il faut la localité si le pays est France (le code postal n'est plus envoyé).
				if (!string.IsNullOrEmpty(_numeroRubrique_Adresse_CodePays)) {
					// This is reached only when a country field number was given; without one, the
					// method falls through to false.
					string codePays = rubrique.FindValeurDonneeSoeur_AsString(_numeroRubrique_Adresse_CodePays, message, rubriquesFiltrees, action);
					if (string.IsNullOrEmpty(codePays)) {
						// An empty country leaves the locality optional.
						return false;
					}
					// A non-empty country requires the locality only when EstCodePaysFrance
					// accepts it.
					return DADSUAdresseHelper.EstCodePaysFrance(codePays);
				}
			} else {
				// Pour le V1.2
				// CCH11 - Pays défini adresse --> Adresse POB ou CDIS ou CP ou LOC obligatoire
				if (!string.IsNullOrEmpty(_numeroRubrique_CodePostal) && !string.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString(_numeroRubrique_CodePostal, message, rubriquesFiltrees, action))) {
					// A postal code field number that is set, with a non-empty sibling value,
					// makes the locality required whatever the country.
					return true;
				}
			}

			// No rule applied, so the locality is not conditionally required.
			return false;
		}

		//------------------------------------------------------------------
		internal override string NumeroControlePourErreur_RubriqueObligatoire { get { return "CCH-11"; } }
	} // class SxxDonneeAdresseDSNLocalite

	//------------------------------------------------------------------
	//------------------------------------------------------------------
	[Serializable]
	public class SxxDonneeAdresseDSNCodePays : SxxDonneeAdresseDSN {
		//------------------------------------------------------------------
		public SxxDonneeAdresseDSNCodePays(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }

		//------------------------------------------------------------------
		protected override string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message) {
			// Pour la France, le code pays n'est pas envoyé dans le fichier.
			if (DADSUAdresseHelper.EstCodePaysFrance(valeur)) {
				// For France, null is returned instead of the value.
				return null;
			}

			// Any code that EstCodePaysFrance rejects is returned unchanged.
			return valeur;
		}

		//------------------------------------------------------------------
		public override string ExpressionReguliere {
			// The getter always yields null, so this field exposes no regular expression whatever
			// the XML held.
			get {
				return null;
			}
			set {
				// The setter still stores the value in the base class.
				base.ExpressionReguliere = value;
			}
		}

		//------------------------------------------------------------------
		protected override void ElementLu(System.Xml.XmlElement element) {
			if (!string.IsNullOrEmpty(ExpressionReguliere)) {
				throw new System.Exception("La rubrique " + Numero + " (code pays) ne devrait pas avoir d'expression régulière");
			}
		}
	} // class SxxDonneeAdresseDSNCodePays

	//------------------------------------------------------------------
	//------------------------------------------------------------------
	[Serializable]
	public class SxxDonneeAdresseDSNCodeDistributionEtranger : SxxDonneeAdresseDSN {
		//------------------------------------------------------------------
		private readonly string _numeroRuriqueAdresseCodePays;

		//------------------------------------------------------------------
		public SxxDonneeAdresseDSNCodeDistributionEtranger(SxxGroupe parent, System.Xml.XmlElement element, string numeroRuriqueAdresseCodePays) : base(parent, element) {
			// Stores the sibling country field number, read both by the requirement rule and by
			// the nested CCH12 check.
			_numeroRuriqueAdresseCodePays = numeroRuriqueAdresseCodePays;
		}

		//------------------------------------------------------------------
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, System.Collections.Generic.List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement) {
			// Outside PHASE1V1, this field is never conditionally required.
			if (rubrique.Dsn.VersionDSN == VersionDSN_Cahier.PHASE1V1) {
				// champ CDIS du bloc Adresse
				// - si code pays = 'FR', champ 'Code State Province region' (7713) non envoyé ;
				// - si code pays <> 'FR', champ 'Code State Province region' (7713) obligatoire.

				SxxDonneeAdresseDSNCodeDistributionEtranger dsn = rubrique.RubriqueCahierTechnique as SxxDonneeAdresseDSNCodeDistributionEtranger;
				// The country field number is taken from the item's RubriqueCahierTechnique, not
				// from this instance. When EstCodePaysFrance rejects the sibling country, the code
				// is required.
				if (!DADSUAdresseHelper.EstCodePaysFrance(rubrique.FindValeurDonneeSoeur_AsString(dsn._numeroRuriqueAdresseCodePays, message, rubriquesFiltrees, action))) {
					return true;
				}
			}

			// A French country under PHASE1V1, or any other version, leaves the code optional.
			return false;
		}

		//------------------------------------------------------------------
		internal override string NumeroControlePourErreur_RubriqueObligatoire { get { return "CCH-11"; } }

		//------------------------------------------------------------------
		[Serializable]
		class CCH12 : SxxControleAdresse {
			//------------------------------------------------------------------
			internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
			//-------------------------------------------------------------------
			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			//-------------------------------------------------------------------
			internal override int Gravite { get { return 1; } }
			//-------------------------------------------------------------------
			protected override int Indice { get { return 2; } }
			//------------------------------------------------------------------
			internal override string CodeErreur { get { return Rubrique.Numero + ".CCH-12"; } }
			//------------------------------------------------------------------
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement) {
				// Le code Etat Province doit être à blanc si le pays est la France.
				if (rubrique.Dsn.VersionDSN == VersionDSN_Cahier.PHASE1V1 && !string.IsNullOrEmpty(valeur)) {
					// Only a non-empty code under PHASE1V1 gets here; empty values and other
					// versions pass.
					SxxDonneeAdresseDSNCodeDistributionEtranger rct = Rubrique as SxxDonneeAdresseDSNCodeDistributionEtranger;
					// A French country with a filled code fails. This mirrors the requirement
					// rule, which demands the code only when the country is not France.
					if (DADSUAdresseHelper.EstCodePaysFrance(rubrique.FindValeurDonneeSoeur_AsString(rct._numeroRuriqueAdresseCodePays, message, InitRubriquesFiltrees(rubrique), action))) {
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
				}

				return true;
			}
		} // CCH12
	} // class SxxDonneeAdresseDSNCodeDistributionEtranger
}
