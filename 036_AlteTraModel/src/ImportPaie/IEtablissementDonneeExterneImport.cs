using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du composant logique des instances de la classe métier EtablissementDonneeExterneImport
    /// </summary>
    /// <remarks>Ajouter ici (dans la région Membres publics) les propriétés publiques de la classe métier 
    /// ou les membres publics des autres composants logiques (méthodes de calcul, ...)</remarks>
    public interface IEtablissementDonneeExterneImport : IDonneeImport, IPaieTransactable, UbiScriptable
	{
		#region Membres publics
		
        /// <summary>
        /// Propriété Nom de l'interface du composant logique des instances de la classe métier EtablissementDonneeExterneImport
        /// </summary>
        string Nom { get; set; }

        /// <summary>
        /// Propriété CodeEtablissement de l'interface du composant logique des instances de la classe métier EtablissementDonneeExterneImport
        /// </summary>
        string CodeEtablissement { get; set; }

        /// <summary>
        /// Propriété Valeur de l'interface du composant logique des instances de la classe métier EtablissementDonneeExterneImport
        /// </summary>
        string Valeur { get; set; }
		
        #endregion
    }
}
