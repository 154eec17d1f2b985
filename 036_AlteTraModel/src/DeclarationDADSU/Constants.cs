/*
 * Enumerations for the DADS-U declaration model, each stored as a 16-bit integer: message kinds,
 * value origins, periodicities, withholding modes, statuses, group display modes, declaration
 * types and format versions. Every enum carries EnumSqlType with Int16, which matches its short
 * underlying type, names DeclarationDADSUBaseStrings as its resource holder, and is marked
 * EnumOrderedMembers. Every member has an EnumMemberPosition. Six of the eight enums add aliases
 * that reuse another member's value and repeat its position. A stored number therefore carries the
 * same value and sort position whichever name wrote it, and comparing two aliases with == is
 * always true. Because aliases share a value, turning such a number back into a name through Enum
 * methods may yield any of its names.
 */
using Sage.Shared.Core;
using System;

namespace AlteTra.Model.DeclarationDADSU
{
    /// <summary>
    /// MessageDADSU runs from 0 to 50, and each member's position equals its value (Fichier = 27
    /// sits at position 27), so position order matches numeric order. Some numbers have several
    /// names: four names store 1 (Complete, Nominatif, SIGNATURE_DECLARATION, _Complete) and four
    /// store 8 (AttestationEmployeur, AttestationEmploi, _AED, AED). A stored 1 or 8 keeps no trace
    /// of which name was assigned.
    /// </summary>
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationDADSUBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum MessageDADSU : short
    {
        /// <summary>
        /// Aucun
        /// </summary>
        [EnumMemberPosition(0)]
        Aucun = 0,

        /// <summary>
        /// Complète
        /// </summary>
        [EnumMemberPosition(1)]
        Complete = 1,

        /// <summary>
        /// Travaux à domicile
        /// </summary>
        [EnumMemberPosition(2)]
        TDS = 2,

        /// <summary>
        /// Honoraires seuls (pour professions libérales non assujetties à TDS)
        /// </summary>
        [EnumMemberPosition(3)]
        HonorairesSeuls = 3,

        /// <summary>
        /// Information retenue à la source
        /// </summary>
        [EnumMemberPosition(4)]
        IRC = 4,

        /// <summary>
        /// Information impôt prélevé à la source
        /// </summary>
        [EnumMemberPosition(5)]
        IP = 5,

        /// <summary>
        /// Caisses de congés intempéries du secteur du bâtiment et des travaux publics (CIBTP)
        /// </summary>
        [EnumMemberPosition(6)]
        CaissesCongesIntemperiesBTP = 6,

        /// <summary>
        /// Régime agricole
        /// </summary>
        [EnumMemberPosition(7)]
        MSA = 7,

        /// <summary>
        /// Employeur ponctuel (pour les dockers)
        /// </summary>
        [EnumMemberPosition(8)]
        AttestationEmployeur = 8,
        /// <summary>
        /// Alias of AttestationEmployeur with the same value 8 and position 8, so a switch
        /// statement cannot list both as separate cases.
        /// </summary>
        [EnumMemberPosition(8)]
        AttestationEmploi = AttestationEmployeur,
        /// <summary>
        /// Nominatif takes Complete's value 1. With SIGNATURE_DECLARATION and _Complete below, four
        /// names map to the single stored value 1.
        /// </summary>
        [EnumMemberPosition(1)]
        Nominatif = Complete,
        [EnumMemberPosition(1)]
        SIGNATURE_DECLARATION = Complete,
        /// <summary>
        /// Members with their own numbers resume here at 9. The highest number in use is 50
        /// (EnvoiReussiMultiple), and any member given a number already in use becomes an alias
        /// rather than a new value.
        /// </summary>
        [EnumMemberPosition(9)]
        GroupeXXReprise = 9,
        [EnumMemberPosition(10)]
        PourNetSocial = 10,
        /// <summary>
        /// _Complete opens a block of underscore aliases, each pointing at a base member above and
        /// copying its position: 1, 3, 6, 5, 4, 2 and 8 in turn.
        /// </summary>
        [EnumMemberPosition(1)]
        _Complete = Complete,
        [EnumMemberPosition(3)]
        _HonorairesAssociations = HonorairesSeuls,
        [EnumMemberPosition(6)]
        _CaisseConge = CaissesCongesIntemperiesBTP,
        [EnumMemberPosition(5)]
        _InactifProtege = IP,
        [EnumMemberPosition(4)]
        _IndemniteResidenceCooperant = IRC,
        [EnumMemberPosition(2)]
        _TransitionDemission_TDS = TDS,
        [EnumMemberPosition(8)]
        _AED = AttestationEmployeur,
        /// <summary>
        /// AED and _AED both equal AttestationEmployeur, so the names with and without the
        /// underscore store the same 8.
        /// </summary>
        [EnumMemberPosition(8)]
        AED = AttestationEmployeur,
        /// <summary>
        /// Members 11 to 50 are written one per line and keep position equal to value, so the next
        /// free number is 51.
        /// </summary>
        [EnumMemberPosition(11)] DADSU_S2_CompleteTDSSalaries = 11,
        [EnumMemberPosition(12)] DADSU_S2_CompleteTDSSalariesCUI = 12,
        [EnumMemberPosition(13)] DADSU_Maritime_Majorent = 13,
        [EnumMemberPosition(14)] DADSU_Majorent = 14,
        [EnumMemberPosition(15)] DADSU_Majorent_CUI = 15,
        [EnumMemberPosition(16)] DADSU_KIOSQUE = 16,
        [EnumMemberPosition(17)] OPS = 17,
        [EnumMemberPosition(18)] ArchivageMensuelManuel = 18,
        [EnumMemberPosition(19)] CalculReglementation = 19,
        [EnumMemberPosition(20)] SimulationPaie = 20,
        [EnumMemberPosition(21)] Calculs = 21,
        [EnumMemberPosition(22)] ModificationChamps = 22,
        [EnumMemberPosition(23)] MAJContrat = 23,
        [EnumMemberPosition(24)] ArchivageDernierBulletin = 24,
        [EnumMemberPosition(25)] DeclareDADSU = 25,
        [EnumMemberPosition(26)] Fichier_Invoqué = 26,
        [EnumMemberPosition(27)] Fichier = 27,
        [EnumMemberPosition(28)] Normal = 28,
        [EnumMemberPosition(29)] AucunSalarieTraite = 29,
        [EnumMemberPosition(30)] SalarieNonTraite = 30,
        [EnumMemberPosition(31)] PasDeSalarieSortiTrimestreCivilDansEntreprise = 31,
        [EnumMemberPosition(32)] Salarie = 32,
        [EnumMemberPosition(33)] NormaleDSNSEF = 33,
        [EnumMemberPosition(34)] Rectificative_SEF = 34,
        [EnumMemberPosition(35)] Factures = 35,
        [EnumMemberPosition(36)] OAC_CTL = 36,
        [EnumMemberPosition(37)] ERD = 37,
        [EnumMemberPosition(38)] EDN = 38,
        [EnumMemberPosition(39)] OAC_SP = 39,
        [EnumMemberPosition(40)] Recours = 40,
        [EnumMemberPosition(41)] Rectificative = 41,
        [EnumMemberPosition(42)] Annuelle = 42,
        [EnumMemberPosition(43)] NormalM = 43,
        [EnumMemberPosition(44)] Premier = 44,
        [EnumMemberPosition(45)] Retraite = 45,
        [EnumMemberPosition(46)] SituationCharge = 46,
        [EnumMemberPosition(47)] AutreAEM = 47,
        [EnumMemberPosition(48)] Intermittent = 48,
        [EnumMemberPosition(49)] CreationCAV07R11 = 49,
        [EnumMemberPosition(50)] EnvoiReussiMultiple = 50,
    }

    /// <summary>
    /// OrigineValeurDADSU has seven distinct values, 0 to 6, with no aliases, and each position
    /// equals its value.
    /// </summary>
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationDADSUBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum OrigineValeurDADSU : short
    {
        /// <summary>
        /// Calculée via cahier technique
        /// </summary>
        [EnumMemberPosition(0)]
        CahierTechnique = 0,

        /// <summary>
        /// Calculée manuellement
        /// </summary>
        [EnumMemberPosition(1)]
        Calculee = 1,

        /// <summary>
        /// Valeurs stockées dans les cases
        /// </summary>
        [EnumMemberPosition(2)]
        Stockee = 2,

        /// <summary>
        /// Donnée de paie
        /// </summary>
        [EnumMemberPosition(3)]
        DonneePaie = 3,

        /// <summary>
        /// Donnée de la DADS-U
        /// </summary>
        [EnumMemberPosition(4)]
        DonneeDADSU = 4,

        /// <summary>
        /// Somme de toutes les lignes
        /// </summary>
        [EnumMemberPosition(5)]
        Somme = 5,

        /// <summary>
        /// DADS-U Précédente
        /// </summary>
        [EnumMemberPosition(6)]
        DADSUPrecedente = 6
    }

    /// <summary>
    /// PeriodiciteDADSU stores seven distinct numbers, 0 to 6, under ten names, and its three
    /// aliases reuse 1, 2 and 4. Positions equal values, so Quinzaine (5) and MensuelReparti100H
    /// (6) sort after Evenementielle even though they are declared after the aliases.
    /// </summary>
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationDADSUBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum PeriodiciteDADSU : short
    {
        /// <summary>
        /// Annuelle
        /// </summary>
        [EnumMemberPosition(0)]
        Annuelle = 0,

        /// <summary>
        /// Mensuelle
        /// </summary>
        [EnumMemberPosition(1)]
        Mensuelle = 1,

        /// <summary>
        /// Trimestrielle
        /// </summary>
        [EnumMemberPosition(2)]
        Trimestrielle = 2,

        /// <summary>
        /// Semestrielle
        /// </summary>
        [EnumMemberPosition(3)]
        Semestrielle = 3,

        /// <summary>
        /// Evenementielle
        /// </summary>
        [EnumMemberPosition(4)]
        Evenementielle = 4,
        /// <summary>
        /// Ponctuelle is Evenementielle under another name, and both store 4.
        /// </summary>
        [EnumMemberPosition(4)]
        Ponctuelle = Evenementielle,
        /// <summary>
        /// MensuelDUCS stores 1 like Mensuelle, and TrimestrielLObs below stores 2 like
        /// Trimestrielle.
        /// </summary>
        [EnumMemberPosition(1)]
        MensuelDUCS = Mensuelle,
        [EnumMemberPosition(2)]
        TrimestrielLObs = Trimestrielle,
        [EnumMemberPosition(5)]
        Quinzaine = 5,
        [EnumMemberPosition(6)]
        MensuelReparti100H = 6,

    }

    /// <summary>
    /// RetenueSource has only three distinct values, each with three names. Aucun, None and
    /// PasDePrelevement are 0; DispenseRetenueSource, Despotes and TauxLocal are 1;
    /// TauxReduitRetenueSource, Remunerations and TauxReduit are 2. A test against one name also
    /// matches the other two.
    /// </summary>
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationDADSUBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum RetenueSource : short
    {
        /// <summary>
        /// Aucun
        /// </summary>
        [EnumMemberPosition(0)]
        Aucun = 0,

        /// <summary>
        /// Dispense de retenue à la source
        /// </summary>
        [EnumMemberPosition(1)]
        DispenseRetenueSource = 1,

        /// <summary>
        /// Taux réduit de retenue à la source
        /// </summary>
        [EnumMemberPosition(2)]
        TauxReduitRetenueSource = 2,
        [EnumMemberPosition(0)]
        None = Aucun,
        [EnumMemberPosition(0)]
        PasDePrelevement = Aucun,
        [EnumMemberPosition(1)]
        Despotes = DispenseRetenueSource,
        [EnumMemberPosition(1)]
        TauxLocal = DispenseRetenueSource,
        [EnumMemberPosition(2)]
        Remunerations = TauxReduitRetenueSource,
        [EnumMemberPosition(2)]
        TauxReduit = TauxReduitRetenueSource,
    }

    /// <summary>
    /// StatutDADSU has three stored values, 0, 1 and 2, and each position equals its value.
    /// </summary>
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationDADSUBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum StatutDADSU : short
    {
        /// <summary>
        /// En Cours
        /// </summary>
        [EnumMemberPosition(0)]
        EnCours = 0,

        /// <summary>
        /// Envoyée
        /// </summary>
        [EnumMemberPosition(1)]
        Envoyee = 1,
        /// <summary>
        /// VALIDEE is Envoyee under another name, so both are stored as 1.
        /// </summary>
        [EnumMemberPosition(1)]
        VALIDEE = Envoyee,
        [EnumMemberPosition(2)] Historique = 2,
    }

    /// <summary>
    /// TypeAffichageGroupeDADSU has three distinct values, 0 to 2, with no aliases, and each
    /// position equals its value.
    /// </summary>
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationDADSUBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum TypeAffichageGroupeDADSU : short
    {
        /// <summary>
        /// Simple
        /// </summary>
        [EnumMemberPosition(0)]
        Simple = 0,

        /// <summary>
        /// Tableau
        /// </summary>
        [EnumMemberPosition(1)]
        Tableau = 1,

        /// <summary>
        /// AjoutSuppression
        /// </summary>
        [EnumMemberPosition(2)]
        AjoutSuppression = 2
    }

    /// <summary>
    /// TypeDeclarationDADSU is the only enum here with no member valued 0. Its values run 51, 52,
    /// 55, 59, 60, 61 and then 62 to 70, while positions run 0 to 14, so position differs from the
    /// stored number: Complementaire is stored as 52 but sits at position 1.
    /// default(TypeDeclarationDADSU) is 0, which matches no named member.
    /// </summary>
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationDADSUBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum TypeDeclarationDADSU : short
    {
        /// <summary>
        /// Normale
        /// </summary>
        [EnumMemberPosition(0)]
        Normale = 51,

        /// <summary>
        /// Complémentaire
        /// </summary>
        [EnumMemberPosition(1)]
        Complementaire = 52,

        /// <summary>
        /// "néant"
        /// </summary>
        [EnumMemberPosition(2)]
        Neant = 55,

        /// <summary>
        /// annule et remplace
        /// </summary>
        [EnumMemberPosition(3)]
        AnnuleRemplace = 59,

        /// <summary>
        /// corrective
        /// </summary>
        [EnumMemberPosition(4)]
        Corrective = 60,

        /// <summary>
        /// annule
        /// </summary>
        [EnumMemberPosition(5)]
        Annule = 61,
        /// <summary>
        /// ImportAutoAED, SignalementCessionRupture, VERSEMENTS_APPOINT and _Normale below all
        /// store 51, so five names share Normale's value and its position 0.
        /// </summary>
        [EnumMemberPosition(0)]
        ImportAutoAED = Normale,
        [EnumMemberPosition(0)]
        SignalementCessionRupture = Normale,
        [EnumMemberPosition(0)]
        VERSEMENTS_APPOINT = Normale,
        [EnumMemberPosition(0)]
        _Normale = Normale,
        /// <summary>
        /// _Complementaire through _Annule mirror the remaining base members one for one, value and
        /// position included. For example, _Neant is 55 at position 2.
        /// </summary>
        [EnumMemberPosition(1)]
        _Complementaire = Complementaire,
        [EnumMemberPosition(2)]
        _Neant = Neant,
        [EnumMemberPosition(3)]
        _AnnuleEtRemplace = AnnuleRemplace,
        [EnumMemberPosition(4)]
        _Corrective = Corrective,
        [EnumMemberPosition(5)]
        _Annule = Annule,
        /// <summary>
        /// Members from N4DS on take fresh values 62 to 70, with position equal to value minus 56:
        /// N4DS is 62 at position 6, and DSN is 70 at position 14.
        /// </summary>
        [EnumMemberPosition(6)] N4DS = 62,
        [EnumMemberPosition(7)] Attestation = 63,
        [EnumMemberPosition(8)] RedressementAvecProvenanceConnue = 64,
        [EnumMemberPosition(9)] NormalFine = 65,
        [EnumMemberPosition(10)] DSNAvecIndicateurControle = 66,
        [EnumMemberPosition(11)] AccessRights = 67,
        [EnumMemberPosition(12)] DADSReguliere = 68,
        [EnumMemberPosition(13)] ArchiveCentrale = 69,
        [EnumMemberPosition(14)] DSN = 70,
    }

    /// <summary>
    /// In VersionDADSU, values 0 to 12 follow declaration order with position equal to value, and
    /// _400 adds 13. Undefined is -1 but has position 14, so it sorts last by position while being
    /// smallest by value. default(VersionDADSU) is 0, which is V08R10, not Undefined.
    /// </summary>
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationDADSUBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum VersionDADSU : short
    {
        /// <summary>
        /// V08R10 (08/2007)
        /// </summary>
        [EnumMemberPosition(0)]
        V08R10 = 0,

        /// <summary>
        /// V01X06 (01/2008)
        /// </summary>
        [EnumMemberPosition(1)]
        V01X06 = 1,

        /// <summary>
        /// V01X07 (09/2008)
        /// </summary>
        [EnumMemberPosition(2)]
        V01X07 = 2,

        /// <summary>
        /// V01X08 (02/2009)
        /// </summary>
        [EnumMemberPosition(3)]
        V01X08 = 3,

        /// <summary>
        /// V01X09 (08/2009)
        /// </summary>
        [EnumMemberPosition(4)]
        V01X09 = 4,

        /// <summary>
        /// V01X10 (01/2010)
        /// </summary>
        [EnumMemberPosition(5)]
        V01X10 = 5,

        /// <summary>
        /// V01X11 (03/2011)
        /// </summary>
        [EnumMemberPosition(6)]
        V01X11 = 6,

        /// <summary>
        /// V01X12 (07/2012)
        /// </summary>
        [EnumMemberPosition(7)]
        V01X12 = 7,

        /// <summary>
        /// V01X13 (03/2013)
        /// </summary>
        [EnumMemberPosition(8)]
        V01X13 = 8,

        /// <summary>
        /// V01X14 (04/2014)
        /// </summary>
        [EnumMemberPosition(9)]
        V01X14 = 9,

        /// <summary>
        /// V01X15 (05/2015)
        /// </summary>
        [EnumMemberPosition(10)]
        V01X15 = 10,

        /// <summary>
        /// V01X16 (11/2016)
        /// </summary>
        [EnumMemberPosition(11)]
        V01X16 = 11,

        /// <summary>
        /// V01X17 (04/2017)
        /// </summary>
        [EnumMemberPosition(12)]
        V01X17 = 12,
        /// <summary>
        /// v019_01 stores 4 like V01X09, and _2010 below stores 5 like V01X10. Both copy their
        /// target's position.
        /// </summary>
        [EnumMemberPosition(4)]
        v019_01 = V01X09,
        [EnumMemberPosition(5)]
        _2010 = V01X10,
        [EnumMemberPosition(13)]
        _400 = 13,
        [EnumMemberPosition(14)]
        Undefined = -1,
    }
}
