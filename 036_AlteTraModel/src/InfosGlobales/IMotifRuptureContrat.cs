using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Motif de rupture du contrat de travail.
    /// @stereotype { entity, guidrule, standard, query, propertiesdescription }
    /// @key { PK_MotifRuptureContrat, CONST, InstanceId }
    /// @key { SK_MotifRuptureContrat, CONST, Code }
    /// @property { Identifiant_fiche, Hidden, guid, id_fiche, not null }
    /// @property { Code, string(2), not null }
    /// @property { Libelle, string(100), not null }
    /// </summary>
    public interface IMotifRuptureContrat : IPaieTransactable
    {

        #region Properties
        /// <summary>
        /// Code.
        /// @summary { NotNull }
        /// </summary>
        string Code { get; set; }
        /// <summary>
        /// Libellé.
        /// @summary { NotNull }
        /// </summary>
        string Libelle { get; set; }
        #endregion Properties
    }
}
