namespace AlteTra.Model.Comptabilite
{
	using AlteTra.Model.Main;
	using AlteTra.Model.PlanPaie;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using Valdera.Kernel.Meta;

	/// <summary>
	/// Interface métier de AlteTra.Model.Comptabilite.AssociationEcritureRub
	/// </summary>
	public interface IAssociationEcritureRub : IPaieTransactable
	{
		/// <summary>
		/// Numéro d'écriture.
		/// </summary>		
		long NumeroEcriture { get; }

		/// <summary>
		/// Code de la rubrique.
		/// </summary>		
		string CodeRubrique { get; }

		/// <summary>
		/// Identifiant pour ajout cumul.
		/// </summary>		
		AjoutEnum Ajout { get; set; }

		/// <summary>
		/// Montant à utiliser.
		/// </summary>		
		MontantRubriqueEnum MontantRubrique { get; set; }

		/// <summary>
		/// Identifiant de l'écriture.
		/// </summary>		
		System.Guid IdEcriture { get; set; }

		/// <summary>
		/// Identifiant de la rubrique.
		/// </summary>		
		System.Guid IdRubrique { get; set; }

		/// <summary>
		/// Propriété de navigation: IEcriture
		/// </summary>		
		[Browsable(false)]
		IEcriture Ecriture { get; set; }

		/// <summary>
		/// Propriété de navigation: IRubrique
		/// </summary>		
		[Browsable(false)]
		IRubrique Rubrique { get; set; }
	}
}
