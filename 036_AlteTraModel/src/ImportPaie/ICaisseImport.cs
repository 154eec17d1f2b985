using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du composant logique des instances de la classe métier CaisseImport
    /// </summary>
    /// <remarks>Ajouter ici (dans la région Membres publics) les propriétés publiques de la classe métier 
    /// ou les membres publics des autres composants logiques (méthodes de calcul, ...)</remarks>
    public interface ICaisseImport : IDonneeImport, IPaieTransactable, UbiScriptable
	{
		#region Membres publics

		/// <summary>
        /// Propriété IDCaisse de l'interface du composant logique des instances de la classe métier CaisseImport
        /// </summary>
        string IDCaisse { get; set; }
		
        /// <summary>
        /// Propriété TypeOrganisme de l'interface du composant logique des instances de la classe métier CaisseImport
        /// </summary>
        TypeOrganismeEnum TypeOrganisme { get; set; }
		
        /// <summary>
        /// Propriété RaisonSociale de l'interface du composant logique des instances de la classe métier CaisseImport
        /// </summary>
        string RaisonSociale { get; set; }
		
        /// <summary>
        /// Propriété SIREN de l'interface du composant logique des instances de la classe métier CaisseImport
        /// </summary>
         string SIREN { get; set; }
		
        /// <summary>
        /// Propriété NIC de l'interface du composant logique des instances de la classe métier CaisseImport
        /// </summary>
        string NIC { get; set; }

        #endregion
    }
}
