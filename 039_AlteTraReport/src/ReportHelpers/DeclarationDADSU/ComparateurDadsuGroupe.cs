using System.Collections.Generic;
using System.Linq;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
	/// <summary>
	/// Builds every printable row of one group as soon as it is constructed. Each employee gets one
	/// row per activity period, and each row has one column per requested item, in the order of
	/// _rubriques.
	/// </summary>
	internal class ComparateurDadsuGroupe
	{
		private readonly string _titre;                                                         // Titre du groupe
		private readonly List<ComparateurDadsuSalarieValeurs> _salariesValeurs;                 // Valeurs paie / Valeurs DADSU des salariés
		private List<ComparateurDadsuRubrique> _rubriques;                                      // Rubriques imprimées
		private readonly Model.DeclarationDADSU.Edition.ComparateurDadsuParametres _parametres; // Paramétrage de la feuille

		public string			Titre				=> _titre ?? "";		// Titre du groupe
		public string			TitreColonne1		=> GetTitreColonne(0);	// Libellé de la colonne 1
		public string			TitreColonne2		=> GetTitreColonne(1);	// Libellé de la colonne 2
		public string			TitreColonne3		=> GetTitreColonne(2);	// Libellé de la colonne 3
		public string			TitreColonne4		=> GetTitreColonne(3);	// Libellé de la colonne 4
		/// <summary>
		/// This is also true after LibereDonnees, because that method sets the row list to null.
		/// </summary>
		public bool				IsListEmptyFromAmounts => ComparateurDadsuGroupeLignes == null || ComparateurDadsuGroupeLignes.Count == 0;

		public List<ComparateurDadsuGroupeLigne> ComparateurDadsuGroupeLignes { get; private set; } // Contenu des lignes

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="titre">Titre du groupe</param>
		/// <param name="salariesValeurs">Valeurs paie / DADSU des salariés</param>
		/// <param name="rubriques">Rubriques à imprimer</param>
		/// <param name="parametres">Paramétrage de la feuille</param>
		public ComparateurDadsuGroupe(string titre, List<ComparateurDadsuSalarieValeurs> salariesValeurs, List<ComparateurDadsuRubrique> rubriques, Model.DeclarationDADSU.Edition.ComparateurDadsuParametres parametres)
		{
			// All four fields must be assigned before InitComparateurDadsuGroupeLignes runs, since
			// that method reads them.
			_titre = titre;
			_salariesValeurs = salariesValeurs;
			_rubriques = rubriques;
			_parametres = parametres;
			InitComparateurDadsuGroupeLignes();
		}

		/// <summary>
		/// Libère les données conservées en mémoire
		/// </summary>
		public void LibereDonnees()
		{
			// Call this only once. It nulls _rubriques, so calling it again, or reading a
			// TitreColonne property afterwards, dereferences null.
			foreach (ComparateurDadsuSalarieValeurs valeurs in _salariesValeurs)
			{
				valeurs.LibereDonneesRubriques(_rubriques);
			}
			ComparateurDadsuGroupeLignes.Clear();
			ComparateurDadsuGroupeLignes = null;
			_rubriques.Clear();
			_rubriques = null;
		}

		/// <summary>
		/// Initialise la liste des lignes à imprimer
		/// </summary>
		private void InitComparateurDadsuGroupeLignes()
		{
			// The list starts empty. An employee with no activity period adds no row, and all of
			// that employee's totals stay at zero.
			ComparateurDadsuGroupeLignes = new List<ComparateurDadsuGroupeLigne>();
			foreach (ComparateurDadsuSalarieValeurs salarieValeurs in _salariesValeurs)
			{
				// Rows are collected per employee first. They are then added all together or not
				// at all, so an employee is never partly printed.
				List<ComparateurDadsuGroupeLigne> lignes = new List<ComparateurDadsuGroupeLigne>();
				// These arrays hold per-item totals over all periods of the current employee. They
				// are indexed like _rubriques and reset for each employee.
				decimal[] totalPaies = new decimal[_rubriques.Count];
				decimal[] totalDadsus = new decimal[_rubriques.Count];

				// Parcourt les périodes d'activité du salarié
				for (int idxPeriode = 0; idxPeriode < salarieValeurs.PeriodesActivites.Count; idxPeriode++)
				{
					ComparateurDadsuPeriodeActivite periode = salarieValeurs.PeriodesActivites[idxPeriode];
					ComparateurDadsuGroupeLigneColonne[] colonnes = new ComparateurDadsuGroupeLigneColonne[_rubriques.Count];

					// Parcourt les rubriques
					for (int idxRubrique = 0; idxRubrique < _rubriques.Count; idxRubrique++)
					{
						ComparateurDadsuRubrique rubrique = _rubriques[idxRubrique];
						// This stays null for an employee-level item on periods after the first,
						// so those rows show a DADSU amount of zero.
						ComparateurDadsuRubriqueValeurDadsu rubriqueValeurDadsu = null;
						// Rubrique liée à la période d'activité
						if (rubrique.ParentProche == ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite)
						{
							rubriqueValeurDadsu = periode.GetRubriqueValeurDadsu(rubrique);
						}
						// Rubrique liée au salarié et il s'agit de la première période => Le montant de la DADSU est commun à toutes les périodes
						else if (rubrique.ParentProche == ComparateurDadsuRubrique.ParentProcheEnum.Salarie && idxPeriode == 0)
						{
							rubriqueValeurDadsu = salarieValeurs.GetRubriqueValeurDadsu(rubrique);
						}

						decimal montantPaie = decimal.Zero;
						// Le montant de la paie n'est récupéré qu'une seule fois pour le salarié
						if (idxPeriode == 0)
						{
							montantPaie = salarieValeurs.GetValeurPaie(rubrique);
						}
						decimal montantDadsu = rubriqueValeurDadsu != null ? rubriqueValeurDadsu.montant : decimal.Zero;
						bool montantDadsuSaisi = rubriqueValeurDadsu != null ? rubriqueValeurDadsu.montantSaisi : false;
						// When AvecNumeroRubrique is set, the column title is the item number;
						// otherwise it is the item label.
						colonnes[idxRubrique] = new ComparateurDadsuGroupeLigneColonne(rubrique, _parametres.AvecNumeroRubrique ? (rubrique.Numero): (rubrique.Libelle), montantPaie, montantDadsu, montantDadsuSaisi, rubrique.NbDecimales);
						totalPaies[idxRubrique] += montantPaie;
						totalDadsus[idxRubrique] += montantDadsu;
					}
					ComparateurDadsuGroupeLigne ligne = new ComparateurDadsuGroupeLigne(periode, colonnes);
					lignes.Add(ligne);
				}

				// When the filter is off, every employee is printed without checking any totals.
				bool imprimerLigne = !_parametres.ImprimeSeulementEcarts;
				// Impression seulement des écarts => Vérifie si les montants sont identiques avec une certaine tolérance
				if (_parametres.ImprimeSeulementEcarts)
				{
					for (int idxRubrique = 0; idxRubrique < _rubriques.Count; idxRubrique++)
					{
						// The test is strict, so a gap exactly equal to the tolerance is not
						// printed. With EcartValeur 0.50, totals of 1000.00 and 999.50 are hidden,
						// while 1000.00 and 999.49 are printed. One differing item is enough to
						// print every row of the employee.
						if (System.Math.Abs(totalPaies[idxRubrique] - totalDadsus[idxRubrique]) > _parametres.EcartValeur)
						{
							imprimerLigne = true;
							break;
						}
					}
				}

				if (imprimerLigne)
				{
					ComparateurDadsuGroupeLignes.AddRange(lignes);
				}
			}
		}

		/// <summary>
		/// Retoune le libellé de la rubrique fournie
		/// </summary>
		/// <param name="idxColonne">Index de la colonne</param>
		/// <returns>Libellé de la rubrique</returns>
		private string GetTitreColonne(int idxColonne)
		{
			// Columns past the number of items get an empty header. The header comes from Libelle,
			// not from the title chosen for the row cells.
			if (idxColonne >= _rubriques.Count)
			{
				return "";
			}
			string libelle = _rubriques[idxColonne].Libelle;
			return libelle ?? "";
		}
	}
}
