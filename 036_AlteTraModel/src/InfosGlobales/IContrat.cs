using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Contrat applicable au type de salarié.
    /// @since 5.10 Ajout d'un message de désactivation.
    /// @stereotype { entity, guidrule, standard, query, propertiesdescription }
    /// @key { PK_Contrat, CONST, InstanceId }
    /// @key { SK_Contrat, CONST, Code }
    /// @property { Identifiant_fiche, Hidden, guid, id_fiche, not null }
    /// @property { Code, string(50), not null }
    /// @property { Libelle, string(50), not null }
    /// </summary>
    public interface IContrat : IPaieTransactable
    {
        #region Properties
        /// <summary>
        /// Code.
        /// @summary { NotNull }
        /// </summary>
        string Code { get; set; }
        /// <summary>
        /// Libellé.
        /// @summary { NotNull}
        /// </summary>
        string Libelle { get; set; }
        #endregion Properties
    }
}
