using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Declarations;
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
	/// <summary>
	/// Rubrique DADSU concernant un établissement adhérent à au moins un régime complémentaire facultatif.
	/// </summary>
	[Serializable]
	// ReSharper disable once InconsistentNaming
	internal class DSNRubriqueDonneeCotisationEtablissement : DSNRubriqueDonneePaie
	{
		#region Membres Privés

		/// <summary>
		/// Objet DADSUPaie.
		/// </summary>
		private readonly DSNPaiePhase3 _dsnPaiePhase3;

		/// <summary>
		/// Possible correspondance avec une donnée paie DADSU.
		/// </summary>
		private readonly string _nomDonneePaie;

		#endregion

		#region Constantes

		/// <summary>
		/// Montant de la cotisation
		/// </summary>
		public const string Champ_Valeur = "CotisationEtablissement_Valeur";

		/// <summary>
		/// Code de la cotisation
		/// </summary>
		public const string Champ_CodeCotisation = "CotisationEtablissement_CodeCotisation";

		/// <summary>
		/// Date de début de la période de rattachement
		/// </summary>
		public const string Champ_DateDebutPeriodeRattachement = "CotisationEtablissement_DateDebutPeriodeRattachement";

		/// <summary>
		/// Date de fin de la période de rattachement
		/// </summary>
		public const string Champ_DateFinPeriodeRattachement = "CotisationEtablissement_DateFinPeriodeRattachement";

		/// <summary>
		/// Référence de la cotisation
		/// </summary>
		public const string Champ_Reference = "CotisationEtablissement_Reference";

		#endregion

		#region Constructeurs
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="rubriqueCahierTechnique"></param>
		/// <param name="rubriqueCached"></param>
		/// <param name="_periodeRegularisation"></param>
		/// <param name="rubriquesPeriodesRegularisation"></param>
		public DSNRubriqueDonneeCotisationEtablissement(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique
			, DSNRubriqueCached rubriqueCached, UbiDate _periodeRegularisation
			, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
			: base(parent, rubriqueCahierTechnique, rubriqueCached, _periodeRegularisation, rubriquesPeriodesRegularisation)
		{
			// Remarque Newton : le pointeur DsnPaie à ce niveau est construit par le parent, mais pas encore mis à jour
			// Il faut directement aller sur la propriété DsnPaie du parent pour avoir le résultat.
			_dsnPaiePhase3 = DsnPaie as DSNPaiePhase3;
			// The cast to DSNPaiePhase3 must succeed. With any other payroll type, _dsnPaiePhase3
			// is null and this lookup throws during construction.
			_dsnPaiePhase3.CorrespondancesCotisationEtablissementDSNPaie.TryGetValue(Numero, out _nomDonneePaie);
		}
		#endregion

		#region Valeur
		/// <summary>
		/// Obtenir le montant de la cotisation.
		/// </summary>
		/// <returns></returns>
		private string GetValeur() => NullableDecimalToString(_dsnPaiePhase3.CotisationEtablissementOpsEnCours?.Valeur);
		#endregion

		#region CodeCotisation
		/// <summary>
		/// Code de la cotisation.
		/// </summary>
		/// <returns></returns>
		private string GetCodeCotisation() => _dsnPaiePhase3.CotisationEtablissementOpsEnCours?.CodeCotisation;
		#endregion

		#region DateDebutPeriodeRattachement
		/// <summary>
		/// Date de début de la période de rattachement.
		/// </summary>
		/// <returns></returns>
		private string GetDateDebutPeriodeRattachement()
		{
			// With no current contribution, the start date is null and the field stays empty.
			// Otherwise the date goes through the shared DADSU date format.
			var date = UbiDate.ToNullableDateTime(_dsnPaiePhase3.CotisationEtablissementOpsEnCours?.DebutPeriodeRattachement);
			return DADSUDateHelper.NullableDateTimeToString(date);
		}
		#endregion

		#region DateFinPeriodeRattachement
		/// <summary>
		/// Date de fin de la période de rattachement.
		/// </summary>
		/// <returns></returns>
		private string GetDateFinPeriodeRattachement()
		{
			// The end date follows the same path as the start date: null when no contribution is
			// current, shared DADSU format otherwise.
			var date = UbiDate.ToNullableDateTime(_dsnPaiePhase3.CotisationEtablissementOpsEnCours?.FinPeriodeRattachement);
			return DADSUDateHelper.NullableDateTimeToString(date);
		}
		#endregion

		#region Reference
		/// <summary>
		/// Reference de la cotisation.
		/// </summary>
		/// <returns></returns>
		private string GetReference() => _dsnPaiePhase3.CotisationEtablissementOpsEnCours?.Reference;
		#endregion


		/// <summary>
		/// Obtenir la valeur dans Paie.
		/// </summary>
		/// <param name="objetPaie"></param>
		/// <param name="valeurFinale"></param>
		/// <returns></returns>
		protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
		{
			// Numbers absent from the establishment contribution table fall back to the base class
			// lookup.
			if (_nomDonneePaie == null)
			{
				return base.GetFromPaie(objetPaie, out valeurFinale);
			}

			// Establishment contribution values are never flagged as final.
			valeurFinale = false;

			switch (_nomDonneePaie)
			{
				// Every case reads CotisationEtablissementOpsEnCours, so the values always
				// describe the contribution currently being processed.
				case Champ_Valeur:
					return GetValeur();
				case Champ_CodeCotisation:
					return GetCodeCotisation();
				case Champ_DateDebutPeriodeRattachement:
					return GetDateDebutPeriodeRattachement();
				case Champ_DateFinPeriodeRattachement:
					return GetDateFinPeriodeRattachement();
				case Champ_Reference:
					return GetReference();
			}

			// An unmatched correspondence name yields an empty field.
			return null;
		}
	}
}
