using System;
using System.ComponentModel;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Association entre statut conventionnel et la rubrique de paie.
    /// @since 6.0.0
    /// @stereotype { entity, guidrule, standard, propertiesdescription }
    /// @key { PK_AssociationStatutRubrique, PK, CONST, InstanceId }
    /// @key { SK_AssociationStatutRubrique, SK, CONST, IdStatutConventionnel, IdRubrique }
    /// @property { Identifiant_fiche, Hidden, guid, id_fiche, required }
    /// @property { IdStatutConventionnel, Guid, sagevista }
    /// @property { IdRubrique, Guid, sagevista }
    /// </summary>
    public interface IAssociationStatutRubrique : IPaieTransactable
    {
        #region Properties
        /// <summary>
        /// Identifiant du statut conventinnel.
        /// </summary>
        Guid IdStatutConventionnel { get; set; }

        /// <summary>
        /// Identifiant de la rubrique.
        /// </summary>
        Guid IdRubrique { get; set; }

        /// <summary>
        /// Le staut conventionnel associé à la rubrique (Idx sur le TypeQuery)
        /// </summary>
        [Browsable(false)]
        IStatutConventionnel StatutConventionnel { get; }

        /// <summary>
        /// La rubrique associée au statut conventionnel (Idx sur le TypeQuery)
        /// </summary>
        [Browsable(false)]
        IRubrique Rubrique { get; }

        #endregion Properties
    }
}
