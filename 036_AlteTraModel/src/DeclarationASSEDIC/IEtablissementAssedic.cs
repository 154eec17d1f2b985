using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using System;
using System.ComponentModel;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationASSEDIC
{
    /// <summary>
    /// Per-establishment default values for the employer block and the signatory block of the
    /// certificate. The fields mirror the certificate's Empl* fields (NumeroAffiliationOrganisme to
    /// EmplNoAffiliationOrganismeRecouvrement, and so on) and its Auth* fields (SignataireNom to
    /// AuthNom, FaitA to AuthFaitA, TelephoneAJoindre to AuthTelephone).
    /// </summary>
    public interface IEtablissementAssedic : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, IUbiInstanceIdHolder
    {
        #region OrganismeRecouvrement-,NumeroAffiliationOrganisme+,NumeroAffiliationURSSAF+,NbSalaries3112+,EmployeurAutoAssurance+,ConventionDeGestion+,NumeroConventionDeGestion+,CodeAnalytique+,AdhesionRegimesParticuliers+,AdhesionTitreRevocable+,DateAdhesion+,StatutDuSalarie+,SignataireNom+,SignatairePrenom+,SignataireQualite+,FaitA+,PersonneAJoindre+,TelephoneAJoindre+
        /// <summary>
        /// Read-only text of the collecting body. It changes only through IdOrganismeRecouvrement.
        /// </summary>
        string OrganismeRecouvrement { get; }

        /// <summary>
        /// Obligatoire pour les envois satellite employeur vers ASSEDIC. Code commune de l'URSSAF.
        /// </summary>
        string NumeroAffiliationOrganisme { get; set; }

        /// <summary>
        /// Numéro affiliation à l'URSSAF. Obligatoire pour les envois satellite employeur vers ASSEDIC.
        /// </summary>
        string NumeroAffiliationURSSAF { get; set; }

        /// <summary>
        /// Obligatoire pour les envois satellite employeur vers ASSEDIC. Nombre de salariés à temps plein ou à temps partiel (présents et absents) sous contrat de travail au 31 décembre de l'année précédent la cessation du contrat de travail.
        /// </summary>
        int NbSalaries3112 { get; set; }

        /// <summary>
        /// Obligatoire pour les envois satellite employeur vers ASSEDIC. Indique si l'employeur est auto-assureur.
        /// </summary>
        bool EmployeurAutoAssurance { get; set; }

        /// <summary>
        /// Obligatoire pour les envois satellite employeur vers ASSEDIC. Convention de gestion.
        /// </summary>
        bool ConventionDeGestion { get; set; }

        /// <summary>
        /// Obligatoire pour les envois satellite employeur vers ASSEDIC. Numéro d'enregistrement délivré par l'UNEDIC à l'établissement gestionnaire en cas de gestion globale.
        /// </summary>
        string NumeroConventionDeGestion { get; set; }

        /// <summary>
        /// Obligatoire pour les envois satellite employeur vers ASSEDIC. Code facultatif servant à l'employeur pour une gestion analytique de ses comptes.
        /// </summary>
        string CodeAnalytique { get; set; }

        /// <summary>
        /// Obligatoire pour les envois satellite employeur vers ASSEDIC. Indique si l'employeur a adhéré à un des trois régimes particuliers.
        /// </summary>
        bool AdhesionRegimesParticuliers { get; set; }

        /// <summary>
        /// Obligatoire pour les envois satellite employeur vers ASSEDIC. Indique si l'employeur est titulaire d'un titre révocable d'occupation domaniale.
        /// </summary>
        bool AdhesionTitreRevocable { get; set; }

        /// <summary>
        /// Obligatoire pour les envois satellite employeur vers ASSEDIC.
        /// </summary>
        UbiDate DateAdhesion { get; set; }

        /// <summary>
        /// Obligatoire pour les envois satellite employeur vers ASSEDIC.
        /// </summary>
        TypeStatutSalarieEnum StatutDuSalarie { get; set; }

        /// <summary>
        /// Obligatoire pour les envois satellite employeur vers ASSEDIC. Nom de l'expéditeur.
        /// </summary>
        string SignataireNom { get; set; }

        /// <summary>
        /// Obligatoire pour les envois satellite employeur vers ASSEDIC. Prénom de l'expéditeur.
        /// </summary>
        string SignatairePrenom { get; set; }

        /// <summary>
        /// Obligatoire pour les envois satellite employeur vers ASSEDIC. Qualité ou fonction de l'expéditeur dans l'établissement.
        /// </summary>
        string SignataireQualite { get; set; }

        /// <summary>
        /// Obligatoire pour les envois satellite employeur vers ASSEDIC. Lieu de la déclaration des indemnités.
        /// </summary>
        string FaitA { get; set; }

        /// <summary>
        /// Obligatoire pour les envois satellite employeur vers ASSEDIC. Personne à joindre pour informations complémentaires.
        /// </summary>
        string PersonneAJoindre { get; set; }

        /// <summary>
        /// Téléphone de la personne à joindre pour les envois satellite employeur vers ASSEDIC.
        /// </summary>
        string TelephoneAJoindre { get; set; }
        #endregion

        /// <summary>
        /// Required establishment key. It is the secondary key of GetEtablissementAssedicBySK, so
        /// one record per establishment is expected.
        /// </summary>
        System.Guid IdEtablissement { get; set; }
        /// <summary>
        /// Nullable: an empty value leaves the collecting body unset for this site.
        /// </summary>
        System.Guid? IdOrganismeRecouvrement { get; set; }

        /// <summary>
        /// Object form of IdEtablissement, hidden from binding.
        /// </summary>
        [Browsable(false)]
        IEtablissement Etablissement { get; set; }
    }
}
