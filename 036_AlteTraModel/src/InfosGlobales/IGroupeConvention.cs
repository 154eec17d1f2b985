using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Groupe de convention concernant les accords CDC
    /// @since 6.2.1
    /// @stereotype { entity, standard, query, guidrule, propertiesdescription}
    /// @key { PK_Groupe_Convention, CONST, InstanceId }
    /// @key { SK_Groupe_Convention, CONST, Code }
    /// @property {Identifiant_fiche, Hidden, guid, id_fiche, required }
    /// @property {Code,string(3),required}
    /// @property {Libelle,string(50),required}
    /// @property {ConventionsCollectives,association}
    /// </summary>
    public interface IGroupeConvention : IPaieTransactable
    {
        #region Properties
        /// <summary>
        /// Code du groupe de convention.
        /// </summary>
        string Code { get; set; }
        /// <summary>
        /// Libellé.
        /// </summary>
        string Libelle { get; set; }
        /// <summary>
        /// Les conventions rattachées à ce groupe de convention.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        UbiList<IConventionCollective> ConventionsCollectives { get; }
        /// <summary>
        /// Gets the CCs from the identifier key.
        /// @since 6.4, until end of ND 1.19
        /// </summary>
        IConventionCollective GetFromConventionsCollectives(Guid instanceId);
        #endregion Properties
    }
}
