using System;
using System.ComponentModel;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du composant logique des instances de la classe métier DonneeImport
    /// </summary>
    /// <remarks>Ajouter ici (dans la région Membres publics) les propriétés publiques de la classe métier 
    /// ou les membres publics des autres composants logiques (méthodes de calcul, ...)</remarks>
    public interface IDonneeImport : IPaieTransactable, UbiScriptable
	{
		#region Membres publics
		
        /// <summary>
        /// Propriété IdImport de l'interface du composant logique des instances de la classe métier DonneeImport
        /// </summary>
        Guid IdImport { get; set; }
		
        /// <summary>
        /// Propriété Importe de l'interface du composant logique des instances de la classe métier DonneeImport
        /// </summary>
        bool Importe { get; set; }
		
        /// <summary>
        /// Propriété Action de l'interface du composant logique des instances de la classe métier DonneeImport
        /// </summary>
        ActionImportEnum Action { get; set; }
		
        /// <summary>
        /// Propriété Ordre de l'interface du composant logique des instances de la classe métier DonneeImport
        /// </summary>
        long Ordre { get; set; }
		
        /// <summary>
        /// Propriété Import de l'interface du composant logique des instances de la classe métier DonneeImport
        /// </summary>
        [Browsable(false)]
        IImport Import
	    {
            // Reference from the staged record back to the import batch that owns it.
            // Browsable(false) keeps it out of property grids, so designers do not show the whole
            // batch under every record. IdImport holds a Guid alongside this reference.
            get;
            set;
	    }

        #endregion
    }
}
