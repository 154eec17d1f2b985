using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Emploi applicable au type de salarié.
    /// @stereotype { entity, guidrule, standard, query, propertiesdescription }
    /// @has_dependency_graph
    /// @key { PK_Emploi, CONST, InstanceId }
    /// @key { SK_Emploi, CONST, Code }
    /// @property { Identifiant_fiche, Hidden, guid, id_fiche, not null }
    /// @property { Code, string(50), not null }
    /// @property { Libelle, string(50), not null }
    /// </summary>
    public interface IEmploi : IPaieTransactable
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
