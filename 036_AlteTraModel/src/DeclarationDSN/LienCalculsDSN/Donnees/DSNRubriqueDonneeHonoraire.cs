using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using System;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
	/// <summary>
	/// Rubrique DADSU concernant un bénéficiant d'un honoraire.
	/// </summary>
	[Serializable]
	// ReSharper disable once InconsistentNaming
	internal class DSNRubriqueDonneeHonoraire : DSNRubriqueDonneePaie
	{
		#region Membres privés

		/// <summary>
		/// Possible correspondance avec une donnée paie.
		/// </summary>
		private readonly string _nomDonneePaie;

		#endregion

		#region Constantes

		/// <summary>
		/// Code nature de l'avantage dont a bénéficié le bénéficiaire
		/// </summary>
		public const string Champ_CodeTypeAvantageNature = "Honoraire_CodeTypeAvantageNature";

		/// <summary>
		/// Montant de l'avantage nature
		/// </summary>
		public const string Champ_MontantAvantageNature = "Honoraire_MontantAvantageNature";

		/// <summary>
		/// Nourriture
		/// </summary>
		public const string ChampValeurAvantageNature_Nourriture = "01";

		/// <summary>
		/// Logement
		/// </summary>
		public const string ChampValeurAvantageNature_Logement = "02";

		/// <summary>
		/// Voiture
		/// </summary>
		public const string ChampValeurAvantageNature_Voiture = "03";

		/// <summary>
		/// Nouvelles technologies
		/// </summary>
		public const string ChampValeurAvantageNature_NouvellesTechnologies = "04";

		/// <summary>
		/// Autre avantage nature
		/// </summary>
		public const string ChampValeurAvantageNature_AutreAvantage = "09";

		/// <summary>
		/// Modalité de prise en charge des indemnités
		/// </summary>
		public const string Champ_CodeModalitePriseEnChargeIndemnites = "Honoraire_CodeModalitePriseEnChargeIndemnites";

		/// <summary>
		/// Montant de l'indemnité
		/// </summary>
		public const string Champ_MontantIndemnite = "Honoraire_MontantIndemnite";

		/// <summary>
		/// Allocations forfaitaires de frais
		/// </summary>
		public const string ChampValeurIndemnite_AllocationsForfaitaires = "01";

		/// <summary>
		/// Remboursement sans justificatif de frais
		/// </summary>
		public const string ChampValeurIndemnite_Remboursement = "02";

		/// <summary>
		/// Prise en charge directe par l'employeur
		/// </summary>
		public const string ChampValeurIndemnite_PriseEnChargeEmployeur = "03";

		/// <summary>
		/// Type de rémunération
		/// </summary>
		public const string Champ_CodeTypeRemuneration = "Honoraire_CodeTypeRemuneration";

		/// <summary>
		/// Montant de la rémunération
		/// </summary>
		public const string Champ_MontantRemuneration = "Honoraire_MontantRemuneration";

		/// <summary>
		/// Honoraires, vacations
		/// </summary>
		public const string ChampValeurRemuneration_HonorairesVacations = "01";

		/// <summary>
		/// Commissions
		/// </summary>
		public const string ChampValeurRemuneration_Commissions = "02";

		/// <summary>
		/// Courtages
		/// </summary>
		public const string ChampValeurRemuneration_Courtages = "03";

		/// <summary>
		/// Ristournes
		/// </summary>
		public const string ChampValeurRemuneration_Ristournes = "04";

		/// <summary>
		/// Jetons de présence
		/// </summary>
		public const string ChampValeurRemuneration_JetonsPresence = "05";

		/// <summary>
		/// Droits d'auteur
		/// </summary>
		public const string ChampValeurRemuneration_DroitsAuteur = "06";

		/// <summary>
		/// Droits d'inventeur
		/// </summary>
		public const string ChampValeurRemuneration_DroitsInventeur = "07";

		/// <summary>
		/// Autres rémunérations
		/// </summary>
		public const string ChampValeurRemuneration_AutresRemunerations = "08";

		/// <summary>
		/// Article 92A 2b du code général des impôts. Cas des honoraires de médiateurs
		/// </summary>
		public const string ChampValeurRemuneration_RetenueImpotsRevenu = "11";

		#endregion

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="rubriqueCahierTechnique"></param>
		/// <param name="rubriqueCached"></param>
		/// <param name="periodeRegularisation"></param>
		/// <param name="rubriquesPeriodesRegularisation"></param>
		public DSNRubriqueDonneeHonoraire(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique
			, DSNRubriqueCached rubriqueCached, UbiDate periodeRegularisation
			, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
			: base(parent, rubriqueCahierTechnique, rubriqueCached, periodeRegularisation, rubriquesPeriodesRegularisation)
		{
			// Remarque Newton : le pointeur DsnPaie à ce niveau est construit par le parent, mais pas encore mis à jour
			// Il faut directement aller sur la propriété DsnPaie du parent pour avoir le résultat.
			DsnPaie.CorrespondancesHonoraire.TryGetValue(Numero, out _nomDonneePaie);

			// Pas besoin de faire un Dspaie.Update : il sera fait par le Parent
		}

		/// <summary>
		/// Retrouve le code de la nature.
		/// </summary>
		/// <returns></returns>
		private string GetCodeNature()
		{
			// Sur une rubrique représentant un honoraire, son parent est le groupe des honoraires (le parent du parent est le bénéficiaire de l'honoraire).
			DSNRubriqueGroupePaie parent = Parent as DSNRubriqueGroupePaie;

			// The nature code comes from the parent group, not from this field. If the parent is
			// not a DSNRubriqueGroupePaie, the code is null and every amount below stays empty.
			return parent?.CodeNature;
		}

		/// <summary>
		/// Retrouve le montant en fonction de son code nature (avantage nature.
		/// </summary>
		/// <returns></returns>
		private string GetHonoraireMontantAvantageNature()
		{
			// La correspondance se fera avec la sélection obtenue des honoraires.
			IDSNSelectionHonoraire selection = (DsnPaie as DSNPaiePhase3)?.GetSelectionHonoraire();

			// Le code
			string code = GetCodeNature();

			// Le test sur la sélection est obligatoire hein
			if (selection != null && !string.IsNullOrEmpty(code))
			{
				// A nature code outside 01 to 04 and 09 leaves the value null, so the field is
				// written empty.
				decimal? valeur = default(decimal?);

				if (code == ChampValeurAvantageNature_Nourriture)
				{
					valeur = selection.Nourriture;
				}
				else if (code == ChampValeurAvantageNature_Logement)
				{
					valeur = selection.Logement;
				}
				else if (code == ChampValeurAvantageNature_Voiture)
				{
					valeur = selection.Voiture;
				}
				else if (code == ChampValeurAvantageNature_NouvellesTechnologies)
				{
					valeur = selection.NouvellesTechnologies;
				}
				else if (code == ChampValeurAvantageNature_AutreAvantage)
				{
					valeur = selection.AutreAvantage;
				}

				// The amount is formatted through the base class decimal helper, so a null amount
				// stays null.
				return NullableDecimalToString(valeur);
			}

			// Without a selection or a nature code, the amount is left empty.
			return null;
		}

		/// <summary>
		/// Retrouve le montant en fonction de son code nature (indemnité)
		/// </summary>
		/// <returns></returns>
		private string GetHonoraireMontantIndemnite()
		{
			// La correspondance se fera avec la sélection obtenue des honoraires.
			IDSNSelectionHonoraire selection = (DsnPaie as DSNPaiePhase3)?.GetSelectionHonoraire();

			// Le code
			string code = GetCodeNature();

			// Le test sur la sélection est obligatoire hein
			if (selection != null && !string.IsNullOrEmpty(code))
			{
				// The indemnity codes "01", "02" and "03" are compared through the benefit-in-kind
				// constants, which hold the same strings. Any other code leaves the amount null.
				decimal? valeur = default(decimal?);

				// Code "01" holds flat-rate allowances, "02" holds reimbursements without
				// receipts, and "03" holds costs paid directly by the employer.
				if (code == ChampValeurAvantageNature_Nourriture)
				{
					valeur = selection.AllocationsForfaitaires;
				}
				else if (code == ChampValeurAvantageNature_Logement)
				{
					valeur = selection.Remboursement;
				}
				else if (code == ChampValeurAvantageNature_Voiture)
				{
					valeur = selection.PriseEnChargeEmployeur;
				}

				return NullableDecimalToString(valeur);
			}

			return null;
		}

		/// <summary>
		/// Retrouve le montant en fonction de son code nature (rémunérations)
		/// </summary>
		/// <returns></returns>
		private string GetHonoraireMontantRemuneration()
		{
			// La correspondance se fera avec la sélection obtenue des honoraires.
			IDSNSelectionHonoraire selection = (DsnPaie as DSNPaiePhase3)?.GetSelectionHonoraire();

			// Le code
			string code = GetCodeNature();

			// Le test sur la sélection est obligatoire hein
			if (selection != null && !string.IsNullOrEmpty(code))
			{
				// Codes 01 to 04 are tested through the benefit-in-kind constants, which carry the
				// same strings as the remuneration constants. Codes 05 to 08 and 11 use the
				// remuneration constants directly.
				decimal? valeur = default;

				if (code == ChampValeurAvantageNature_Nourriture)
				{
					valeur = selection.HonorairesVacations;
				}
				else if (code == ChampValeurAvantageNature_Logement)
				{
					valeur = selection.Commissions;
				}
				else if (code == ChampValeurAvantageNature_Voiture)
				{
					valeur = selection.Courtages;
				}
				else if (code == ChampValeurAvantageNature_NouvellesTechnologies)
				{
					valeur = selection.Ristournes;
				}
				else if (code == ChampValeurRemuneration_JetonsPresence)
				{
					valeur = selection.JetonsPresence;
				}
				else if (code == ChampValeurRemuneration_DroitsAuteur)
				{
					valeur = selection.DroitsAuteur;
				}
				else if (code == ChampValeurRemuneration_DroitsInventeur)
				{
					valeur = selection.DroitsInventeur;
				}
				else if (code == ChampValeurRemuneration_AutresRemunerations)
				{
					valeur = selection.AutresRemunerations;
				}
				else if (code == ChampValeurRemuneration_RetenueImpotsRevenu)
				{
					valeur = selection.RetenueImpotsRevenu;
				}

				// A code outside this list, such as "09" or "10", gives a null amount and an empty
				// field.
				return NullableDecimalToString(valeur);
			}

			return null;
		}

		/// <summary>
		/// Obtenir la valeur dans Paie.
		/// </summary>
		/// <param name="objetPaie"></param>
		/// <param name="valeurFinale"></param>
		/// <returns></returns>
		protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
		{
			// Numbers absent from the fee correspondence table are resolved by the base class.
			if (_nomDonneePaie == null)
			{
				return base.GetFromPaie(objetPaie, out valeurFinale);
			}

			// Fee amounts returned here are never marked as final.
			valeurFinale = false;

			// Only the three amount fields are resolved here. The code fields also have constants
			// but no case, so a correspondence to them ends in the default branch.
			switch (_nomDonneePaie)
			{
				case Champ_MontantAvantageNature:
					{
						return GetHonoraireMontantAvantageNature();
					}
				case Champ_MontantIndemnite:
					{
						return GetHonoraireMontantIndemnite();
					}
				case Champ_MontantRemuneration:
					{
						return GetHonoraireMontantRemuneration();
					}
				default:
					{
						// A matched but unhandled correspondence name gives an empty value, not
						// the base lookup.
						return null;
					}
			}
		}
	}
}
