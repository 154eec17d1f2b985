using System;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Liste des champs existant sur la classe RubriqueReelleDto, permet à un service de renseigner la liste des champs à récupérer
	/// Un DTO est une classe créée à des fins de transmission de données, typiquement pour améliorer les performances des services distants
	/// </summary>
	[Flags]
	public enum RubriqueReelleDtoElementEnum
	{
        /// <summary>
        /// Each member is a distinct power of two so fields combine with bitwise OR; a new field
        /// needs the next free bit and adding to Tout.
        /// </summary>
        Base = 1,

		TauxSalarial = 2,

		MontantSalarial = 4,

		TauxPatronal = 8,

		MontantPatronal = 16,

		DateRegularisation = 32,

		Libelle = 64,

		FrontActivee = 128,

		FrontFavori = 256,

		Tout = Base | TauxSalarial | MontantSalarial | TauxPatronal | MontantPatronal | DateRegularisation | Libelle | FrontActivee | FrontFavori ,
	}
}
