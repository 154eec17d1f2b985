using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du composant logique des instances de la classe métier BulletinDonneeExterneImport
    /// </summary>
    /// <remarks>Ajouter ici (dans la région Membres publics) les propriétés publiques de la classe métier 
    /// ou les membres publics des autres composants logiques (méthodes de calcul, ...)</remarks>
    public interface IBulletinDonneeExterneImport : IDonneeImport, IPaieTransactable, UbiScriptable
	{
		#region Membres publics

        /// <summary>
        /// Propriété CodeCumul de l'interface du composant logique des instances de la classe métier BulletinDonneeExterneImport
        /// </summary>
        string CodeCumul { get; set; }
		
        /// <summary>
        /// Propriété Valeur de l'interface du composant logique des instances de la classe métier BulletinDonneeExterneImport
        /// </summary>
        decimal Valeur { get; set; }
		
        /// <summary>
        /// Propriété IdBulletinImport de l'interface du composant logique des instances de la classe métier BulletinDonneeExterneImport
        /// </summary>
        Guid IdBulletinImport { get; set; }
		
        /// <summary>
        /// Propriété TypeCumul de l'interface du composant logique des instances de la classe métier BulletinDonneeExterneImport
        /// </summary>
        TypeCumulImportEnum TypeCumul { get; set; }
		
        /// <summary>
        /// Propriété Nature de l'interface du composant logique des instances de la classe métier BulletinDonneeExterneImport
        /// </summary>
        string Nature { get; set; }

        /// <summary>
        /// Code of the contribution body this external total belongs to. It is a string code, the
        /// same type as ICaisseImport.IDCaisse and IContratImport.IDCaisse, whereas the payslip
        /// link below is a Guid in IdBulletinImport.
        /// </summary>
        string IDCaisse { get; set; }

        /// <summary>
        /// Code of the contract this total belongs to. It is a string, the same type as
        /// IContratImport.IDContrat. Together with IDCaisse it ties the external total to a
        /// contract and a body rather than only to the payslip.
        /// </summary>
        string IDContrat { get; set; }

        #endregion
    }
}
