namespace AlteTra.Model.Bulletins
{
	using AlteTra.Model.Main;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using AlteTra.Model.PlanPaie;

	/// <summary>
	/// Interface métier de AlteTra.Model.Bulletins.Regularisation
	/// </summary>
	public interface IRegularisation : IPaieTransactable
	{
		/// <summary>
		/// Date de début de période de régularisation.
		/// </summary>		
		UbiDate DebutPeriodeRegularisation { get; set; }

		/// <summary>
		/// Date de fin de période de régularisation.
		/// </summary>		
		UbiDate FinPeriodeRegularisation { get; set; }

		/// <summary>
		/// Mois de la paie pour le traitement des régularisations.
		/// </summary>		
		MoisEnum MoisPaie { get; set; }

		/// <summary>
		/// Année de la paie pour le traitement des régularisations.
		/// </summary>		
		short AnneePaie { get; set; }

		/// <summary>
		/// Rubrique concernée par la régularisation.
		/// </summary>		
		System.Guid IdRubrique { get; set; }

		/// <summary>
		/// Flag permettant d'identifier une régularisation de PAS.
		/// </summary>		
		bool EstRegularisationPas { get; set; }

		/// <summary>
		/// Propriété de navigation: IRubrique
		/// </summary>		
		[Browsable(false)]
		IRubrique Rubrique { get; set; }

		/// <summary>
		/// Collection des associations vers BulletinRegularisation
		/// </summary>		
		[Browsable(false)]
		UbiList<IBulletinRegularisation> BulletinRegularisations { get; }

		/// <summary>
		/// Retourne l'association BulletinRegularisation ayant l'Id spécifié
		/// </summary>
		IBulletinRegularisation GetFromBulletinRegularisations(System.Guid idRegularisation);
	}
}
