using System;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du composant logique des instances de la classe métier BulletinRubriqueImport
    /// </summary>
    /// <remarks>Ajouter ici (dans la région Membres publics) les propriétés publiques de la classe métier 
    /// ou les membres publics des autres composants logiques (méthodes de calcul, ...)</remarks>
    public interface IBulletinRubriqueImport : IDonneeImport, IPaieTransactable, UbiScriptable
	{
		#region Membres publics

        /// <summary>
        /// Propriété CodeRubrique de l'interface du composant logique des instances de la classe métier BulletinRubriqueImport
        /// </summary>
        string CodeRubrique { get; }
		
        /// <summary>
        /// Propriété Base de l'interface du composant logique des instances de la classe métier BulletinRubriqueImport
        /// </summary>
        Nullable<decimal> Base { get; set; }
		
        /// <summary>
        /// Propriété TauxSalarial de l'interface du composant logique des instances de la classe métier BulletinRubriqueImport
        /// </summary>
        Nullable<decimal> TauxSalarial { get; set; }
		
        /// <summary>
        /// Propriété ValeurSalariale de l'interface du composant logique des instances de la classe métier BulletinRubriqueImport
        /// </summary>
        Nullable<decimal> ValeurSalariale { get; set; }
		
        /// <summary>
        /// Propriété TauxPatronal de l'interface du composant logique des instances de la classe métier BulletinRubriqueImport
        /// </summary>
        Nullable<decimal> TauxPatronal { get; set; }
		
        /// <summary>
        /// Propriété SensRubrique de l'interface du composant logique des instances de la classe métier BulletinRubriqueImport
        /// </summary>
        Nullable<SensEnum> SensRubrique { get; set; }
		
        /// <summary>
        /// Propriété ValeurPatronale de l'interface du composant logique des instances de la classe métier BulletinRubriqueImport
        /// </summary>
        Nullable<decimal> ValeurPatronale { get; set; }
		
        /// <summary>
        /// Propriété LibelleRubrique de l'interface du composant logique des instances de la classe métier BulletinRubriqueImport
        /// </summary>
        string LibelleRubrique { get; set; }
		
        /// <summary>
        /// Propriété TypeRubrique de l'interface du composant logique des instances de la classe métier BulletinRubriqueImport
        /// </summary>
        Nullable<TypeRubriqueEnum> TypeRubrique { get; set; }
		
        /// <summary>
        /// Propriété IdBulletinImport de l'interface du composant logique des instances de la classe métier BulletinRubriqueImport
        /// </summary>
        Guid IdBulletinImport { get; set; }

        #endregion
    }
}
