using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du composant logique des instances de la classe métier HistoriqueImport
    /// </summary>
    /// <remarks>Ajouter ici (dans la région Membres publics) les propriétés publiques de la classe métier 
    /// ou les membres publics des autres composants logiques (méthodes de calcul, ...)</remarks>
    public interface IHistoriqueImport : IDonneeImport, IPaieTransactable, UbiScriptable
	{
		#region Membres publics

        /// <summary>
        /// Propriété Nom de l'interface du composant logique des instances de la classe métier HistoriqueImport
        /// </summary>
        string Nom { get; set; }

        /// <summary>
        /// Propriété DateChangement de l'interface du composant logique des instances de la classe métier HistoriqueImport
        /// </summary>
        UbiDate DateChangement { get; set; }

        /// <summary>
        /// Propriété AncienneValeur de l'interface du composant logique des instances de la classe métier HistoriqueImport
        /// </summary>
        string AncienneValeur { get; set; }

        /// <summary>
        /// Propriété MotifDADSU de l'interface du composant logique des instances de la classe métier HistoriqueImport
        /// </summary>
        string MotifDADSU { get; set; }

        #endregion
    }
}
