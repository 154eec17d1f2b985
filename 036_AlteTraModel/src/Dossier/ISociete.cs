/*
 * Declares the company-level payroll record: decimal-place settings, the current pay year and
 * month, migration and assistance state, and many declaration switches. It also links the company
 * to its principal establishment, profile, parameters and related payroll items. Several
 * references come in pairs, a nullable Guid id plus a hidden entity property for the same object,
 * so either form can be used. The file also defines the enums for person type, organisation type,
 * assistance status and PAS status. Each enum is stored with the SQL type named in its EnumSqlType
 * attribute and listed in the order its EnumMemberPosition values give.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Sage.Shared.Core;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Dossier
{
    public interface ISociete : IPaieTransactable
    {
        // Fonctionnel
        decimal NbHeuresTravailleesJour { get; }
        /// <summary>
        /// Nullable, so a company can have no principal establishment recorded;
        /// EtablissementPrincipal below gives the same object as an entity.
        /// </summary>
        Nullable<Guid> IdEtablissementPrincipal { get; set; }
        /// <summary>
        /// Four independent decimal-place settings; nothing in this interface ties one to another,
        /// so each must be set on its own.
        /// </summary>
        int DecimalesBase { get; set; }
        int DecimalesTaux { get; set; }
        int DecimalesMontant { get; set; }
        int DecimalesVariable { get; set; }
        /// <summary>
        /// AnneePaie is a short and MoisPaie a MoisEnum, so year and month are stored and changed
        /// separately.
        /// </summary>
        short AnneePaie { get; set; }
        MoisEnum MoisPaie { get; set; }
        /// <summary>
        /// Nullable id paired with the RubriqueSubrogation entity below; null means no subrogation
        /// item is set.
        /// </summary>
        Nullable<Guid> IdRubriqueSubrogation { get; set; }
        String Code { get; set; }
        Boolean GestionVersionsActive { get; set; }
        Boolean DefautSalarieValide { get; set; }
        short AnneeHistoriques { get; set; }
        String Notes { get; set; }
        String AFaire { get; set; }
        /// <summary>
        /// Nullable id paired with the MontantSoustraitNetAPayer entity below; null means no such
        /// cumul is referenced.
        /// </summary>
        Nullable<Guid> IdMontantSoustraitNetAPayer { get; set; }
        string Version { get; set; }
        UbiDate DatePremierePaieReelle { get; set; }
        UbiDate DateCreationDossier { get; set; }
        StatutAssistanceEnum StatutAssistance { get; set; }
        String RaisonAbandon { get; set; }
        Boolean AccesClientDesactive { get; set; }
        Boolean MigreCiel { get; set; }
        /// <summary>
        /// The internal migration report is a string, while the external one on the next line is a
        /// raw byte array, so the two are read and written differently.
        /// </summary>
        string RapportMigrationInterne { get; set; }
        byte[] RapportMigrationExterne { get; set; }
        Boolean ActivationModelesSaisieCiel { get; set; }
        Nullable<Guid> IdEtablissementPayeurVirement { get; set; }
        UbiDate DateDebutReprise { get; set; }
        UbiDate DateFinReprise { get; set; }
        Boolean DUCSSalairesDeclaresEDI { get; set; }
        Boolean DADSUDecoupageActive { get; set; }
        /// <summary>
        /// Nullable, so an unset order number stays distinct from zero; DSNNumeroOrdre below
        /// follows the same rule.
        /// </summary>
        Nullable<int> DADSUNumeroOrdreAED { get; set; }
        ComptabiliteUtiliseeEnum ComptabiliteUtilisee { get; set; }
        Boolean DADSUEnvoiNonStocke { get; set; }
        Boolean DADSUControleGenerationEnvoiDesactive { get; set; }
        Boolean AEDControleEnvoiDesactive { get; set; }
        Boolean DADSUControleSiret { get; set; }
        Boolean DADSUForceAEDNormePrecedente { get; set; }
        String CICETauxCredit { get; set; }
        String CICETauxSupplementaireBTP { get; set; }
        string DADSUSMICHoraires { get; set; }
        bool CICEDesactiveBTP { get; set; }
        bool DADSUActiveLecturePrecedente { get; set; }
        Boolean DSNEntrepriseMixte { get; set; }
        Nullable<int> DSNNumeroOrdre { get; set; }
        Boolean MSAModeLUCEA { get; set; }
        Boolean MSASiretPE41 { get; set; }
        Boolean DSNForceNormeCourante { get; set; }
        bool MSAAvecPE32 { get; set; }
        bool DSNActive { get; set; }
        string MSACodeMSAEmission { get; set; }
        bool CICEDecalageSMIC { get; set; }
        bool ActivationBulletin48 { get; set; }
        /// <summary>
        /// VersionDSNSouhaitee and VersionDSNActive are both settable and independent, so the
        /// requested norm version can differ from the active one.
        /// </summary>
        VersionDSN VersionDSNSouhaitee { get; set; }
        bool DemandeActivation { get; set; }
        bool DSNForcePhase3 { get; set; }
        string DSNNetEntrepriseNom { get; set; }
        string DSNNetEntreprisePrenom { get; set; }
        string DSNNetEntrepriseSiret { get; set; }
        bool DSNNetEntrepriseParDossier { get; set; }
        bool DSNNetEntrepriseOriginePaie { get; set; }
        bool UI_DSNNetEntrepriseParUtilisateur { get; set; }
        VersionDSN VersionDSNActive { get; set; }
        bool SaisieEvpOuverte { get; set; }
        /// <summary>
        /// Nullable: besides true and false it can hold null when nothing has been recorded, unlike
        /// the plain bool flags around it.
        /// </summary>
        bool? DsnEnvoyee { get; set; }
        bool DSNForceCT2018 { get; set; }
        bool ImpressionBulletinClarifie { get; set; }
        bool SuiviEDIActive { get; set; }
        // pas de propriete DsnPAS presente dans le model BD,
        // on passe par la variable en base "StatutPASStocke"
        StatutPAS StatutPASStocke { get; set; }
        /// <summary>
        /// Get-only, unlike StatutPASStocke above, so it cannot be assigned through this property.
        /// </summary>
        StatutPAS StatutPAS { get; }
        /// <summary>
        /// Nullable, so a missing norm version is distinct from any VersionDSN value;
        /// DSNPASRAUNormeCT below works the same way.
        /// </summary>
        Nullable<VersionDSN> DSNNormeCT { get; set; }
        StatutPAS DSNStatutPAS { get; set; }
        Boolean DSNStatutPASTest { get; set; }
        bool PayslipModelService { get; set; }
        byte[] Logo { get; set; }
        /// <summary>
        /// Read-only string beside the settable byte array Logo, so it can only be read, not
        /// assigned.
        /// </summary>
        string LogoBase64 { get; }
        bool ImpressionBulletinTriParEtablissement { get; set; }
        bool ImpressionBulletinTriParNomNaissance { get; set; }
        UbiTimestamp DateDernierAppelCrm { get; set; }
        UbiTimestamp DateDerniereConnexion { get; set; }
        UbiTimestamp DateConsentementEnvoiBulletinParMail { get; set; }
        bool DSNActiveLecturePrecedente { get; set; }
        String DSNEtablissementsRepriseDonnees { get; set; }
        Nullable<VersionPASRAU> DSNPASRAUNormeCT { get; set; }
        bool EnvoiFCTUActive { get; set; }
        bool EnvoiAmorcageActive { get; set; }
        bool DADSUForcerEnvoiAED { get; set; }
        bool DSNDeclareMontantTPT { get; set; }
        bool DSNFermerGroupes { get; set; }
        //Collections
        /// <summary>
        /// Etablissement principal si l'on veut accéder à l'entité. En XAF utiliser IdEtablissementPrincipal suffit.
        /// </summary>
        [Browsable(false)]
        IEtablissement EtablissementPrincipal { get; set; }
        /// <summary>
        /// Both navigation properties are hidden like the others; ISocieteProfil and
        /// ISocieteParametres each carry IdSociete and a Societe property back to this company,
        /// giving a two-way link.
        /// </summary>
        [Browsable(false)]
        ISocieteProfil SocieteProfil { get; set; }
        [Browsable(false)]
        ISocieteParametres SocieteParametres { get; set; }

        //Autres références
        /// <summary>
        /// Rubrique de subrogation si l'on veut accéder à l'entité. En XAF utiliser IdRubriqueSubrogation suffit.
        /// </summary>
        [Browsable(false)]
        IRubrique RubriqueSubrogation { get; set; }
        /// <summary>
        /// Cumul de représentation de type montant soustrait net à payer si l'on veut accéder à l'entité. En XAF utiliser IdMontantSoustraitNetAPayer suffit.
        /// </summary>
        [Browsable(false)]
        ICumulVariable MontantSoustraitNetAPayer { get; set; }

        // Méthodes
        void InitialiseRapportMigrationInterne(ref UbiErrorContainer errors);

        /// <summary>
        /// Returns a plain bool; it is a separate method from DsnDejaEnvoyee below and from the
        /// stored nullable DsnEnvoyee flag.
        /// </summary>
        bool DsnPhase3DejaEnvoyee();

        bool DsnDejaEnvoyee();

        /// <summary>
        /// Two forms of the same kind of message, plain text here and HTML on the next line.
        /// </summary>
        string GetMessageIncomplet();
        string GetMessageIncompletHtml();

        void InitDomainParameters();

        /// <summary>
        /// Retourne à l'instant T ou à la date indiquée si la fonctionnalité GSM est activée au dossier.
        /// </summary>
        StatutPAS GetStatutPASByDate(UbiDate date = null);
    }

    /// <summary>
    /// Short-backed enum whose two values equal their list positions: Morale is 0 at position 0 and
    /// Physique is 1 at position 1.
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof (Int16), ResourceManagerHolder = typeof (DossierBaseStrings))]
    public enum TypePersonneEnum : short
    {
        [EnumMemberPosition(0)]
        Morale = 0,
        [EnumMemberPosition(1)]
        Physique = 1
    }

    /// <summary>
    /// Numeric values and list positions differ here: Urssaf is stored as 1 but listed at position
    /// 0, while Autre is stored as 0 and listed at position 6. Many later members are aliases that
    /// share an earlier value and repeat its position, so one stored number can match several
    /// names.
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof (Int16), ResourceManagerHolder = typeof (DossierBaseStrings))]
    public enum TypeOrganismeEnum : short
    {
        [EnumMemberPosition(0)]
        Urssaf = 1,
        [EnumMemberPosition(1)]
        Assedic = 2,
        [EnumMemberPosition(2)]
        Agirc = 3,
        [EnumMemberPosition(3)]
        Arrco = 4,
        [EnumMemberPosition(4)]
        Prevoyance = 5,
        [EnumMemberPosition(5)]
        Mutuelle = 6,
        [EnumMemberPosition(6)]
        Autre = 0,
        [EnumMemberPosition(7)]
        PROBTP = 7,
        [EnumMemberPosition(8)]
        CCP = 8,
        [EnumMemberPosition(9)]
        Assurance = 9,
        [EnumMemberPosition(10)]
        Ircantec = 10,
        [EnumMemberPosition(11)]
        Cnracl = 11,
        [EnumMemberPosition(12)]
        CRPCEN = 12,
        [EnumMemberPosition(13)]
        CRPNPAC = 13,
        [EnumMemberPosition(14)]
        CAMIEG = 14,
        [EnumMemberPosition(15)]
        CCVRP = 15,
        [EnumMemberPosition(16)]
        MSA = 16,
        [EnumMemberPosition(17)]
        CNIEG = 17,
        [EnumMemberPosition(18)]
        AUDIENS = 18,
        [EnumMemberPosition(19)]
        DGFIP = 19,
        [EnumMemberPosition(20)]
        CNBF = 20,
        [EnumMemberPosition(21)]
        RAFP = 21,
        [EnumMemberPosition(22)]
        CAVEC = 22,
        [EnumMemberPosition(23)]
        CCSS = 23,
        /// <summary>
        /// URSSAF, Acoss and UrsaffCotisationVersement all equal Urssaf (1) and share its position
        /// 0, so converting 1 back to a name gives one of these names, not a separate value.
        /// </summary>
        [EnumMemberPosition(0)]
        URSSAF = Urssaf,
        [EnumMemberPosition(0)]
        Acoss = Urssaf,
        [EnumMemberPosition(0)]
        UrsaffCotisationVersement = Urssaf,
        [EnumMemberPosition(3)]
        Retraite = Arrco,
        [EnumMemberPosition(3)]
        CaissedeRetraite = Arrco,
        [EnumMemberPosition(3)]
        CAISSE_RETRAITE_COMPLEMENTAIRE = Arrco,
        /// <summary>
        /// CaisseRetraiteComplementaire equals Agirc (3), whereas CAISSE_RETRAITE_COMPLEMENTAIRE
        /// above equals Arrco (4), so the two names are not interchangeable.
        /// </summary>
        [EnumMemberPosition(2)]
        CaisseRetraiteComplementaire = Agirc,
        [EnumMemberPosition(7)]
        CaissedeRetraiteEtdePrevoyance = PROBTP,
        [EnumMemberPosition(7)]
        CAISSE_RETRAITE_BTP = PROBTP,
        [EnumMemberPosition(8)]
        CAISSE_CONGE_PAYES = CCP,
        [EnumMemberPosition(8)]
        CongesPayesBTP = CCP,
        [EnumMemberPosition(4)]
        CAISSE_PREVOYANCE = Prevoyance,
        [EnumMemberPosition(9)]
        ASSURANCE = Assurance,
        /// <summary>
        /// From 24 onward, new distinct values are appended with positions equal to their values,
        /// for example RetraiteSupplementaire at 24 and position 24.
        /// </summary>
        [EnumMemberPosition(24)]
        RetraiteSupplementaire = 24,
        [EnumMemberPosition(25)]
        RetraiteDeLaSecuSociale = 25,
        /// <summary>
        /// Alias of RetraiteDeLaSecuSociale, so it is stored as 25.
        /// </summary>
        [EnumMemberPosition(25)]
        ASSURANCE_VIEILLESSE = RetraiteDeLaSecuSociale,
        [EnumMemberPosition(26)]
        COL = 26,
        [EnumMemberPosition(27)]
        REUNICA = 27,
        [EnumMemberPosition(28)]
        RemboursementAssuranceMaladie = 28,
        /// <summary>
        /// Alias through CAISSE_RETRAITE_COMPLEMENTAIRE, which itself equals Arrco, so
        /// CHIFFRES_RET_COMP is stored as 4.
        /// </summary>
        [EnumMemberPosition(3)]
        CHIFFRES_RET_COMP = CAISSE_RETRAITE_COMPLEMENTAIRE,
        [EnumMemberPosition(2)]
        CHIFFRES_U_AGIRC = Agirc,
        [EnumMemberPosition(3)]
        CHIFFRES_U_ARRCO = Arrco,
        /// <summary>
        /// The last three distinct values, 29 to 31, again keep positions equal to their values.
        /// </summary>
        [EnumMemberPosition(29)] CRC = 29,
        [EnumMemberPosition(30)] APMNAG = 30,
        [EnumMemberPosition(31)] CaisseProtocolaire4DSN = 31,
    }

    /// <summary>
    /// Short-backed assistance status; values 0 to 4 equal their list positions, with OK at 0 and
    /// Abandon at 4.
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DossierBaseStrings))]
    public enum StatutAssistanceEnum : short
    {
        [EnumMemberPosition(0)]
        OK = 0,
        [EnumMemberPosition(1)]
        EnCours = 1,
        [EnumMemberPosition(2)]
        AttenteRD = 2,
        [EnumMemberPosition(3)]
        AttenteISS = 3,
        [EnumMemberPosition(4)]
        Abandon = 4
    }

    /// <summary>
    /// Byte-backed, with SQL type byte to match; the four distinct values 0 to 3 equal their
    /// positions.
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(byte), ResourceManagerHolder = typeof(DossierBaseStrings))]
    public enum StatutPAS : byte
    {
        [EnumMemberPosition(0)]
        NonActive = 0,

        [EnumMemberPosition(1)]
        PhaseTest = 1,

        [EnumMemberPosition(2)]
        PhasePrefiguration = 2,

        [EnumMemberPosition(3)]
        Active = 3,
        /// <summary>
        /// Alias of NonActive, so Absent is stored as 0 and shares position 0.
        /// </summary>
        [EnumMemberPosition(0)]
        Absent = NonActive,
    }
}
