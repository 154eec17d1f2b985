using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Contrat applicable au particulier employeur.
    /// @stereotype { entity, guidrule, standard, query, propertiesdescription }
    /// @key { PK_ContratParticulier, CONST, InstanceId }
    /// @key { SK_ContratParticulier, CONST, Code }
    /// @property { Identifiant_fiche, Hidden, guid, id_fiche, not null }
    /// @property { Code, string(5), not null }
    /// @property { Libelle, string(50), not null }
    /// @property { ZoneAidee, Boolean }
    /// </summary>
    public interface IContratParticulier : IPaieTransactable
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
        /// <summary>
        /// SAP pour zone d'emploi aidé.
        /// </summary>
        bool ZoneAidee { get; set; }
        #endregion Properties
    }
}
