/*
 * Connects one DADS-U establishment rubric to a value in the payroll model. The constructor maps
 * the rubric's Numero to a field name. GetFromPaie and SetToPaie compare that name with the Champ_
 * constants and call the matching private getter or setter. When the rubric has no mapping, reads
 * go to the base class and writes fail. NIC, RaisonSociale and CodeAPE are read from and written
 * to the declaration's own establishment. The other fields go through fixed DADS-U data keyed by
 * NomVariable_ names, and some getters compute a fallback from rubric sums, the APE code or a
 * headcount.
 */
#region Usings

using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

#endregion

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
	/// <summary>
	/// Serializable rubric whose behaviour is set entirely by the field name found at construction.
	/// Two reads of the same rubric can differ only through the payroll data behind it.
	/// </summary>
	[Serializable]
	public class RubriqueDonneeEtablissement : RubriqueDonneePaie
	{
		#region Champs

		/// <summary>
		/// Field name for this rubric's Numero. It stays null when the mapping has no entry:
		/// TryGetValue then writes null, so reads fall back to the base class and writes return
		/// false.
		/// </summary>
		private readonly string _nomDonneePaie;

		#endregion

		#region Constantes

		/// <summary>
		/// Champ_ values are compared with _nomDonneePaie in both dispatch methods, so a new field
		/// needs a constant, a branch in GetFromPaie and, if writable, a branch in SetToPaie.
		/// </summary>
		public const string Champ_NIC = "Etablissement_NIC";
		public const string Champ_RaisonSociale = "Etablissement_RaisonSociale";
		public const string Champ_CodeAPE = "Etablissement_CodeAPE";

		/// <summary>
		/// Cache for ListeDonneesFixes. It stays null until the property is first read.
		/// </summary>
		private static List<string> _listeDonneesFixes;

		public const string Champ_AssujettiTaxeSalaires = "Etablissement_AssujettiTaxeSalaires";
		public const string NomVariable_AssujettiTaxeSalaires = "ASSUJ_TAXE_SALAIRE";

		public const string Champ_SectionPrudhomale = "Etablissement_SectionPrudhomale";
		public const string NomVariable_SectionPrudhomale = "SECTION_PRUDHOMALE";

		public const string Champ_SectionPrudhomaleDerogatoire = "Etablissement_SectionPrudhomaleDerogatoire";
		public const string NomVariable_SectionPrudhomaleDerogatoire = "SECTION_DEROG_PRUDHOMALE";

		/// <summary>
		/// A single variable name serves both the V01X06 field and the current field, so the two
		/// read and write the same fixed value. The next two groups follow the same pattern.
		/// </summary>
		public const string NomVariable_AssujettiContributionApprentissage = "ASSUJ_APPRENTISSAGE";

		public const string Champ_AssujettiContributionApprentissageV01X06 = "Etablissement_AssujettiContributionApprentissageV01X06";
		public const string Champ_AssujettiContributionApprentissage = "Etablissement_AssujettiContributionApprentissage";

		public const string NomVariable_AssujettiContributionSupplementaireApprentissage = "ASSUJ_SUPPL_APPRENTISSAGE";

		public const string Champ_AssujettiContributionSupplementaireApprentissageV01X06 = "Etablissement_AssujettiContributionSupplementaireApprentissageV01X06";
		public const string Champ_AssujettiContributionSupplementaireApprentissage = "Etablissement_AssujettiContributionSupplementaireApprentissage";

		public const string NomVariable_AssujettiFormationContinue = "ASSUJ_FORMATION_CONTINUE";

		public const string Champ_AssujettiFormationContinueV01X06 = "Etablissement_AssujettiFormationContinueV01X06";
		public const string Champ_AssujettiFormationContinue = "Etablissement_AssujettiFormationContinue";

		public const string Champ_AssujettiParticipationEffortContruction = "Etablissement_AssujettiParticipationEffortContruction";

		public const string Champ_DureeTravailContractuelEtablissement = "Etablissement_DureeTravailContractuelEtablissement";
		public const string NomVariable_DureeTravailContractuelEtablissement = "ETAB_HORAIRE_CONTRACTUEL";

		public const string Champ_Effectif3112 = "Etablissement_Effectif3112";
		#endregion

		#region Constructeur

		/// <summary>
		/// Base initialisation runs first, so Numero and Dadsu are available when the mapping is
		/// looked up.
		/// </summary>
		public RubriqueDonneeEtablissement(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DADSURubriqueCached rubriqueCached) : base(parent, rubriqueCahierTechnique, rubriqueCached)
		{
			(Dadsu as DADSUPaie).CorrespondancesEtablissementDADSUPaie.TryGetValue(Numero, out _nomDonneePaie);
		}

		#endregion

		#region Requêtes et opérations simples

		private string GetNIC()
		{
			// Reads from the establishment held by DadsuPaie, not from the objetPaie passed to
			// GetFromPaie.
			return DadsuPaie.GetEtablissement().Nic;
		}

		private bool SetNIC(string value)
		{
			DadsuPaie.GetEtablissement().Nic = value;
			return true;
		}

		private string GetRaisonSociale()
		{
			return DadsuPaie.GetEtablissement().RaisonSociale;
		}

		private bool SetRaisonSociale(string value)
		{
			DadsuPaie.GetEtablissement().RaisonSociale = value;
			return true;
		}

		private string GetCodeAPE()
		{
            // The APE is resolved through the query helper. GetAPECode turns a missing APE into
            // null.
            IApe apeEtablissement = PaieQueriesHelper.GetEtablissementAPE(DadsuPaie.GetEtablissement(), DadsuPaie.MainManager);
			return RubriqueDonneePaieHelper.GetAPECode(apeEtablissement);
		}

		private bool SetCodeAPE(string value)
		{
			// A code that matches no APE sets IdAPE to null, yet the method still reports success.
			DadsuPaie.GetEtablissement().IdAPE = RubriqueDonneePaieHelper.SetAPECode(value, DadsuPaie.MainManager);
			return true;
		}

		public static List<string> ListeDonneesFixes
		{
			get
			{
				// The list is built once, on the first read, and the same instance is returned on
				// every later read.
				if (_listeDonneesFixes == null)
				{
					_listeDonneesFixes = new List<string>();
					// Seven variable names in total. The three apprenticeship and training names
					// each serve two Champ_ fields.
					_listeDonneesFixes.Add(NomVariable_AssujettiTaxeSalaires);
					_listeDonneesFixes.Add(NomVariable_SectionPrudhomale);
					_listeDonneesFixes.Add(NomVariable_SectionPrudhomaleDerogatoire);
					_listeDonneesFixes.Add(NomVariable_AssujettiContributionApprentissage);
					_listeDonneesFixes.Add(NomVariable_AssujettiContributionSupplementaireApprentissage);
					_listeDonneesFixes.Add(NomVariable_AssujettiFormationContinue);
					_listeDonneesFixes.Add(NomVariable_DureeTravailContractuelEtablissement);
				}
				return _listeDonneesFixes;
			}
		}

		private string GetAssujettiTaxeSalaires(IPaieTransactable objetPaie)
		{
			// Returns only what the fixed data holds, with no fallback, so a missing entry gives
			// whatever GetFromDonneeDADSUFixe returns for it.
			return GetFromDonneeDADSUFixe(objetPaie, NomVariable_AssujettiTaxeSalaires, true);
		}

		private bool SetAssujettiTaxeSalaires(IPaieTransactable objetPaie, string value)
		{
			// Passes only the variable name to SetToDonneeDADSUFixe and then always reports
			// success. The other fixed-data setters follow this same pattern.
			SetToDonneeDADSUFixe(objetPaie, NomVariable_AssujettiTaxeSalaires);
			return true;
		}

		private string GetSectionPrudhomale(IPaieTransactable objetPaie)
		{
			string section = GetFromDonneeDADSUFixe(objetPaie, NomVariable_SectionPrudhomale, true);
			// Only null triggers the fallback. An empty string stored in the fixed data is
			// returned unchanged.
			if (section == null)
			{
				// The section is derived from the establishment's APE code, which comes from the
				// declaration's establishment rather than from objetPaie.
				section = S80_G01_00_007_001.GetSectionPrudhomaleDepuisCodeNaf(GetCodeAPE());
			}
			return section;
		}

		private bool SetSectionPrudhomale(IPaieTransactable objetPaie, string value)
		{
			SetToDonneeDADSUFixe(objetPaie, NomVariable_SectionPrudhomale);
			return true;
		}

		private string GetSectionPrudhomaleDerogatoire(IPaieTransactable objetPaie)
		{
			return GetFromDonneeDADSUFixe(objetPaie, NomVariable_SectionPrudhomaleDerogatoire, true);
		}

		private bool SetSectionPrudhomaleDerogatoire(IPaieTransactable objetPaie, string value)
		{
			SetToDonneeDADSUFixe(objetPaie, NomVariable_SectionPrudhomaleDerogatoire);
			return true;
		}

		private string GetAssujettiContributionApprentissageV01X06(IPaieTransactable objetPaie)
		{
			return GetFromDonneeDADSUFixe(objetPaie, NomVariable_AssujettiContributionApprentissage, true);
		}

		private bool SetAssujettiContributionApprentissageV01X06(IPaieTransactable objetPaie, string value)
		{
			SetToDonneeDADSUFixe(objetPaie, NomVariable_AssujettiContributionApprentissage);
			return true;
		}

		private string GetAssujettiContributionApprentissage(IPaieTransactable objetPaie)
		{
			// The stored value takes priority. The rubric sum below is used only when that value
			// is null or empty.
			string assujetti = GetFromDonneeDADSUFixe(objetPaie, NomVariable_AssujettiContributionApprentissage, true);

			IEtablissement etab = objetPaie as IEtablissement;
			// The fallback needs objetPaie to be an establishment. For any other object, the
			// stored value, possibly null or empty, is returned.
			if (string.IsNullOrEmpty(assujetti) && etab != null)
			{
				// Sums rubric S80.G62.00.002 over the establishment's NIC in this declaration. A
				// null sum leaves the stored value as it was.
				decimal? somme = DADSUPaieHelper.GetValeurSomme_Etablissement(DadsuPaie, DadsuPaie.GetEtablissementNICDansDeclaration(etab.InstanceId), "S80.G62.00.002", null);
				if (somme != null)
				{
					// A zero sum gives "02" and any other sum gives "01". For example, 0 gives
					// "02", while 1520.50 or a negative amount gives "01".
					assujetti = (somme == 0 ? "02" : "01");
				}
			}
			return assujetti;
		}

		private bool SetAssujettiContributionApprentissage(IPaieTransactable objetPaie, string value)
		{
			SetToDonneeDADSUFixe(objetPaie, NomVariable_AssujettiContributionApprentissage);
			return true;
		}

		private string GetAssujettiContributionSupplementaireApprentissageV01X06(IPaieTransactable objetPaie)
		{
			return GetFromDonneeDADSUFixe(objetPaie, NomVariable_AssujettiContributionSupplementaireApprentissage, true);
		}

		private bool SetAssujettiContributionSupplementaireApprentissageV01X06(IPaieTransactable objetPaie, string value)
		{
			SetToDonneeDADSUFixe(objetPaie, NomVariable_AssujettiContributionSupplementaireApprentissage);
			return true;
		}

		private string GetAssujettiContributionSupplementaireApprentissage(IPaieTransactable objetPaie)
		{
			string assujetti = GetFromDonneeDADSUFixe(objetPaie, NomVariable_AssujettiContributionSupplementaireApprentissage, true);

			IEtablissement etab = objetPaie as IEtablissement;
			if (string.IsNullOrEmpty(assujetti) && etab != null)
			{
				// Same fallback as the apprenticeship getter above, but it sums rubric
				// S80.G62.00.004.
				decimal? somme = DADSUPaieHelper.GetValeurSomme_Etablissement(DadsuPaie, DadsuPaie.GetEtablissementNICDansDeclaration(etab.InstanceId), "S80.G62.00.004", null);
				if (somme != null)
				{
					assujetti = (somme == 0 ? "02" : "01");
				}
			}
			return assujetti;
		}

		private bool SetAssujettiContributionSupplementaireApprentissage(IPaieTransactable objetPaie, string value)
		{
			SetToDonneeDADSUFixe(objetPaie, NomVariable_AssujettiContributionSupplementaireApprentissage);
			return true;
		}

		private string GetAssujettiFormationContinueV01X06(IPaieTransactable objetPaie)
		{
			return GetFromDonneeDADSUFixe(objetPaie, NomVariable_AssujettiFormationContinue, true);
		}

		private bool SetAssujettiFormationContinueV01X06(IPaieTransactable objetPaie, string value)
		{
			SetToDonneeDADSUFixe(objetPaie, NomVariable_AssujettiFormationContinue);
			return true;
		}

		private string GetAssujettiFormationContinue(IPaieTransactable objetPaie)
		{
			string assujetti = GetFromDonneeDADSUFixe(objetPaie, NomVariable_AssujettiFormationContinue, true);

			IEtablissement etab = objetPaie as IEtablissement;
			if (string.IsNullOrEmpty(assujetti) && etab != null)
			{
				// Same fallback again, summing rubric S80.G62.00.007.
				decimal? somme = DADSUPaieHelper.GetValeurSomme_Etablissement(DadsuPaie, DadsuPaie.GetEtablissementNICDansDeclaration(etab.InstanceId), "S80.G62.00.007", null);
				if (somme != null)
				{
					assujetti = (somme == 0 ? "02" : "01");
				}
			}
			return assujetti;
		}

		private bool SetAssujettiFormationContinue(IPaieTransactable objetPaie, string value)
		{
			SetToDonneeDADSUFixe(objetPaie, NomVariable_AssujettiFormationContinue);
			return true;
		}

		/// <summary>
		/// Has no fixed-data entry, so the value is computed from rubric S80.G62.00.009 alone,
		/// using the same zero gives "02", otherwise "01" rule.
		/// </summary>
		private string GetAssujettiParticipationEffortContruction(IPaieTransactable objetPaie)
		{
			IEtablissement etab = objetPaie as IEtablissement;
			if (etab != null)
			{
				decimal? somme = DADSUPaieHelper.GetValeurSomme_Etablissement(DadsuPaie, DadsuPaie.GetEtablissementNICDansDeclaration(etab.InstanceId), "S80.G62.00.009", null);
				if (somme != null)
				{
					return somme.Value == Decimal.Zero ? "02" : "01";
				}
			}

			// Returns null when objetPaie is not an establishment or when the sum is null.
			return null;
		}

		private string GetDureeTravailContractuelEtablissement(IPaieTransactable objetPaie)
		{
			return GetFromDonneeDADSUFixe(objetPaie, NomVariable_DureeTravailContractuelEtablissement, true);
		}

		private bool SetDureeTravailContractuelEtablissement(IPaieTransactable objetPaie, string value)
		{
			SetToDonneeDADSUFixe(objetPaie, NomVariable_DureeTravailContractuelEtablissement);
			return true;
		}

		public static bool EstSalarieInclus(string numero, ISalariePoste salariePoste)
		{
			return true;
		}

		private string GetEffectif3112(IPaieTransactable objetPaie)
		{
			IEtablissement etablissement = DadsuPaie.GetEtablissement();
			// Headcount reference day: the last day of the year in which the declaration period
			// ends.
			UbiDate dateEffectif = new UbiDate(Dadsu.FinPeriode.Year, 12, 31);
			int effectif = 0;

			// Loads only the postings that the present-at-date script selects for the reference
			// day.
			var salarieCollection = DadsuPaie.MainManager.SalariesManager.GetSalariePostes(CstSalariePoste.ScriptSalariePresent(dateEffectif), null, null);
			foreach (ISalariePoste salariePoste in salarieCollection)
			{
				// Compares the posting's establishment as of the reference day, falling back to
				// its current IdEtablissement. For example, 3 postings are present and 2 of them
				// point to this establishment, so the result is "2".
				if (etablissement.InstanceId == (Guid?)RubriqueDonneePaie.GetFromPaieAtDate(salariePoste, CstSalariePoste.IdEtablissement, dateEffectif, salariePoste.IdEtablissement))
				{
					effectif++;
				}
			}
			// With no matching postings, the result is "0", never null.
			return effectif.ToString();
		}
		#endregion

		#region Méthodes spécialisées pour la récupération des données de l'objet Paie

		protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
		{
			// Stays false on every mapped branch, so only the base class can mark a value as
			// final.
			valeurFinale = false;

			// Unmapped rubrics keep the base class behaviour, including its valeurFinale.
			if (_nomDonneePaie == null)
				return base.GetFromPaie(objetPaie, out valeurFinale);

			// Branches are checked in order and the first match wins. A mapped name that matches
			// no constant falls through to null.
			if (_nomDonneePaie == Champ_NIC)
				return GetNIC();

			if (_nomDonneePaie == Champ_RaisonSociale)
				return GetRaisonSociale();

			if (_nomDonneePaie == Champ_CodeAPE)
				return GetCodeAPE();

			if (_nomDonneePaie == Champ_AssujettiTaxeSalaires)
				return GetAssujettiTaxeSalaires(objetPaie);

			if (_nomDonneePaie == Champ_SectionPrudhomale)
				return GetSectionPrudhomale(objetPaie);

			if (_nomDonneePaie == Champ_SectionPrudhomaleDerogatoire)
				return GetSectionPrudhomaleDerogatoire(objetPaie);

			if (_nomDonneePaie == Champ_AssujettiContributionApprentissageV01X06)
				return GetAssujettiContributionApprentissageV01X06(objetPaie);

			if (_nomDonneePaie == Champ_AssujettiContributionApprentissage)
				return GetAssujettiContributionApprentissage(objetPaie);

			if (_nomDonneePaie == Champ_AssujettiContributionSupplementaireApprentissageV01X06)
				return GetAssujettiContributionSupplementaireApprentissageV01X06(objetPaie);

			if (_nomDonneePaie == Champ_AssujettiContributionSupplementaireApprentissage)
				return GetAssujettiContributionSupplementaireApprentissage(objetPaie);

			if (_nomDonneePaie == Champ_AssujettiFormationContinueV01X06)
				return GetAssujettiFormationContinueV01X06(objetPaie);

			if (_nomDonneePaie == Champ_AssujettiFormationContinue)
				return GetAssujettiFormationContinue(objetPaie);

			if (_nomDonneePaie == Champ_AssujettiParticipationEffortContruction)
				return GetAssujettiParticipationEffortContruction(objetPaie);

			if (_nomDonneePaie == Champ_DureeTravailContractuelEtablissement)
				return GetDureeTravailContractuelEtablissement(objetPaie);

			if (_nomDonneePaie == Champ_Effectif3112)
				return GetEffectif3112(objetPaie);

			return null;
		}

		/// <summary>
		/// Returns the setter's result. Every setter used here returns true.
		/// </summary>
		protected override bool SetToPaie(IPaieTransactable objetPaie, string value)
		{
			// Unmapped rubrics cannot be written, unlike reads, which fall back to the base class.
			if (_nomDonneePaie == null)
				return false;

			if (_nomDonneePaie == Champ_NIC)
				return SetNIC(value);

			if (_nomDonneePaie == Champ_RaisonSociale)
				return SetRaisonSociale(value);

			if (_nomDonneePaie == Champ_CodeAPE)
				return SetCodeAPE(value);

			if (_nomDonneePaie == Champ_AssujettiTaxeSalaires)
				return SetAssujettiTaxeSalaires(objetPaie, value);

			if (_nomDonneePaie == Champ_SectionPrudhomale)
				return SetSectionPrudhomale(objetPaie, value);

			if (_nomDonneePaie == Champ_SectionPrudhomaleDerogatoire)
				return SetSectionPrudhomaleDerogatoire(objetPaie, value);

			if (_nomDonneePaie == Champ_AssujettiContributionApprentissageV01X06)
				return SetAssujettiContributionApprentissageV01X06(objetPaie, value);

			if (_nomDonneePaie == Champ_AssujettiContributionApprentissage)
				return SetAssujettiContributionApprentissage(objetPaie, value);

			if (_nomDonneePaie == Champ_AssujettiContributionSupplementaireApprentissageV01X06)
				return SetAssujettiContributionSupplementaireApprentissageV01X06(objetPaie, value);

			if (_nomDonneePaie == Champ_AssujettiContributionSupplementaireApprentissage)
				return SetAssujettiContributionSupplementaireApprentissage(objetPaie, value);

			if (_nomDonneePaie == Champ_AssujettiFormationContinueV01X06)
				return SetAssujettiFormationContinueV01X06(objetPaie, value);

			if (_nomDonneePaie == Champ_AssujettiFormationContinue)
				return SetAssujettiFormationContinue(objetPaie, value);

			if (_nomDonneePaie == Champ_DureeTravailContractuelEtablissement)
				return SetDureeTravailContractuelEtablissement(objetPaie, value);

			// AssujettiParticipationEffortContruction, Effectif3112 and any unknown name have no
			// setter, so they are read-only and return false.
			return false;
		}
		#endregion
	}
}
