/*
 * Describes the link between an establishment and an organisme: keys, affiliation number, a
 * default flag and an optional paying establishment for DSN, with navigation objects hidden from
 * browsing.
 */
namespace AlteTra.Model.Dossier
{
    using AlteTra.Model.Main;
    using System;
    using System.ComponentModel;

    #region IAssociationEtablissementOrganisme

    public interface IAssociationEtablissementOrganisme : IPaieTransactable
    {
        /// <summary>
        /// The codes and organisme type are read-only through this interface, so callers set only
        /// the Guid keys and the editable fields.
        /// </summary>
        string CodeEtablissement { get; }
        string CodeOrganisme { get; }
        string NoAffiliation { get; set; }
        TypeOrganismeEnum TypeOrganisme { get; }

        Guid IdEtablissement { get; set; }

        Guid IdOrganisme { get; set; }

        bool Defaut { get; set; }

        /// <summary>
        /// Propriété volontairement Nullable pour supporter les DBImports 15 qui ne renseignent pas la donnée pour l'OTCSP
        /// </summary>
        [Browsable(false)]
        Guid? IdEtablissementPayeurDSN { get; set; }

        bool CompteCotisantSpecifique { get; set; }

        [Browsable(false)]
        IEtablissement Etablissement { get; }

        [Browsable(false)]
        IOrganisme Organisme { get; }

        [Browsable(false)]
        IEtablissement EtablissementPayeurDSN { get; set; }
    }

    #endregion

}
