using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du composant logique des instances de la classe métier BulletinImport
    /// </summary>
    /// <remarks>Ajouter ici (dans la région Membres publics) les propriétés publiques de la classe métier 
    /// ou les membres publics des autres composants logiques (méthodes de calcul, ...)</remarks>
    public interface IBulletinImport : IDonneeImport, IPaieTransactable, UbiScriptable
	{
		#region Membres publics

        /// <summary>
        /// Propriété CodeSalarie de l'interface du composant logique des instances de la classe métier BulletinImport
        /// </summary>
        string CodeSalarie { get; set; }
		
        /// <summary>
        /// Propriété DateDebut de l'interface du composant logique des instances de la classe métier BulletinImport
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateDebut { get; set; }
		
        /// <summary>
        /// Propriété DateFin de l'interface du composant logique des instances de la classe métier BulletinImport
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DateFin { get; set; }
		
        /// <summary>
        /// Propriété Numero de l'interface du composant logique des instances de la classe métier BulletinImport
        /// </summary>
        int? Numero { get; set; }
		
        /// <summary>
        /// Propriété DatePaiement de l'interface du composant logique des instances de la classe métier BulletinImport
        /// </summary>
        Valdera.Kernel.DateTime.UbiDate DatePaiement { get; set; }

        #endregion
    }
}
