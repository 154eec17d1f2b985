using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSIJ;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du composant logique des instances de la classe métier DSIJImport
    /// </summary>
    /// <remarks>Ajouter ici (dans la région Membres publics) les propriétés publiques de la classe métier 
    /// ou les membres publics des autres composants logiques (méthodes de calcul, ...)</remarks>
    public interface IDSIJImport : IDonneeImport, IPaieTransactable, UbiScriptable
	{
		#region Membres publics

        /// <summary>
        /// Propriété CodeSalarie de l'interface du composant logique des instances de la classe métier DSIJImport
        /// </summary>
        string CodeSalarie { get; set; }
		
        /// <summary>
        /// Propriété DateDebut de l'interface du composant logique des instances de la classe métier DSIJImport
        /// </summary>
        UbiDate DateDebut { get; set; }
		
        /// <summary>
        /// Propriété DateFin de l'interface du composant logique des instances de la classe métier DSIJImport
        /// </summary>
        UbiDate DateFin { get; set; }
		
        /// <summary>
        /// Propriété TypeArret de l'interface du composant logique des instances de la classe métier DSIJImport
        /// </summary>
        TypeArretDSIJ TypeArret { get; set; }
		
        /// <summary>
        /// Propriété TypeAction de l'interface du composant logique des instances de la classe métier DSIJImport
        /// </summary>
        TypeActionDSIJ TypeAction { get; set; }
		
        /// <summary>
        /// Propriété DateArretInitial de l'interface du composant logique des instances de la classe métier DSIJImport
        /// </summary>
        UbiDate DateArretInitial { get; set; }
		
        /// <summary>
        /// Propriété RepriseTempsPartiel de l'interface du composant logique des instances de la classe métier DSIJImport
        /// </summary>
        bool RepriseTempsPartiel { get; set; }
		
        #endregion
    }
}
