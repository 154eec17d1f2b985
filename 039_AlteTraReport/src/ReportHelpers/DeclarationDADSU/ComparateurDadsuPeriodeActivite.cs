using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.Model;


namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
	/// <summary>
	/// Description des données du salarié alimentées par la synthèse de la génération de la DADSU
	/// </summary>
	public class ComparateurDadsuPeriodeActivite
	{
		private readonly ComparateurDadsuSalarieValeurs _salarieValeurs;                                // Valeurs du salarié
		private readonly Dictionary<string, ComparateurDadsuRubriqueValeurDadsu> _rubriqueValeurDadsu;	// Valeurs DADSU des rubriques demandées

		#region GETTERS

		public string	SalarieCode => _salarieValeurs.SalarieCode;										// Matricule du salarié
		public string	SalarieNom => _salarieValeurs.SalarieNom;										// Nom du salarié
		public string	SalariePrenom => _salarieValeurs.SalariePrenom;									// Prénom du salarié
		public string	SalarieNomPrenom => _salarieValeurs.SalarieNomPrenom;							// Nom prénom du salarié
		public string	LibellePeriodeActivite { get; }													// Libellé de la période d'activité

		#endregion GETTERS

		/// <summary>
		/// COnstructeur
		/// </summary>
		/// <param name="salarieValeurs">Informations sur le salarié</param>
		/// <param name="fActivite">Informations d'une période d'activité méta-DADSU</param>
		/// <param name="rubriquesDemandees">Rubriques demandées</param>
		internal ComparateurDadsuPeriodeActivite(ComparateurDadsuSalarieValeurs salarieValeurs, FSalariePeriodeActivite fActivite, List<ComparateurDadsuRubrique> rubriquesDemandees)
		{
			_salarieValeurs = salarieValeurs;
			// The label is the start date and end date joined by " - ", each formatted by
			// DADSUDateHelper.AfficheDate.
			LibellePeriodeActivite = DADSUDateHelper.AfficheDate(fActivite.DateDebut) + " - " + DADSUDateHelper.AfficheDate(fActivite.DateFin);
			_rubriqueValeurDadsu = new Dictionary<string, ComparateurDadsuRubriqueValeurDadsu>();

			// Cherche les rubriques associées à la période d'activité
			foreach (ComparateurDadsuRubrique rubrique in rubriquesDemandees)
			{
				if (rubrique.ParentProche == ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite)
				{
					// Items are keyed by number. If two requested items share a number, the first
					// one wins and the later one reuses its value.
					if (_rubriqueValeurDadsu.ContainsKey(rubrique.Numero))
					{
						continue;
					}
					ComparateurDadsuRubriqueValeurDadsu rvaleur = new ComparateurDadsuRubriqueValeurDadsu(rubrique, fActivite);
					_rubriqueValeurDadsu.Add(rubrique.Numero, rvaleur);
				}
			}
		}

		/// <summary>
		/// Libére les données en mémoire associées aux rubriques et aux périodes d'activités
		/// </summary>
		/// <param name="rubriques">Données de rubriques à libérer</param>
		internal void LibereDonneesRubriques(List<ComparateurDadsuRubrique> rubriques)
		{
			foreach (ComparateurDadsuRubrique rubrique in rubriques)
			{
				if (rubrique.ParentProche == ComparateurDadsuRubrique.ParentProcheEnum.PeriodeActivite)
				{
					_rubriqueValeurDadsu.Remove(rubrique.Numero);
				}
			}
		}

		/// <summary>
		/// Retourne la Valeur DADSu associée à la rubrique
		/// </summary>
		/// <param name="rubrique">Rubrique associée</param>
		/// <returns>Valeur de la rubrique ou null si pas trouvée</returns>
		internal ComparateurDadsuRubriqueValeurDadsu GetRubriqueValeurDadsu(ComparateurDadsuRubrique rubrique)
		{
			// An unknown number gives null and no exception. Callers treat null as a DADSU amount
			// of zero that was not entered.
			_rubriqueValeurDadsu.TryGetValue(rubrique.Numero, out ComparateurDadsuRubriqueValeurDadsu valDadsu);
			return valDadsu;
		}
	}
}
