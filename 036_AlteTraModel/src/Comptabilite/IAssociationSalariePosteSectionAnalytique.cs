namespace AlteTra.Model.Comptabilite
{
	using AlteTra.Model.Main;
	using AlteTra.Model.Salaries;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.DateTime;

	/// <summary>
	/// Interface métier de AlteTra.Model.Comptabilite.AssociationSalariePosteSectionAnalytique
	/// </summary>
	public interface IAssociationSalariePosteSectionAnalytique : IPaieTransactable
	{
		/// <summary>
		/// Identifiant de la section analytique.
		/// </summary>		
		System.Guid IdSectionAnalytique { get; set; }

		/// <summary>
		/// Identifiant du poste du salarié.
		/// </summary>		
		System.Guid IdSalariePoste { get; set; }

		/// <summary>
		/// Clé de répartition de l'affectation analytique.
		/// </summary>		
		decimal Cle { get; set; }

		/// <summary>
		/// Propriété de navigation: ISectionAnalytique
		/// </summary>		
		[Browsable(false)]
		ISectionAnalytique SectionAnalytique { get; set; }

		/// <summary>
		/// Propriété de navigation: ISalariePoste
		/// </summary>		
		[Browsable(false)]
		ISalariePoste SalariePoste { get; set; }
	}
}
