using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface du composant logique des instances de la classe métier EtablissementImport
    /// </summary>
    /// <remarks>Ajouter ici (dans la région Membres publics) les propriétés publiques de la classe métier 
    /// ou les membres publics des autres composants logiques (méthodes de calcul, ...)</remarks>
    public interface IEtablissementImport : IDonneeImport, IPaieTransactable, UbiScriptable
	{
		#region Membres publics

        /// <summary>
        /// CodeEtablissement
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// RaisonSociale
        /// </summary>
        string RaisonSociale { get; set; }

        /// <summary>
        /// SIREN
        /// </summary>
        string SIREN { get; set; }

        /// <summary>
        /// NIC
        /// </summary>
        string NIC { get; set; }

        /// <summary>
        /// CodeAPE
        /// </summary>
        string CodeAPE { get; set; }

        /// <summary>
        /// EstEtablissementPrincipal
        /// </summary>
        bool? EstEtablissementPrincipal { get; set; }
		
        #endregion
    }
}
