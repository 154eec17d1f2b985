using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using System;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
	/// <summary>
	/// Rubrique DADSU concernant un salarié or éligible bon de souscription (BSA).
	/// </summary>
	[Serializable]
	// ReSharper disable once InconsistentNaming
	internal class DSNRubriqueDonneeBonSouscriptionSalarie : DSNRubriqueDonneePaie
	{
		#region Membres privés

		/// <summary>
		/// Possible correspondance avec une donnée paie.
		/// </summary>
		private readonly string _nomDonneePaie;

		#endregion

		#region Constantes

		/// <summary>
		/// Nombre de titres.
		/// </summary>
		public const string Champ_NombreTitres = "BonSouscriptionSalarie_NombreTitres";

		/// <summary>
		/// Prix d'acquisiton de l'action.
		/// </summary>
		public const string Champ_PrixAcquisisiton = "BonSouscriptionSalarie_PrixAcquisisiton";

		/// <summary>
		/// Valeur unitaire de l'action à la levée d'option.
		/// </summary>
		public const string Champ_ValeurUnitaire = "BonSouscriptionSalarie_ValeurUnitaire";

		/// <summary>
		/// Fraction du gain d'acquisition.
		/// </summary>
		public const string Champ_FractionGain = "BonSouscriptionSalarie_FractionGain";

		/// <summary>
		/// Date d'accquisition
		/// </summary>
		public const string Champ_DateAcquisition = "BonSouscriptionSalarie_DateAcquisition";

		/// <summary>
		/// Durée exercice activité.
		/// </summary>
		public const string Champ_DureeExerciceActivite = "BonSouscriptionSalarie_DureeExerciceActivite";

		/// <summary>
		/// Identifiant NIR
		/// </summary>
		public const string Champ_IdentifiantNIR = "BonSouscriptionSalarie_IdentifiantNIR";

		/// <summary>
		/// Identifiant N uméro temporaire de traitement (NTT)
		/// </summary>
		public const string Champ_IdentifiantNTT = "BonSouscriptionSalarie_IdentifiantNTT";

		#endregion

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="rubriqueCahierTechnique"></param>
		/// <param name="rubriqueCached"></param>
		/// <param name="_periodeRegularisation"></param>
		/// <param name="rubriquesPeriodesRegularisation"></param>
		public DSNRubriqueDonneeBonSouscriptionSalarie(RubriqueGroupe parent, CalculsDADSU.Cahier.SxxBase rubriqueCahierTechnique
			, DSNRubriqueCached rubriqueCached, UbiDate _periodeRegularisation
			, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
			: base(parent, rubriqueCahierTechnique, rubriqueCached, _periodeRegularisation, rubriquesPeriodesRegularisation)
		{
			// Remarque Newton : le pointeur DsnPaie à ce niveau est construit par le parent, mais pas encore mis à jour
			// Il faut directement aller sur la propriété DsnPaie du parent pour avoir le résultat.
			DsnPaie.CorrespondancesBonSouscriptionSalarie.TryGetValue(Numero, out _nomDonneePaie);
		}

		/// <summary>
		/// Retrouve le nombre de titres.
		/// </summary>
		/// <returns></returns>
		private string GetNombreTitress() =>
			DsnPaie.GetNombreTitresBonSouscriptionSalarie();

		/// <summary>
		/// Retrouve le prix d'acquisiton de l'action.
		/// </summary>
		/// <returns></returns>
		private string GetPrixAcquisisiton() =>
			DsnPaie.GetPrixAcquisisitonBonSouscriptionSalarie();

		/// <summary>
		/// Retrouve la valeur unitaire de l'action à la levée d'option.
		/// </summary>
		/// <returns></returns>
		private string GetValeurUnitaire() =>
			DsnPaie.GetValeurUnitaireBonSouscriptionSalarie();

		/// <summary>
		/// Retrouve fraction du gain d'acquisition.
		/// </summary>
		/// <returns></returns>
		private string GetFractionGain() =>
			DsnPaie.GetFractionGainBonSouscriptionSalarie();

		/// <summary>
		/// Retrouve la date d'accquisition
		/// </summary>
		/// <returns></returns>
		private string GetDateAcquisition() =>
			DsnPaie.GetDateAcquisitionBonSouscriptionSalarie();

		/// <summary>
		/// Retrouve durée exercice activité.
		/// </summary>
		/// <returns></returns>
		private string GetDureeExerciceActivite() =>
			DsnPaie.GetDureeExerciceActiviteBonSouscriptionSalarie();

		/// <summary>
		/// Retrouve l'identifiant NIR.
		/// </summary>
		/// <returns></returns>
		private string GetIdentifiantNIR() =>
			DsnPaie.GetIdentifiantNIRBonSouscriptionSalarie();

		/// <summary>
		/// Retrouve l'identifiant NTT.
		/// </summary>
		/// <returns></returns>
		private string GetIdentifiantNTT() =>
		DsnPaie.GetIdentifiantNTTBonSouscriptionSalarie();

		/// <summary>
		/// Obtenir la valeur dans Paie.
		/// </summary>
		/// <param name="objetPaie"></param>
		/// <param name="valeurFinale"></param>
		/// <returns></returns>
		protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
		{
			// Numbers absent from the share-subscription correspondence table are left to the base
			// class lookup.
			if (_nomDonneePaie == null)
			{
				return base.GetFromPaie(objetPaie, out valeurFinale);
			}

			// Values supplied by the share-subscription getters are never flagged as final.
			valeurFinale = false;

			// Each case only forwards to the matching DsnPaie method, so formatting and null
			// handling come entirely from those methods.
			switch (_nomDonneePaie)
			{
				case Champ_NombreTitres:
					{
						return GetNombreTitress();
					}
				case Champ_PrixAcquisisiton:
					{
						return GetPrixAcquisisiton();
					}
				case Champ_ValeurUnitaire:
					{
						return GetValeurUnitaire();
					}
				case Champ_FractionGain:
					{
						return GetFractionGain();
					}
				case Champ_DateAcquisition:
					{
						return GetDateAcquisition();
					}
				case Champ_DureeExerciceActivite:
					{
						return GetDureeExerciceActivite();
					}
				case Champ_IdentifiantNIR:
					{
						return GetIdentifiantNIR();
					}
				case Champ_IdentifiantNTT:
					{
						return GetIdentifiantNTT();
					}
				default:
					{
						// An unrecognised correspondence name produces an empty field, not the
						// base lookup.
						return null;
					}
			}
		}

	}
}
