using System;
using System.ComponentModel;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Code de la convention collective applicable au salarié ou à l'établissement.
    /// @since 6.0.0 Ajout de la propriété Description. Dans l'association Associations_Conventions_Statuts 
    /// Suppression de la relation aggrégation vers l'entité convention_collective et ajout de la relation FK_Assoc_Conv_Statuts.convention_collective_id_fk.
    /// Création et ajout de l'entité Statut conventionnel et la relation one-to-many avec convention_collective FK_AssoConv_Statutconv.convention_collective_id_fk.
    /// Ajout d'un SK sur Code dans convention_collective.
    /// Suppression de la relation de composition ParametresGenerauxsconvention_collectives
    /// @since 6.2.1 Suppression de la propriété groupé du groupe.
    /// @stereotype { entity, guidrule, aggregate(ConventionCollectiveProfil), standard, query, propertiesdescription }
    /// @key { PK_Convention_collective, CONST, InstanceId }
    /// @key { SK_Convention_collective, CONST, Code }
    /// @key { CK_IDX_PAYS_CODEISO2, CONST, CodePays }
    /// @property { Identifiant_fiche, Hidden, guid, id_fiche, required }
    /// @property { Code, string(10), required }
    /// @property { Libelle, string(50), required }
    /// @property { CodeBrochure, string(80), required }
    /// @property { CodeIDCC, string(80), required }
    /// @property { ConventionCollectiveProfil, 1..1, part }
    /// @property { Utilisee, Bool }
    /// @property { Description, string(1500) }
    /// @property { Type, TypeConventionEnum }
    /// @property { GroupeConvention, 0..1 }
    /// @property { IdGroupeConvention, Guid }
    /// @property { StatutsConventionnels, 0..N, associatedomain}
    /// @property { AssociationsConventionStatut, 0..N, part}
    /// @property { Desactivee, Bool }
    /// @property { CodeCiBTP, string(3), sagevista }
    /// @property { GrilleSalaireGeree, bool }
    /// </summary>
    public interface IConventionCollective : IPaieTransactable
    {
        #region Properties
        /// <summary>
        /// Code.
        /// </summary>
        string Code { get; set; }
        /// <summary>
        /// Libellé.
        /// </summary>
        string Libelle { get; set; }
        /// <summary>
        /// Code de la brochure CDC.
        /// </summary>
        string CodeBrochure { get; set; }
        /// <summary>
        /// Code IDCC.
        /// </summary>
        string CodeIDCC { get; set; }
        /// <summary>
        /// Utilisée.
        /// </summary>
        bool Utilisee { get; set; }
        /// <summary>
        /// Description.
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// Type de convention collective.
        /// </summary>
        TypeConventionEnum Type { get; set; }
        /// <summary>
        /// Groupe de convention id.
        /// </summary>
        Guid? IdGroupeConvention { get; set; }
        /// <summary>
        /// Desactivée.
        /// </summary>
        bool Desactivee { get; set; }
        /// <summary>
        /// Code BTP.
        /// @since 6.4
        /// </summary>
        string CodeCiBTP { get; set; }
        /// <summary>
        /// Théorie pure et dure mais en pratique c'est uniquement pour IDCC.
        /// False pour Orphelin
        /// true dès que le profil est enregistré
        /// Peut-être un jour pour des cias !!
        /// </summary>
        bool GrilleSalaireGeree { get; set; }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Ajoute un statut conventionnel à la convention collective.
        /// <param name="statutConventionnel"></param>
        /// </summary>
        /// <returns>L'association créé.</returns>
        IAssociationConventionStatut AddStatutsConventionnels(IStatutConventionnel statutConventionnel);
        /// <summary>
        /// Statuts conventionnels associés à la convention collective.
        /// </summary>
        [Browsable(false)]
        UbiList<IStatutConventionnel> StatutsConventionnels { get; }
        /// <summary>
        /// Obtient les associations entre la convention collective et le statut conventionnel associé.
        /// </summary>
        [Browsable(false)]
        UbiList<IAssociationConventionStatut> AssociationsConventionStatut { get; }

        /// <summary>
        /// Retourne l'association convention collective -> statut.
        /// </summary>
        /// <param name="idStatutConventionnel">Identifiant du statut conventionnel associé.</param>
        /// <returns>L'association convention collective -> statut.</returns>
        IAssociationConventionStatut GetFromAssociationsConventionStatut(Guid idStatutConventionnel);
        /// <summary>
        /// Le profil de convention collective.
        /// </summary>
        /// @fields { aggregateIdForManager:_idConventionCollectiveProfil }
        [Browsable(false)]
        IConventionCollectiveProfil ConventionCollectiveProfil { get; set; }

        /// <summary>
        /// Object du groupe de convention
        /// @since 6.2.1
        /// </summary>
        [Browsable(false)]
        IGroupeConvention GroupeConvention { get; set; }
        /// <summary>
        /// Retourne l'association convention collective -> statut.
        /// </summary>
        /// <param name="idStatut">Identifiant du statut conventionnel.</param>
        /// <returns>L'association convention collective -> statut.</returns>
        IAssociationConventionStatut GetAssociationConventionStatutByStatut(Guid idStatut);
        #endregion Methods
    }
}
