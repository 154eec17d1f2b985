using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Declarations;
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
	/// <summary>
	/// Rubrique DSN concernant un beneficiaire du complement OETH.
	/// </summary>
	[Serializable]
	// ReSharper disable once InconsistentNaming
	public class DSNRubriqueDonneeComplementOETH : DSNRubriqueDonneePaie
	{
		#region Champs privés

		/// <summary>
		/// Objet DADSUPaie.
		/// </summary>
		private readonly DSNPaie _dsnPaie;

		/// <summary>
		/// Possible correspondance avec une donnée paie DSN.
		/// </summary>
		private readonly string _nomDonneePaie;

		/// <summary>
		/// Possible correspondance avec une donnée calculée.
		/// </summary>
		private readonly string _nomDonneeDADSUFixe;

		#endregion

		#region Constantes

		/// <summary>
		/// Liste Accord OETH.
		/// </summary>
		public const string Champ_AccordOETH = "ComplementOETH_Accord";

		/// <summary>
		/// Liste Type de BOETH.
		/// </summary>
		public const string Champ_TypeBOETHExterne = "ComplementOETH_TypeBOETH";

		/// <summary>
		/// NUmérique Nombre de BOETH.
		/// </summary>
		public const string Champ_NombreBOETHExterne = "ComplementOETH_NombreBOETH";

		/// <summary>
		/// Millesime de rattachement.
		/// </summary>
		public const string Champ_MillesimeRattachementOETH = "ComplementOETH_MillesimeRattachementOETH";
		#endregion

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="rubriqueCahierTechnique"></param>
		/// <param name="rubriqueCached"></param>
		/// <param name="periodeRegularisation"></param>
		/// <param name="rubriquesPeriodesRegularisation"></param>
		public DSNRubriqueDonneeComplementOETH(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DSNRubriqueCached rubriqueCached, UbiDate periodeRegularisation
			, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
			: base(parent, rubriqueCahierTechnique, rubriqueCached, periodeRegularisation, rubriquesPeriodesRegularisation)
		{
			// Unlike the sibling classes, the correspondence table is read from Dadsu cast to
			// DSNPaie. If that object is not a DSNPaie, the cast gives null and the lookup below
			// throws.
			_dsnPaie = Dadsu as DSNPaie;

			// A number missing from the table leaves _nomDonneePaie null, which sends GetFromPaie
			// to the base lookup.
			_dsnPaie.CorrespondancesComplementOETHDSNPaie.TryGetValue(Numero, out _nomDonneePaie);
		}

		#region Accord
		/// <summary>
		/// Obtenir le code de l'accord.
		/// </summary>
		/// <returns></returns>
		private string _getAccordOETH() => DsnPaie.ComplementOETHEnCours?.CodeAccord;
		#endregion

		#region Type de BOETH
		/// <summary>
		/// Obtenir le type de BOETH.
		/// </summary>
		/// <returns></returns>
		private string _getTypeBOETH() => DsnPaie.ComplementOETHEnCours?.TypeAccord;
		#endregion

		#region Nombre de BOETH
		/// <summary>
		/// Obtenir le nombre de BOETH.
		/// </summary>
		/// <returns></returns>
		private string _getNombreBOETH() => DADSUDecimalHelper.NullableDecimalToString(DsnPaie.ComplementOETHEnCours?.NombreBOETH, 2);
		#endregion

		#region Millesime
		/// <summary>
		/// Obtenir l'année de rattachement de l'OETH.
		/// </summary>
		/// <returns></returns>
		private string _getMillesimeOETH() => DsnPaie.ComplementOETHEnCours?.AnneeRattachement.ToString();
		#endregion


		/// <summary>
		/// Obtenir la valeur dans Paie.
		/// </summary>
		/// <param name="objetPaie"></param>
		/// <param name="valeurFinale"></param>
		/// <returns></returns>
		protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
		{
			// Fields without an OETH correspondence use the generic payroll resolution of the base
			// class.
			if (_nomDonneePaie == null)
			{
				return base.GetFromPaie(objetPaie, out valeurFinale);
			}

			// OETH supplement values are never marked as final.
			valeurFinale = false;

			switch (_nomDonneePaie)
			{
				// All four getters read the supplement currently being processed. When no
				// supplement is current, each one returns null.
				case Champ_AccordOETH:
					return _getAccordOETH();
				case Champ_TypeBOETHExterne:
					return _getTypeBOETH();
				case Champ_NombreBOETHExterne:
					// The number of beneficiaries is formatted with two decimals, so 3 becomes
					// "3.00" or "3,00" depending on the helper's culture.
					return _getNombreBOETH();
				case Champ_MillesimeRattachementOETH:
					// AnneeRattachement is turned into text as is, so the vintage is the plain
					// year number.
					return _getMillesimeOETH();
			}

			// A correspondence name that matches none of the four fields yields an empty value.
			return null;
		}
	}
}
