using System;
using System.ComponentModel;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Association entre la Convention collective et le statut conventionnel.
    /// @stereotype { entity, guidrule, standard, query, propertiesdescription }
    /// @key { PK_AssociationConventionStatut, CONST, InstanceId }
    /// @key { SK_AssociationConventionStatut, CONST, IdConventionCollective, IdStatutConventionnel }
    /// @property { Identifiant_fiche, Hidden, guid, id_fiche, required }
    /// @property { IdConventionCollective, Guid, required, min(1) }
    /// @property { IdStatutConventionnel, Guid, required, min(1) }
    /// </summary>
    public interface IAssociationConventionStatut : IPaieTransactable
    {

        #region Properties
        /// <summary>
        /// Le code de la convention collective associé au statut.
        /// </summary>
        string CodeConventionCollective { get; }

        /// <summary>
        /// Le code du statut conventionnel associé a la convention.
        /// </summary>
        string CodeStatutConventionnel { get; }        

        /// <summary>
        /// Identifiant de la convention collective.
        /// </summary>
        Guid IdConventionCollective { get; set; }

        /// <summary>
        /// Identifiant du statut conventionnel.
        /// </summary>
        Guid IdStatutConventionnel { get; set; }

        /// <summary>
        /// Convention collective.
        /// </summary>
        [Browsable(false)]
        IConventionCollective ConventionCollective { get; }        

        /// <summary>
        /// Statut conventionnel.
        /// </summary>
        [Browsable(false)]
        IStatutConventionnel StatutConventionnel { get; }
        #endregion Properties
    }
}
