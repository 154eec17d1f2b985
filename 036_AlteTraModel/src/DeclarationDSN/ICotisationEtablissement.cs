/*
 * Declares a per-establishment contribution entry, flagged as an entry table and exported as
 * CotisationDADSU; year validation goes through the handler named
 * OnAnneeCotisationEtablissementValidation. Each row is located by declaration month, declaration
 * year, establishment and organism, and all four columns are non-nullable. A row carries an
 * optional social contract, an attachment period, an amount, a periodicity and a one-character
 * code chosen from a picklist. It also holds an optional DSN regime and an optional identifier of
 * the sent DSN that contains it, alongside the read-only IsInDsnEnvoyee flag. MoisPaiement returns
 * the payment month as text.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using AlteTra.Model.Dossier;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Schema;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// CotisationEtablissement.
    /// </summary>
    [Table(CotisationEtablissementTables.COTISATION_ETABLISSEMENT_TABLE_NAME, UserDisplayable = DeclarationDSNBaseStrings.COTISATION_ETABLISSEMENT_LABEL, EntryTable = true)]
    [OnYearValidation("OnAnneeCotisationEtablissementValidation")]
    [Export("CotisationDADSU")]
    public interface ICotisationEtablissement : IPaieTransactable
    {
        #region Clef secondaire

        /// <summary>
        /// MoisDeclaration.
        /// </summary>
        [Column(IsNullable = false, UserDisplayable = DeclarationDSNBaseStrings.COTISATION_ETABLISSEMENT_MOIS, SqlName = CotisationEtablissementTables.MOIS_DECLARATION_COLUMN_NAME)]
        MoisEnum MoisDeclaration { get; set; }

        /// <summary>
        /// AnneeDeclaration.
        /// </summary>
        [Column(IsNullable = false, UserDisplayable = DeclarationDSNBaseStrings.COTISATION_ETABLISSEMENT_ANNEE, SqlName = CotisationEtablissementTables.ANNEE_DECLARATION_COLUMN_NAME)]
        short AnneeDeclaration { get; set; }

        /// <summary>
        /// Etablissement
        /// </summary>
        [Export(EtablissementProperties.CODE_ETABLISSEMENT_PROPERTY_NAME)]
        [XmlIgnore]
        [Column(SqlName = CotisationEtablissementTables.ETABLISSEMENT_ID_COLUMN_NAME, IsTarget = true, UserDisplayable = DeclarationDSNBaseStrings.LABEL_PREF_PAYE_ETABLISSEMENT, IsNullable = false, AccessRule = "UP_PAIE_REGLE_ACCES_COLONNE_ETABLISSEMENT")]
        Guid IdEtablissement { get; set; }

        /// <summary>
        /// Organisme
        /// </summary>
        [XmlIgnore]
        [Column(SqlName = CotisationEtablissementTables.ORGANISME_ID_COLUMN_NAME, IsTarget = true, UserDisplayable = DeclarationDSNBaseStrings.ORGANISME_LABEL, IsNullable = false, AccessRule = CotisationEtablissementTables.ORGANISME_ACCESS_RULE)]
        Guid IdOrganisme { get; set; }

        #endregion Clef secondaire

        #region Propriétés

        /// <summary>
        /// Contrat social associé.
        /// </summary>
        [Column(SqlName = CotisationEtablissementTables.CONTRAT_SOCIAL_ID_COLUMN_NAME, IsTarget = true, UserDisplayable = DeclarationDSNBaseStrings.LABEL_CONTRAT_SOCIAL, IsNullable = true)]
        Guid? IdContratSocial { get; set; }

        /// <summary>
        /// Début de la période
        /// </summary>
        [UserDisplayable(DeclarationDSNBaseStrings.DEBUT_RATTACHEMENT), Column(UserDisplayable = DeclarationDSNBaseStrings.DEBUT_RATTACHEMENT)]
        UbiDate DateDebutRattachement { get; set; }

        /// <summary>
        /// Fin de la période
        /// </summary>
        [Column(UserDisplayable = DeclarationDSNBaseStrings.FIN_RATTACHEMENT)]
        UbiDate DateFinRattachement { get; set; }

        /// <summary>
        /// Montant
        /// </summary>
        [Column(UserDisplayable = DeclarationDSNBaseStrings.SAISIE_TAUX_COTISATION_LABEL), EntryOrder(8)]
        decimal Montant { get; set; }

        #endregion Propriétés

        #region Propriétés business

        /// <summary>
        /// Périodicité
        /// </summary>
        [Column(UserDisplayable = DeclarationDSNBaseStrings.PERIODICITE)]
        [PicklistEnum(DeclarationDSNBaseStrings.PERIODICITE_ENUM)]
        PeriodiciteEnum Periodicite { get; set; }

        /// <summary>
        /// Code
        /// </summary>
        [Column(UserDisplayable = DeclarationDSNBaseStrings.CODE, SqlName = CotisationEtablissementTables.CODE_COLUMN_NAME, StringLength = 1)]
        [PicklistOptions(CotisationEtablissementTables.OPTION_CODE_COTISATION)]
        [Picklist(DeclarationDSNBaseStrings.GROS_PICKLIST_CODE_LIBELLE)]
        string Code { get; set; }

        /// <summary>
        /// Régime de déclaration DSN.
        /// </summary>
        [Column(UserDisplayable = DeclarationDSNBaseStrings.LABEL_REGIME, SqlName = CotisationEtablissementTables.REGIME_COLUMN_NAME)]
        [PicklistEnum(DeclarationDSNBaseStrings.LABEL_REGIME_PICKLIST)]
        RegimeDeclarationDSN? Regime { get; set; }

        /// <summary>
        /// Spécifie si le paramétrage est compris dans une DSN envoyée.
        /// </summary>
        [UserDisplayable(false)]
        bool IsInDsnEnvoyee { get; }

        /// <summary>
        /// Identifiant de la DSN envoyée contenant l'occurrence de paramétrage.
        /// </summary>
        [Column(IsNullable = true, IsTarget = true)]
        Guid? IdDsnEnvoyee { get; set; }
        #endregion Propriétés business

        #region Relations
        /// <summary>
        /// Etablissement.
        /// </summary>
        [Browsable(false)]
        IEtablissement Etablissement
        {
            // This is the object side of IdEtablissement. The id column carries the access rule
            // UP_PAIE_REGLE_ACCES_COLONNE_ETABLISSEMENT and exports under the establishment code
            // property, whereas this relation is only hidden from browsing.
            get;
            // The relation is settable, so the establishment can be attached as an object as well
            // as by its required id.
            set;
        }

        /// <summary>
        /// Organisme.
        /// </summary>
        [Browsable(false)]
        IOrganisme Organisme
        {
            // This is the object side of IdOrganisme, a required key column whose access rule
            // comes from CotisationEtablissementTables.ORGANISME_ACCESS_RULE.
            get;
            // The relation is settable, so the organism can be assigned directly instead of
            // through IdOrganisme.
            set;
        }

        /// <summary>
        /// Contrat social.
        /// </summary>
        [Browsable(false)]
        IContratSocial ContratSocial
        {
            // This is the object side of IdContratSocial, the only nullable Guid of the three
            // relations. Unlike Etablissement and Organisme, a row may have no contract id behind
            // this relation.
            get;
            // The relation is settable, so a contract can be attached or replaced as an object on
            // an existing row.
            set;
        }
        #endregion Relations

        #region Méthodes

        /// <summary>
        /// Permet d'obtenir le mois de paiement au format texte. 
        /// </summary>
        /// <returns></returns>
        [UserDisplayable(false)]
        string MoisPaiement();

        #endregion Méthodes
    }
}
