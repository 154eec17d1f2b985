namespace AlteTra.Model.Comptabilite
{
	using AlteTra.Model.Main;
	using AlteTra.Model.PlanPaie;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using Valdera.Kernel.Meta;

	/// <summary>
	/// Interface métier de AlteTra.Model.Comptabilite.AssociationEcritureCumul
	/// </summary>
	public interface IAssociationEcritureCumul : IPaieTransactable
	{
		/// <summary>
		/// Numéro d'écriture.
		/// </summary>		
		long NumeroEcriture { get; }

		/// <summary>
		/// Code du cumul.
		/// </summary>		
		string CodeCumul { get; }

		/// <summary>
		/// Identifiant pour ajout cumul.
		/// </summary>		
		AjoutEnum Ajout { get; set; }

		/// <summary>
		/// Identifiant de l'écriture.
		/// </summary>		
		System.Guid IdEcriture { get; set; }

		/// <summary>
		/// Identifiant du cumul.
		/// </summary>		
		System.Guid IdCumul { get; set; }

		/// <summary>
		/// Propriété de navigation: IEcriture
		/// </summary>		
		[Browsable(false)]
		IEcriture Ecriture { get; set; }

		/// <summary>
		/// Propriété de navigation: ICumul
		/// </summary>		
		[Browsable(false)]
		ICumul Cumul { get; set; }
	}
}
