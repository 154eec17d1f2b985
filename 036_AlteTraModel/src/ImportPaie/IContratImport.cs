using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du composant logique des instances de la classe métier ContratImport
    /// </summary>
    /// <remarks>Ajouter ici (dans la région Membres publics) les propriétés publiques de la classe métier 
    /// ou les membres publics des autres composants logiques (méthodes de calcul, ...)</remarks>
    public interface IContratImport : IDonneeImport, IPaieTransactable, UbiScriptable
	{
		#region Membres publics

        /// <summary>
        /// Propriété IDContrat de l'interface du composant logique des instances de la classe métier ContratImport
        /// </summary>
        string IDContrat { get; set; }
		
        /// <summary>
        /// Propriété IDCaisse de l'interface du composant logique des instances de la classe métier ContratImport
        /// </summary>
        string IDCaisse { get; set; }
		
        /// <summary>
        /// Propriété NumeroAffiliation de l'interface du composant logique des instances de la classe métier ContratImport
        /// </summary>
        string NumeroAffiliation { get; set; }

        #endregion
    }
}
