using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du composant logique des instances de la classe métier BulletinVariableImport
    /// </summary>
    /// <remarks>Ajouter ici (dans la région Membres publics) les propriétés publiques de la classe métier 
    /// ou les membres publics des autres composants logiques (méthodes de calcul, ...)</remarks>
    public interface IBulletinVariableImport : IDonneeImport, IPaieTransactable, UbiScriptable
	{
		#region Membres publics

        /// <summary>
        /// Propriété AliasVariable de l'interface du composant logique des instances de la classe métier BulletinVariableImport
        /// </summary>
        string AliasVariable { get; set; }
		
        /// <summary>
        /// Propriété LibelleVariable de l'interface du composant logique des instances de la classe métier BulletinVariableImport
        /// </summary>
        string LibelleVariable { get; set; }
		
        /// <summary>
        /// Propriété IdBulletinImport de l'interface du composant logique des instances de la classe métier BulletinVariableImport
        /// </summary>
        Guid IdBulletinImport { get; set; }
		
        /// <summary>
        /// Propriété Valeur de l'interface du composant logique des instances de la classe métier BulletinVariableImport
        /// </summary>
        decimal Valeur { get; set; }

        #endregion
    }
}
