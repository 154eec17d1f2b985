using Sage.Shared.Core;

namespace AlteTra.Model.DeclarationDSN
{
    #region Enumérations

    /// <summary>
    /// Enumeration des natures de declaration DSN
    /// </summary>
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum NatureDSN : short
    {
        /// <summary>
        ///Aucun
        /// </summary>
        [EnumMemberPosition(0)]
        Aucun = 0,

        /// <summary>
        ///Mensuelle
        /// </summary>
        [EnumMemberPosition(1)]
        DSNMensuelle = 1,
        /// <summary>
        ///Motif Amorçage
        /// </summary>
        [EnumMemberPosition(8)]
        SignalAmorcage = 8,
        /// <summary>
        ///Fin de contrat
        /// </summary>
        [EnumMemberPosition(2)]
        FinContrat = 2,
        /// <summary>
        ///Chomage
        /// </summary>
        [EnumMemberPosition(3)]
        Chomage = 3,
        /// <summary>
        ///Arret de travail
        /// </summary>
        [EnumMemberPosition(4)]
        ArretTravail = 4,
        /// <summary>
        ///Reprise d'arret de travail
        /// </summary>
        [EnumMemberPosition(5)]
        RepriseArretTravail = 5,
        /// <summary>
        ///Reprise d'historique
        /// </summary>
        [EnumMemberPosition(6)]
        RepriseHistorique = 6,
        /// <summary>
        ///Fin de contrat unique
        /// </summary>
        [EnumMemberPosition(7)]
        FinContratUnique = 7,
        /// <summary>
        ///Noms repris par l'application : DSN et dsnMens pour la mensuelle, OBFinContrat pour la
        ///fin de contrat, AmorcageDonneesVariables pour l'amorçage
        /// </summary>
        [EnumMemberPosition(1)]
        DSN = DSNMensuelle,
        [EnumMemberPosition(1)]
        dsnMens = DSNMensuelle,
        [EnumMemberPosition(2)]
        OBFinContrat = FinContrat,
        [EnumMemberPosition(8)]
        AmorcageDonneesVariables = SignalAmorcage,
        [EnumMemberPosition(0)]
        Undefined = Aucun,
        /// <summary>
        ///Noms du programme de bureau : dsnFinMois et dsnModelG pour la mensuelle, dsnFAE pour la
        ///fin de contrat ; dsnSoci et dsnPrev sans équivalent
        /// </summary>
        [EnumMemberPosition(1)]
        dsnFinMois = DSNMensuelle,
        [EnumMemberPosition(1)]
        dsnModelG = DSNMensuelle,
        [EnumMemberPosition(1)]
        Normale = DSNMensuelle,
        [EnumMemberPosition(2)]
        dsnFAE = FinContrat,
        [EnumMemberPosition(9)]
        dsnSoci = 9,
        [EnumMemberPosition(10)]
        dsnPrev = 10,
        [EnumMemberPosition(4)]
        AutoArretTravail = ArretTravail,
        [EnumMemberPosition(4)]
        DADSN = ArretTravail,
        [EnumMemberPosition(5)]
        DADSNT = RepriseArretTravail,
        [EnumMemberPosition(1)]
        Mensuelle = DSNMensuelle,
        [EnumMemberPosition(1)]
        DSN_Mensuelle = DSNMensuelle,
        [EnumMemberPosition(2)]
        FinContratTravail = FinContrat,
        [EnumMemberPosition(7)]
        FinContratTravailUnique = FinContratUnique,
        [EnumMemberPosition(3)]
        ChomageSans = Chomage,
        [EnumMemberPosition(5)]
        RepriseTravail = RepriseArretTravail,
        [EnumMemberPosition(8)]
        Entreprise = SignalAmorcage,
        [EnumMemberPosition(2)]
        DSN_SignalementFCTS = FinContrat,
        [EnumMemberPosition(7)]
        DSN_SignalementFCTS_Plafond = FinContratUnique,
        [EnumMemberPosition(4)]
        DSN_SignalementRetourAt = ArretTravail,
        [EnumMemberPosition(5)]
        DSN_SignalementCessationReprise = RepriseArretTravail,
        [EnumMemberPosition(8)]
        DSN_SignalementAcompteRenouvelable = SignalAmorcage,
        [EnumMemberPosition(11)]
        Trimestrielle = 11,
        // Natures the desktop's DSN screens test for (none of them is created by this model yet).
        [EnumMemberPosition(12)] Evenementielle = 12,
        [EnumMemberPosition(13)] Contestation = 13,
        [EnumMemberPosition(14)] Contestation_Coutrat = 14,
        [EnumMemberPosition(15)] Audiens = 15,
        [EnumMemberPosition(16)] Modificative = 16,
        [EnumMemberPosition(17)] FinDeContratAgricole = 17,
        [EnumMemberPosition(18)] FinDeContratAgricoleAnticipee = 18,
        [EnumMemberPosition(19)] SignalementEvenement = 19,
        [EnumMemberPosition(20)] ExportRecueilAgricole = 20,
        [EnumMemberPosition(21)] RectificativeRDS = 21,
        [EnumMemberPosition(22)] RectificativeFinContrat = 22,
        [EnumMemberPosition(23)] RectificativeArretTravail = 23,
        [EnumMemberPosition(24)] FractPrec = 24,
        [EnumMemberPosition(25)] Definitive = 25,
        [EnumMemberPosition(26)] AnnuleEtRemplaceFCTU = 26,
        [EnumMemberPosition(27)] Versement = 27,
        [EnumMemberPosition(28)] VersementOC = 28,
        [EnumMemberPosition(29)] VersementRetraite = 29,
        [EnumMemberPosition(30)] VolumesMensuels = 30,
        [EnumMemberPosition(31)] Ajouts = 31,
        [EnumMemberPosition(32)] AutreSuspension = 32,
        [EnumMemberPosition(33)] CRM = 33,
        [EnumMemberPosition(34)] FinPrevisionnelleContrat = 34,
    }

    /// <summary>
    /// Enumeration des natures PASRAU
    /// </summary>
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum NaturePASRAU : short
    {
        /// <summary>
        ///PASRAUMensuelle
        /// </summary>
        [EnumMemberPosition(0)]
        PASRAUMensuelle = 1,

        /// <summary>
        ///PASRAUTransitoire
        /// </summary>
        [EnumMemberPosition(1)]
        PASRAUTransitoire = 0,
        [EnumMemberPosition(0)]
        Prelevement = PASRAUMensuelle,
        [EnumMemberPosition(0)]
        PASRAU = PASRAUMensuelle,
    }

    /// <summary>
    /// Nature des évènements amorçage des éléments de DADS-U
    /// </summary>
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum NatureAmorcageDonneesDSN : short
    {
        /// <summary>
        ///Embauche effective
        /// </summary>
        [EnumMemberPosition(0)]
        EmbaucheEffective = 1,

        /// <summary>
        ///Embauche suite à mutation
        /// </summary>
        [EnumMemberPosition(1)]
        EmbaucheSuiteMutation = 2,

        /// <summary>
        ///Fin de dispense d'affiliation
        /// </summary>
        [EnumMemberPosition(2)]
        FinDispenseAffiliation = 3,

        /// <summary>
        ///Changement de paramètre de contrat de travail
        /// </summary>
        [EnumMemberPosition(3)]
        ChangementParametreContrat = 4,

        /// <summary>
        ///Transmission par le nouvel employeur d'un nouveau contrat dans la succession d'un CDD d'usage
        /// </summary>
        [EnumMemberPosition(4)]
        TransmissionNouveauContrat = 5,

        /// <summary>
        ///Appel du taux PAS
        /// </summary>
        [EnumMemberPosition(5)]
        AppelTauxPAS = 6,

        /// <summary>
        ///ChangementTiersLogiciel
        /// </summary>
        [EnumMemberPosition(6)]
        ChangementTiersLogiciel = 7,
        [EnumMemberPosition(7)] Stagiaire = 8,
    }

    /// <summary>
    /// Motif des arrêts de travail, pour DADS-U
    /// </summary>
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum MotifArretTravailDSN : short
    {
        /// <summary>
        ///Maladie
        /// </summary>
        [EnumMemberPosition(0)]
        Maladie = 1,

        /// <summary>
        ///Maternité
        /// </summary>
        [EnumMemberPosition(1)]
        Maternite = 2,

        /// <summary>
        ///Paternité
        /// </summary>
        [EnumMemberPosition(2)]
        Paternite = 3,

        /// <summary>
        ///Accident de trajet
        /// </summary>
        [EnumMemberPosition(3)]
        AccidentTrajet = 4,

        /// <summary>
        ///Maladie professionnelle
        /// </summary>
        [EnumMemberPosition(4)]
        MaladieProfessionnelle = 5,

        /// <summary>
        ///Accident du travail
        /// </summary>
        [EnumMemberPosition(5)]
        AccidentTravail = 6,

        /// <summary>
        ///Enceinte
        /// </summary>
        [EnumMemberPosition(6)]
        Enceinte = 7,

        /// <summary>
        ///Temps partiel thérapeutique
        /// </summary>
        [EnumMemberPosition(7)]
        TempsPartielTherapeutique = 8,

        /// <summary>
        ///Adoption
        /// </summary>
        [EnumMemberPosition(8)]
        Adoption = 9,

        /// <summary>
        ///Congé suite maladie en service
        /// </summary>
        [EnumMemberPosition(9)]
        CongeSuiteMaladieService = 10,

        /// <summary>
        ///Congé maladie de guerre
        /// </summary>
        [EnumMemberPosition(10)]
        CongeMaladieGuerre = 11,

        /// <summary>
        ///Congé longue durée
        /// </summary>
        [EnumMemberPosition(11)]
        CongeLongueDuree = 12,

        /// <summary>
        ///Congé longue maladie
        /// </summary>
        [EnumMemberPosition(12)]
        CongeLongueMaladie = 13,

        /// <summary>
        ///Congé d'invalidité temporaire
        /// </summary>
        [EnumMemberPosition(13)]
        CongeInvaliditeTemporaire = 14,

        /// <summary>
        ///Temps partiel Th. Maladie (usage Elu)
        /// </summary>
        [EnumMemberPosition(14)]
        TempsPartielThMaladie = 15,

        /// <summary>
        ///Temps partiel Th Accident du travail (Elu)
        /// </summary>
        [EnumMemberPosition(15)]
        TempsPartielThAccidentTravail = 16,

        /// <summary>
        ///Temps partiel Th Accident de trajet  (Elu)
        /// </summary>
        [EnumMemberPosition(16)]
        TempsPartielThAccidentTrajet = 17,

        /// <summary>
        ///Temps partiel Th Maladie Professionnelle (usage Elu)
        /// </summary>
        [EnumMemberPosition(17)]
        TempsPartielThMaladieProfessionnelle = 18,

        /// <summary>
        ///Décès enfant
        /// </summary>
        [EnumMemberPosition(18)]
        DeuilEnfant = 19
    }

    /// <summary>
    /// Représente les périodicités possibles d'une DSN
    /// </summary>
    [EnumSqlType(typeof(string), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings), StringLength = 0)]
    [EnumOrderedMembers(true)]
    public enum PeriodiciteDSN
    {
        /// <code>Mensuelle</code>
        [EnumMemberPosition(0)]
        [EnumMemberSqlValue("Mensuelle")]
        Mensuel,

        /// <code>Trimestrielle</code>
        [EnumMemberPosition(1)]
        [EnumMemberSqlValue("Trimestrielle")]
        Trimestriel,

        /// <code>Semestrielle</code>
        [EnumMemberPosition(2)]
        [EnumMemberSqlValue("Semestrielle")]
        Semestriel,

        /// <code>Annuelle</code>
        [EnumMemberPosition(3)]
        [EnumMemberSqlValue("Annuelle")]
        Annuel,
        [EnumMemberPosition(0)]
        Menusuelle = Mensuel,
        [EnumMemberPosition(1)]
        Trimestrielle = Trimestriel,
        [EnumMemberPosition(2)]
        Semestrielle = Semestriel,
        [EnumMemberPosition(3)]
        Annuelle = Annuel,
    }

    /// <summary>
    /// Représente les codes de contexte possibles pour un salarié options DSN
    /// </summary>
    [EnumSqlType(typeof(string), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings), StringLength = 2)]
    [EnumOrderedMembers(true)]
    public enum OptionCodeContexte
    {
        /// <code>01</code>
        [EnumMemberPosition(0)]
        [EnumMemberSqlValue("01")]
        GroupeAttribution,

        /// <code>02</code>
        [EnumMemberPosition(1)]
        [EnumMemberSqlValue("02")]
        GroupeLeveeOption,

        /// <code>03</code>
        [EnumMemberPosition(2)]
        [EnumMemberSqlValue("03")]
        Aucun
    }

    #endregion Enumérations
}
