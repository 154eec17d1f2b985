/*
 * Exposes one row of the payroll versus DADSU comparison report, one activity period of one
 * employee, as flat properties that a report layout can bind to by name. ComparateurDadsuGroupe
 * builds each row from a ComparateurDadsuPeriodeActivite and an array of
 * ComparateurDadsuGroupeLigneColonne, one entry per requested rubrique and in the same order.
 * Columns 1 to 30 each get six properties, and every property delegates to a protected helper
 * taking a zero-based index. Each helper returns a neutral default when the index is past the end
 * of the array, so a layout with 30 columns can be bound to a group with fewer rubriques.
 */
using AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
	/// <summary>
	/// Immutable after construction; the row keeps whatever period and column array the group
	/// passed in and never recomputes anything.
	/// </summary>
	public class ComparateurDadsuGroupeLigne
	{
		/// <summary>
		/// Source of the employee identity and of the period label; the employee properties pass
		/// through it to the shared ComparateurDadsuSalarieValeurs, so every row of one employee
		/// shows the same code and names.
		/// </summary>
		private readonly ComparateurDadsuPeriodeActivite _activite;             // Valeurs du salarié
		/// <summary>
		/// Index i holds the values for the group's rubrique i; the group fills every slot, so the
		/// array length equals the rubrique count.
		/// </summary>
		private readonly ComparateurDadsuGroupeLigneColonne[] _colonnes;        // Données des colonnes calculées depuis les rubriques fournies

		#region GETTERS

		/// <summary>
		/// Employee fields are read on each access rather than stored, so they reflect the period
		/// object's current values.
		/// </summary>
		public string SalarieCode => _activite.SalarieCode;

		public string SalarieNom => _activite.SalarieNom;

		public string SalariePrenom => _activite.SalariePrenom;

		public string SalarieNomPrenom => _activite.SalarieNomPrenom;

		/// <summary>
		/// Period label formatted as start date, " - ", end date by the period constructor.
		/// </summary>
		public string LibelleActivite => _activite.LibellePeriodeActivite;

		/// <summary>
		/// Property number N reads column index N - 1; only indexes 0 to 29 are reachable, so a
		/// 31st rubrique would be computed but never shown unless six more properties are added in
		/// this same pattern.
		/// </summary>
		public string TitreColonne1 => TitreColonne(0);

		/// <summary>
		/// Payroll amount is non-zero only on the employee's first period row, because the group
		/// fetches it only when the period index is 0.
		/// </summary>
		public decimal MontantPaieColonne1 => MontantPaieColonne(0);

		/// <summary>
		/// For rubriques attached to the employee, the DADSU amount is likewise set only on the
		/// first period row; rubriques attached to the period carry their own amount on each row.
		/// </summary>
		public decimal MontantDadsuColonne1 => MontantDadsuColonne(0);

		/// <summary>
		/// Exposed as 1 or 0 instead of bool, converted once in the column constructor.
		/// </summary>
		public int MontantDadsuSaisiColonne1 => MontantDadsuSaisiColonne(0);

		public int NbDecimalesColonne1 => NbDecimalesColonne(0);

		/// <summary>
		/// True hides the cell; see CelluleCacheColonne for which rubriques are hidden.
		/// </summary>
		public bool CelluleCacheColonne1 => CelluleCacheColonne(0);

		public string TitreColonne2 => TitreColonne(1);

		public decimal MontantPaieColonne2 => MontantPaieColonne(1);

		public decimal MontantDadsuColonne2 => MontantDadsuColonne(1);

		public int MontantDadsuSaisiColonne2 => MontantDadsuSaisiColonne(1);

		public int NbDecimalesColonne2 => NbDecimalesColonne(1);

		public bool CelluleCacheColonne2 => CelluleCacheColonne(1);

		public string TitreColonne3 => TitreColonne(2);

		public decimal MontantPaieColonne3 => MontantPaieColonne(2);

		public decimal MontantDadsuColonne3 => MontantDadsuColonne(2);

		public int MontantDadsuSaisiColonne3 => MontantDadsuSaisiColonne(2);

		public int NbDecimalesColonne3 => NbDecimalesColonne(2);

		public bool CelluleCacheColonne3 => CelluleCacheColonne(2);

		public string TitreColonne4 => TitreColonne(3);

		public decimal MontantPaieColonne4 => MontantPaieColonne(3);

		public decimal MontantDadsuColonne4 => MontantDadsuColonne(3);

		public int MontantDadsuSaisiColonne4 => MontantDadsuSaisiColonne(3);

		public int NbDecimalesColonne4 => NbDecimalesColonne(3);

		public bool CelluleCacheColonne4 => CelluleCacheColonne(3);

		public string TitreColonne5 => TitreColonne(4);

		public decimal MontantPaieColonne5 => MontantPaieColonne(4);

		public decimal MontantDadsuColonne5 => MontantDadsuColonne(4);

		public int MontantDadsuSaisiColonne5 => MontantDadsuSaisiColonne(4);

		public int NbDecimalesColonne5 => NbDecimalesColonne(4);

		public bool CelluleCacheColonne5 => CelluleCacheColonne(4);

		public string TitreColonne6 => TitreColonne(5);

		public decimal MontantPaieColonne6 => MontantPaieColonne(5);

		public decimal MontantDadsuColonne6 => MontantDadsuColonne(5);

		public int MontantDadsuSaisiColonne6 => MontantDadsuSaisiColonne(5);

		public int NbDecimalesColonne6 => NbDecimalesColonne(5);

		public bool CelluleCacheColonne6 => CelluleCacheColonne(5);

		public string TitreColonne7 => TitreColonne(6);

		public decimal MontantPaieColonne7 => MontantPaieColonne(6);

		public decimal MontantDadsuColonne7 => MontantDadsuColonne(6);

		public int MontantDadsuSaisiColonne7 => MontantDadsuSaisiColonne(6);

		public int NbDecimalesColonne7 => NbDecimalesColonne(6);

		public bool CelluleCacheColonne7 => CelluleCacheColonne(6);

		public string TitreColonne8 => TitreColonne(7);

		public decimal MontantPaieColonne8 => MontantPaieColonne(7);

		public decimal MontantDadsuColonne8 => MontantDadsuColonne(7);

		public int MontantDadsuSaisiColonne8 => MontantDadsuSaisiColonne(7);

		public int NbDecimalesColonne8 => NbDecimalesColonne(7);

		public bool CelluleCacheColonne8 => CelluleCacheColonne(7);

		public string TitreColonne9 => TitreColonne(8);

		public decimal MontantPaieColonne9 => MontantPaieColonne(8);

		public decimal MontantDadsuColonne9 => MontantDadsuColonne(8);

		public int MontantDadsuSaisiColonne9 => MontantDadsuSaisiColonne(8);

		public int NbDecimalesColonne9 => NbDecimalesColonne(8);

		public bool CelluleCacheColonne9 => CelluleCacheColonne(8);

		public string TitreColonne10 => TitreColonne(9);

		public decimal MontantPaieColonne10 => MontantPaieColonne(9);

		public decimal MontantDadsuColonne10 => MontantDadsuColonne(9);

		public int MontantDadsuSaisiColonne10 => MontantDadsuSaisiColonne(9);

		public int NbDecimalesColonne10 => NbDecimalesColonne(9);

		public bool CelluleCacheColonne10 => CelluleCacheColonne(9);

		public string TitreColonne11 => TitreColonne(10);

		public decimal MontantPaieColonne11 => MontantPaieColonne(10);

		public decimal MontantDadsuColonne11 => MontantDadsuColonne(10);

		public int MontantDadsuSaisiColonne11 => MontantDadsuSaisiColonne(10);

		public int NbDecimalesColonne11 => NbDecimalesColonne(10);

		public bool CelluleCacheColonne11 => CelluleCacheColonne(10);

		public string TitreColonne12 => TitreColonne(11);

		public decimal MontantPaieColonne12 => MontantPaieColonne(11);

		public decimal MontantDadsuColonne12 => MontantDadsuColonne(11);

		public int MontantDadsuSaisiColonne12 => MontantDadsuSaisiColonne(11);

		public int NbDecimalesColonne12 => NbDecimalesColonne(11);

		public bool CelluleCacheColonne12 => CelluleCacheColonne(11);

		public string TitreColonne13 => TitreColonne(12);

		public decimal MontantPaieColonne13 => MontantPaieColonne(12);

		public decimal MontantDadsuColonne13 => MontantDadsuColonne(12);

		public int MontantDadsuSaisiColonne13 => MontantDadsuSaisiColonne(12);

		public int NbDecimalesColonne13 => NbDecimalesColonne(12);

		public bool CelluleCacheColonne13 => CelluleCacheColonne(12);

		public string TitreColonne14 => TitreColonne(13);

		public decimal MontantPaieColonne14 => MontantPaieColonne(13);

		public decimal MontantDadsuColonne14 => MontantDadsuColonne(13);

		public int MontantDadsuSaisiColonne14 => MontantDadsuSaisiColonne(13);

		public int NbDecimalesColonne14 => NbDecimalesColonne(13);

		public bool CelluleCacheColonne14 => CelluleCacheColonne(13);

		public string TitreColonne15 => TitreColonne(14);

		public decimal MontantPaieColonne15 => MontantPaieColonne(14);

		public decimal MontantDadsuColonne15 => MontantDadsuColonne(14);

		public int MontantDadsuSaisiColonne15 => MontantDadsuSaisiColonne(14);

		public int NbDecimalesColonne15 => NbDecimalesColonne(14);

		public bool CelluleCacheColonne15 => CelluleCacheColonne(14);

		public string TitreColonne16 => TitreColonne(15);

		public decimal MontantPaieColonne16 => MontantPaieColonne(15);

		public decimal MontantDadsuColonne16 => MontantDadsuColonne(15);

		public int MontantDadsuSaisiColonne16 => MontantDadsuSaisiColonne(15);

		public int NbDecimalesColonne16 => NbDecimalesColonne(15);

		public bool CelluleCacheColonne16 => CelluleCacheColonne(15);

		public string TitreColonne17 => TitreColonne(16);

		public decimal MontantPaieColonne17 => MontantPaieColonne(16);

		public decimal MontantDadsuColonne17 => MontantDadsuColonne(16);

		public int MontantDadsuSaisiColonne17 => MontantDadsuSaisiColonne(16);

		public int NbDecimalesColonne17 => NbDecimalesColonne(16);

		public bool CelluleCacheColonne17 => CelluleCacheColonne(16);

		public string TitreColonne18 => TitreColonne(17);

		public decimal MontantPaieColonne18 => MontantPaieColonne(17);

		public decimal MontantDadsuColonne18 => MontantDadsuColonne(17);

		public int MontantDadsuSaisiColonne18 => MontantDadsuSaisiColonne(17);

		public int NbDecimalesColonne18 => NbDecimalesColonne(17);

		public bool CelluleCacheColonne18 => CelluleCacheColonne(17);

		public string TitreColonne19 => TitreColonne(18);

		public decimal MontantPaieColonne19 => MontantPaieColonne(18);

		public decimal MontantDadsuColonne19 => MontantDadsuColonne(18);

		public int MontantDadsuSaisiColonne19 => MontantDadsuSaisiColonne(18);

		public int NbDecimalesColonne19 => NbDecimalesColonne(18);

		public bool CelluleCacheColonne19 => CelluleCacheColonne(18);

		public string TitreColonne20 => TitreColonne(19);

		public decimal MontantPaieColonne20 => MontantPaieColonne(19);

		public decimal MontantDadsuColonne20 => MontantDadsuColonne(19);

		public int MontantDadsuSaisiColonne20 => MontantDadsuSaisiColonne(19);

		public int NbDecimalesColonne20 => NbDecimalesColonne(19);

		public bool CelluleCacheColonne20 => CelluleCacheColonne(19);

		public string TitreColonne21 => TitreColonne(20);

		public decimal MontantPaieColonne21 => MontantPaieColonne(20);

		public decimal MontantDadsuColonne21 => MontantDadsuColonne(20);

		public int MontantDadsuSaisiColonne21 => MontantDadsuSaisiColonne(20);

		public int NbDecimalesColonne21 => NbDecimalesColonne(20);

		public bool CelluleCacheColonne21 => CelluleCacheColonne(20);

		public string TitreColonne22 => TitreColonne(21);

		public decimal MontantPaieColonne22 => MontantPaieColonne(21);

		public decimal MontantDadsuColonne22 => MontantDadsuColonne(21);

		public int MontantDadsuSaisiColonne22 => MontantDadsuSaisiColonne(21);

		public int NbDecimalesColonne22 => NbDecimalesColonne(21);

		public bool CelluleCacheColonne22 => CelluleCacheColonne(21);

		public string TitreColonne23 => TitreColonne(22);

		public decimal MontantPaieColonne23 => MontantPaieColonne(22);

		public decimal MontantDadsuColonne23 => MontantDadsuColonne(22);

		public int MontantDadsuSaisiColonne23 => MontantDadsuSaisiColonne(22);

		public int NbDecimalesColonne23 => NbDecimalesColonne(22);

		public bool CelluleCacheColonne23 => CelluleCacheColonne(22);

		public string TitreColonne24 => TitreColonne(23);

		public decimal MontantPaieColonne24 => MontantPaieColonne(23);

		public decimal MontantDadsuColonne24 => MontantDadsuColonne(23);

		public int MontantDadsuSaisiColonne24 => MontantDadsuSaisiColonne(23);

		public int NbDecimalesColonne24 => NbDecimalesColonne(23);

		public bool CelluleCacheColonne24 => CelluleCacheColonne(23);

		public string TitreColonne25 => TitreColonne(24);

		public decimal MontantPaieColonne25 => MontantPaieColonne(24);

		public decimal MontantDadsuColonne25 => MontantDadsuColonne(24);

		public int MontantDadsuSaisiColonne25 => MontantDadsuSaisiColonne(24);

		public int NbDecimalesColonne25 => NbDecimalesColonne(24);

		public bool CelluleCacheColonne25 => CelluleCacheColonne(24);

		public string TitreColonne26 => TitreColonne(25);

		public decimal MontantPaieColonne26 => MontantPaieColonne(25);

		public decimal MontantDadsuColonne26 => MontantDadsuColonne(25);

		public int MontantDadsuSaisiColonne26 => MontantDadsuSaisiColonne(25);

		public int NbDecimalesColonne26 => NbDecimalesColonne(25);

		public bool CelluleCacheColonne26 => CelluleCacheColonne(25);

		public string TitreColonne27 => TitreColonne(26);

		public decimal MontantPaieColonne27 => MontantPaieColonne(26);

		public decimal MontantDadsuColonne27 => MontantDadsuColonne(26);

		public int MontantDadsuSaisiColonne27 => MontantDadsuSaisiColonne(26);

		public int NbDecimalesColonne27 => NbDecimalesColonne(26);

		public bool CelluleCacheColonne27 => CelluleCacheColonne(26);

		public string TitreColonne28 => TitreColonne(27);

		public decimal MontantPaieColonne28 => MontantPaieColonne(27);

		public decimal MontantDadsuColonne28 => MontantDadsuColonne(27);

		public int MontantDadsuSaisiColonne28 => MontantDadsuSaisiColonne(27);

		public int NbDecimalesColonne28 => NbDecimalesColonne(27);

		public bool CelluleCacheColonne28 => CelluleCacheColonne(27);

		public string TitreColonne29 => TitreColonne(28);

		public decimal MontantPaieColonne29 => MontantPaieColonne(28);

		public decimal MontantDadsuColonne29 => MontantDadsuColonne(28);

		public int MontantDadsuSaisiColonne29 => MontantDadsuSaisiColonne(28);

		public int NbDecimalesColonne29 => NbDecimalesColonne(28);

		public bool CelluleCacheColonne29 => CelluleCacheColonne(28);

		public string TitreColonne30 => TitreColonne(29);

		public decimal MontantPaieColonne30 => MontantPaieColonne(29);

		public decimal MontantDadsuColonne30 => MontantDadsuColonne(29);

		public int MontantDadsuSaisiColonne30 => MontantDadsuSaisiColonne(29);

		public int NbDecimalesColonne30 => NbDecimalesColonne(29);

		/// <summary>
		/// Last bindable column; index 29.
		/// </summary>
		public bool CelluleCacheColonne30 => CelluleCacheColonne(29);

		#endregion GETTERS

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="activite">Valeurs du salarié</param>
		/// <param name="colonnes">Tableau des colonnes de la ligne</param>
		internal ComparateurDadsuGroupeLigne(ComparateurDadsuPeriodeActivite activite, ComparateurDadsuGroupeLigneColonne[] colonnes)
		{
			// Keeps the caller's period object by reference.
			_activite = activite;
			// Keeps the caller's array by reference, so a later change to its slots would show
			// through these getters.
			_colonnes = colonnes;
		}

		/// <summary>
		/// Retourne le titre de la colonne fournie
		/// </summary>
		/// <param name="idxColonne">Index de la colonne</param>
		/// <returns>Titre de la colonne</returns>
		protected string TitreColonne(int idxColonne)
		{
			// GetLength(0) is the length of this one-dimensional array; only the upper bound is
			// checked because the properties pass indexes 0 to 29.
			if (idxColonne >= _colonnes.GetLength(0))
			{
				// Missing columns yield null here, while the group's own column titles yield an
				// empty string for the same case.
				return null;
			}
			// Already resolved by the group to either the rubrique number or its label depending
			// on the sheet's AvecNumeroRubrique setting.
			return _colonnes[idxColonne].Titre;
		}

		/// <summary>
		/// Retourne le montant de la paie de la colonne fournie
		/// </summary>
		/// <param name="idxColonne">Index de la colonne</param>
		/// <returns>Montant de la paie de la colonne</returns>
		protected decimal MontantPaieColonne(int idxColonne)
		{
			if (idxColonne >= _colonnes.GetLength(0))
			{
				// Example: with 3 rubriques, MontantPaieColonne4 asks for index 3, 3 >= 3, so it
				// returns 0 and the cell prints as zero.
				return decimal.Zero;
			}
			// Raw decimal as summed by the group; rounding to NbDecimales is left to the report.
			return _colonnes[idxColonne].MontantPaie;
		}

		/// <summary>
		/// Retourne le montant de la DADSU de la colonne fournie
		/// </summary>
		/// <param name="idxColonne">Index de la colonne</param>
		/// <returns>Montant de la DADSU de la colonne</returns>
		protected decimal MontantDadsuColonne(int idxColonne)
		{
			if (idxColonne >= _colonnes.GetLength(0))
			{
				// Same default as the payroll amount, so an absent column shows no difference
				// between the two amounts.
				return decimal.Zero;
			}
			// Zero when the rubrique had no DADSU value for this period or employee, since the
			// group substitutes zero for a missing value.
			return _colonnes[idxColonne].MontantDadsu;
		}

		/// <summary>
		/// Indique si le montant de la DADSU de la colonne fournie est saisi
		/// </summary>
		/// <param name="idxColonne">Index de la colonne</param>
		/// <returns>1 si le montant de la DADSU est saisi, sinon 0</returns>
		protected int MontantDadsuSaisiColonne(int idxColonne)
		{
			if (idxColonne >= _colonnes.GetLength(0))
			{
				// 0 means not entered, matching the column constructor's encoding of false.
				return 0;
			}
			// Comes from the DADSU value's montantSaisi flag, or 0 when no DADSU value was found.
			return _colonnes[idxColonne].MontantDadsuSaisi;
		}

		/// <summary>
		/// Retourne le nombre de décimales de la colonne fournie
		/// </summary>
		/// <param name="idxColonne">Index de la colonne</param>
		/// <returns>Nombre de décimales de la colonne</returns>
		protected int NbDecimalesColonne(int idxColonne)
		{
			if (idxColonne >= _colonnes.GetLength(0))
			{
				// Zero decimals for an absent column; present columns fall back to 2 instead.
				return 0;
			}
			// Never null at this point: the column constructor replaces a null rubrique setting
			// with 2.
			return _colonnes[idxColonne].NbDecimales;
		}

		/// <summary>
		/// Indique s'il faut imprimer la celule vide de la colonne
		/// </summary>
		/// <param name="idxColonne">Index de la colonne</param>
		/// <returns>true si la cellule doit être cachée</returns>
		protected bool CelluleCacheColonne(int idxColonne)
		{
			if (idxColonne >= _colonnes.GetLength(0))
			{
				// Absent columns are reported as hidden so unused layout columns print empty.
				return true;
			}
			// Cells of rubriques attached to the employee are hidden on every row, while rubriques
			// attached to the activity period or to DONNEE_CODIFICATION return false and are
			// shown.
			return _colonnes[idxColonne].Rubrique.ParentProche == ComparateurDadsuRubrique.ParentProcheEnum.Salarie;
		}
	}

	/// <summary>
	/// Contenu d'une colonne d'une ligne de comparaison des paie / Dadsu
	/// </summary>
	internal class ComparateurDadsuGroupeLigneColonne
	{
		/// <summary>
		/// Text shown as the column header for this cell, chosen by the group before construction.
		/// </summary>
		public string							Titre				{ get; }            // Titre de la rubrique
		/// <summary>
		/// Bulletin amount for the employee, zero on every period row after the first.
		/// </summary>
		public decimal							MontantPaie			{ get; }            // Montant paie du salarié
		/// <summary>
		/// DADSU amount for this period, or for the employee on the first row only.
		/// </summary>
		public decimal							MontantDadsu		{ get; }            // Montant DADSU du salarié
		/// <summary>
		/// Always holds a concrete count; 2 when the rubrique left it unset.
		/// </summary>
		public int								NbDecimales			{ get; }			// Nombre de décimales à imprimer
		/// <summary>
		/// Stored as 1 or 0 so the report can test it without a boolean conversion.
		/// </summary>
		public int								MontantDadsuSaisi	{ get; }			// Montant de la DADSU spécifique avec paiement direct => Force la saisie manuelle
		/// <summary>
		/// Kept so the row can read the rubrique's ParentProche when deciding whether to hide the
		/// cell.
		/// </summary>
		public ComparateurDadsuRubrique			Rubrique			{ get; }			// Rubrique associée

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="rubrique">Information d'une rubrique méta-DADSU</param>
		/// <param name="titre">Titre de la rubrique</param>
		/// <param name="montantPaie">Montant de la rubrique dans le bulletin</param>
		/// <param name="montantDadsu">Montant de la rubrique dans la DADSU</param>
		/// <param name="montantDadsuSaisi">Montant de la DADSU est saisi pour un paiement espèces ou chèque direct</param>
		/// <param name="nbDecimales">Nombre de décimales à imprimer dans la colonne</param>
		internal ComparateurDadsuGroupeLigneColonne(ComparateurDadsuRubrique rubrique, string titre, decimal montantPaie, decimal montantDadsu, bool montantDadsuSaisi, int? nbDecimales)
		{
			Rubrique = rubrique;
			MontantPaie = montantPaie;
			MontantDadsu = montantDadsu;
			// true becomes 1, false becomes 0; the group passes false whenever no DADSU value
			// exists.
			MontantDadsuSaisi = montantDadsuSaisi ? 1 : 0;
			// A null count, which is what the rubrique constructor sets unless NbDecimales is
			// assigned afterwards, becomes 2; an explicit 0 is kept as 0.
			NbDecimales = nbDecimales ?? 2;
			// Stored as given; when the rubrique was built with imprimerNumero its label is
			// already its number, so both choices of the group give the number.
			Titre = titre;
		}
	}
}
