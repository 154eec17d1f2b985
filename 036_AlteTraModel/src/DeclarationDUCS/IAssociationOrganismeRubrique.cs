namespace AlteTra.Model.DeclarationDUCS
{
	using System;
	using System.ComponentModel;

	using AlteTra.Model.Dossier;
	using AlteTra.Model.Main;
	using AlteTra.Model.PlanPaie;

	/// <summary>
	/// Interface d'accès à l'IAssociationOrganismeRubrique.
	/// </summary>
	public interface IAssociationOrganismeRubrique : IPaieTransactable
	{
		/// <summary>
		/// Id de l'organisme nécessaire aux outils.
		/// </summary>
		Guid IdOrganisme { get; set; }

		/// <summary>
		/// Id de la rubrique nécessaire aux outils.
		/// </summary>
		Guid IdRubrique { get; set; }

		/// <summary>
		/// Code DUCS rattaché à l'organisme et la rubrique.
		/// </summary>
		Nullable<Guid> IdCodeDUCS { get; set; }

		/// <summary>
		/// [Non Persisté] Code de l'organisme.
		/// </summary>
		string CodeOrganisme { get; }

		/// <summary>
		/// [Non Persisté] Code de la rubrique.
		/// </summary>
		string CodeRubrique { get; }

		/// <summary>
		/// Permettre un surcharge du code population pour la rubrique et l'organisme dans la norme DUCS.
		/// </summary>
		string CodePopulationNormeDUCS { get; set; }

		/// <summary>
		/// Permettre un surcharge du code population pour la rubrique et l'organisme dans la table d'institutions DUCS.
		/// </summary>
		string CodePopulationInstitutionDUCS { get; set; }

		/// <summary>
		/// Code Assiette DUCS permettant de re router les donnee sur l'institution.
		/// </summary>
		string CodeAssietteDUCS { get; set; }

		/// <summary>
		/// Code condition spéciale si besoin.
		/// </summary>
		string CodeConditionSpecialeCotisationDUCS { get; set; }

		/// <summary>
		/// Pour les analyses horaires.
		/// </summary>
		string QualifiantAssietteDUCS { get; set; }

		/// <summary>
		/// Surcharge le code DUCS à envoyer pour la rubrique.
		/// Lorsqu'il y a deux cotisations avec le même code dans le même bulletin, lors de l'édition, la première ne prend pas en compte le CPN.
		/// Cocher cette case pour que le code DUCS saisi concernant cette rubrique prenne en compte le CPN.
		/// </summary>
		bool CPNPrioritaire { get; set; }

		/// <summary>
		/// Organisme associé.
		/// </summary>
		[Browsable(false)]
		IOrganisme Organisme { get; }

		/// <summary>
		/// Rubrique associée.
		/// </summary>
		[Browsable(false)]
		IRubrique Rubrique { get; }

		/// <summary>
		/// Code Ducs.
		/// </summary>
		[Browsable(false)]
		ICodeDUCS CodeDUCS { get; set; }
	}
}
