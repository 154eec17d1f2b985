using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du composant logique des instances de la classe métier DADSUImport
    /// </summary>
    /// <remarks>Ajouter ici (dans la région Membres publics) les propriétés publiques de la classe métier 
    /// ou les membres publics des autres composants logiques (méthodes de calcul, ...)</remarks>
    public interface IDADSUImport : IDonneeImport, IPaieTransactable, UbiScriptable
	{
		#region Membres publics

        /// <summary>
        /// Propriété DateDebut de l'interface du composant logique des instances de la classe métier DADSUImport
        /// </summary>
        UbiDate DateDebut { get; set; }
		
        /// <summary>
        /// Propriété DateFin de l'interface du composant logique des instances de la classe métier DADSUImport
        /// </summary>
        UbiDate DateFin { get; set; }
		
        /// <summary>
        /// Propriété TypeDeclaration de l'interface du composant logique des instances de la classe métier DADSUImport
        /// </summary>
        TypeDeclarationDADSU TypeDeclaration { get; set; }
		
        /// <summary>
        /// Propriété Periodicite de l'interface du composant logique des instances de la classe métier DADSUImport
        /// </summary>
        PeriodiciteDADSU Periodicite { get; set; }

        #endregion
    }
}
