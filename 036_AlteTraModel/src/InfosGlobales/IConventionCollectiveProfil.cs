using System.ComponentModel;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Les Profils de convention collective stockent les variables liées à la convention collective.
    /// Ils seront crées automatiquement pour chaque convention collective chargée en fonction du fichier d'initialisation des conventions collectives et seront liés à leur CDC référente
    /// @stereotype { entity, standard, query, guidrule, association, propertiesdescription }
    /// @has_dependency_graph
    /// @key { PK_ConventionCollectiveProfil, CONST, InstanceId }
    /// @key { SK_ConventionCollectiveProfil, CONST, IdConventionCollective }
    /// @property {Identifiant_fiche, Hidden, guid, id_fiche, required }
    /// @property { IdConventionCollective, Guid, required }
    /// @property { ConventionCollective, 0..1, associatePart, detailedproperties}
    /// </summary>
    public interface IConventionCollectiveProfil : IProfil
    {
        #region Properties
        /// <summary>
        /// Identifiant de la convention collective.
        /// </summary>
        System.Guid IdConventionCollective { get; set; }

        /// <summary>
        /// Convention collective de rattachement.
        /// </summary>
        [Browsable(false)]
        IConventionCollective ConventionCollective { get; set; }        
        #endregion Properties
    }
}
