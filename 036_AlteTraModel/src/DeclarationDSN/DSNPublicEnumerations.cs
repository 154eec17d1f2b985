namespace AlteTra.Model.DeclarationDSN
{
    using System.Diagnostics.CodeAnalysis;

    using AlteTra.Model.Dossier;
    using AlteTra.Model.Main;
    using Sage.Shared.Core;

    /// <summary>
    /// Version de la norme DSN.
    /// </summary>
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum VersionDSN : short
    {
        /// <summary>
        /// Phase 1 version 1.
        /// </summary>
        [EnumMemberPosition(0)]
        PHASE1V1 = 0,

        /// <summary>
        /// P02V01.
        /// </summary>
        [EnumMemberPosition(1)]
        P02V01 = 1,

        /// <summary>
        /// P03V01.
        /// </summary>
        [EnumMemberPosition(2)]
        P03V01 = 2,

        /// <summary>
        /// P18V01.
        /// </summary>
        [EnumMemberPosition(3)]
        P18V01 = 3,

        /// <summary>
        /// P19V01.
        /// </summary>
        [EnumMemberPosition(4)]
        P19V01 = 4,

        /// <summary>
        /// P20V01.
        /// </summary>
        [EnumMemberPosition(5)]
        P20V01 = 5,

        /// <summary>
        /// P21V01.
        /// </summary>
        [EnumMemberPosition(6)]
        P21V01 = 6,

        /// <summary>
        /// P22V01.
        /// </summary>
        [EnumMemberPosition(7)]
        P22V01 = 7,

        /// <summary>
        /// P23V01.
        /// </summary>
        [EnumMemberPosition(8)]
        P23V01 = 8,

        /// <summary>
        /// P24V01.
        /// </summary>
        [EnumMemberPosition(9)]
        P24V01 = 9,

        /// <summary>
        /// P25V01.
        /// </summary>
        [EnumMemberPosition(10)]
        P25V01 = 10,

        /// <summary>
        /// P26V01.
        /// </summary>
        [EnumMemberPosition(11)]
        P26V01 = 11,
        [EnumMemberPosition(12)]
        Aucune = -1,
        [EnumMemberPosition(3)]
        V6 = P18V01,
        [EnumMemberPosition(1)]
        V2 = P02V01,
        [EnumMemberPosition(0)]
        V01N01S01 = PHASE1V1,
        [EnumMemberPosition(2)]
        V01N03S01 = P03V01,
        [EnumMemberPosition(3)]
        P03V02 = P18V01,
        [EnumMemberPosition(3)]
        Revision11 = P18V01,
        [EnumMemberPosition(6)]
        V20201201 = P21V01,
        [EnumMemberPosition(9)]
        V20240101 = P24V01,
        [EnumMemberPosition(1)]
        V20150201 = P02V01,
        [EnumMemberPosition(9)]
        Version10 = P24V01,
        [EnumMemberPosition(6)]
        v41 = P21V01,
        [EnumMemberPosition(10)]
        v81 = P25V01,
        [EnumMemberPosition(11)]
        v91 = P26V01,
        [EnumMemberPosition(2)]
        DSN008 = P03V01,
        [EnumMemberPosition(1)]
        Version2 = P02V01,
        [EnumMemberPosition(2)]
        Version3 = P03V01,
        [EnumMemberPosition(8)]
        V23_1 = P23V01,
        [EnumMemberPosition(2)]
        DSN2013_V3 = P03V01,
        [EnumMemberPosition(2)]
        DSNP3 = P03V01,
        [EnumMemberPosition(1)]
        Version02 = P02V01,
        [EnumMemberPosition(7)]
        Version_16 = P22V01,
    }

    /// <summary>
    /// Version PASRAU.
    /// </summary>
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings))]
    [EnumOrderedMembersAttribute(true)]
    public enum VersionPASRAU : short
    {
        /// <summary>
        /// P18V01.
        /// </summary>
        [EnumMemberPosition(0)]
        P18V01 = 0,

        /// <summary>
        /// P20V01.
        /// </summary>
        [EnumMemberPosition(1)]
        P20V01 = 1,

        /// <summary>
        /// P20V02.
        /// </summary>
        [EnumMemberPosition(2)]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "V02", Justification = "Reviewed. Suppression is OK here.")]
        P20V02 = 2,

        /// <summary>
        /// P21V01.
        /// </summary>
        [EnumMemberPosition(3)]
        P21V01 = 3,

        /// <summary>
        /// P23V01.
        /// </summary>
        [EnumMemberPosition(4)]
        P23V01 = 4,

        /// <summary>
        /// P24V01.
        /// </summary>
        [EnumMemberPosition(5)]
        P24V01 = 5,

        /// <summary>
        /// P25V01.
        /// </summary>
        [EnumMemberPosition(6)]
        P25V01 = 6,

        /// <summary>
        /// P26V01.
        /// </summary>
        [EnumMemberPosition(7)]
        P26V01 = 7
    }

    /// <summary>
    /// Statut de déclaration d'un établissement.
    /// </summary>
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum TypeDeclarationDSNEtablissement : short
    {
        /// <summary>
        /// Déclaration normale.
        /// </summary>
        [EnumMemberPosition(0)]
        Normal = 0,

        /// <summary>
        /// Déclaration de néant.
        /// </summary>
        [EnumMemberPosition(1)]
        Neant = 1,

        /// <summary>
        /// L'établissement n'a pas de DSN à émettre.
        /// </summary>
        [EnumMemberPosition(2)]
        NePasDeclarer = 2,

        /// <summary>
        /// Déclaration normale PASRAU.
        /// </summary>
        [EnumMemberPosition(3)]
        NormalPASRAU = 3,

        /// <summary>
        /// Déclaration de néant PASRAU.
        /// </summary>
        [EnumMemberPosition(4)]
        NeantPASRAU = 4,
        [EnumMemberPosition(0)]
        Normale = Normal,
        [EnumMemberPosition(5)] SRAE = 5,
        [EnumMemberPosition(6)] PAETH = 6,
        [EnumMemberPosition(7)] CTR = 7,
        [EnumMemberPosition(8)] DSS = 8,
        [EnumMemberPosition(9)] PhysiqueASocial = 9,
        [EnumMemberPosition(10)] PhysiqueASocialPas = 10,
        [EnumMemberPosition(11)] Gerant = 11,
        [EnumMemberPosition(12)] DsnMensuelleComplementaire = 12,
        [EnumMemberPosition(13)] SansAttestation = 13,
    }

    /// <summary>
    /// Régime de déclaration DSN.
    /// </summary>
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum RegimeDeclarationDSN : short
    {
        /// <summary>
        /// Régime Géneral URSSAF.
        /// </summary>
        [EnumMemberPosition(0)]
        General = 0,

        /// <summary>
        /// Régime Agricole MSA.
        /// </summary>
        [EnumMemberPosition(1)]
        Agricole = 1,
        [EnumMemberPosition(0)]
        RegimeGeneral = General,
        [EnumMemberPosition(0)]
        Generale = General,
        [EnumMemberPosition(0)]
        DSN_RG_10 = General,
        [EnumMemberPosition(0)]
        ArrcoAgirc = General,
        [EnumMemberPosition(2)]
        Agent = 3,
        [EnumMemberPosition(3)]
        Tiers = 4,
        [EnumMemberPosition(4)]
        Prive = 5,
        [EnumMemberPosition(5)]
        FNC = 6,
        [EnumMemberPosition(6)] RectificationAnnee = 7,
    }

    /// <summary>
    /// Statut de la déclaration DSN.
    /// </summary>
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum StatutDSN : short
    {
        /// <summary>
        /// DSN en cours.
        /// </summary>
        [EnumMemberPosition(0)]
        EnCours = 0,

        /// <summary>
        /// DSN envoyée.
        /// </summary>
        [EnumMemberPosition(1)]
        Envoyee = 1,
        [EnumMemberPosition(1)]
        Envoye = Envoyee,
        [EnumMemberPosition(1)]
        Transmise = Envoyee,
        [EnumMemberPosition(1)]
        REPRIS = Envoyee,
        [EnumMemberPosition(2)] Historique = 2,
    }

    /// <summary>
    /// Type de la déclaration DSN.
    /// </summary>
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum TypeDeclarationDSN : short
    {
        /// <summary>
        /// Déclaration normale.
        /// </summary>
        [EnumMemberPosition(0)]
        Normale = 1,

        /// <summary>
        /// Déclaration de néant.
        /// </summary>
        [EnumMemberPosition(1)]
        Neant = 2,

        /// <summary>
        /// Déclaration annulée mais remplacée.
        /// </summary>
        [EnumMemberPosition(2)]
        AnnuleRemplace = 3,

        /// <summary>
        /// Déclaration annulée sans remplacement.
        /// </summary>
        [EnumMemberPosition(3)]
        Annule = 4,

        /// <summary>
        /// Déclaration annulée mais remplacée par une déclaration de néant.
        /// </summary>
        [EnumMemberPosition(4)]
        AnnuleRemplaceNeant = 5,
        [EnumMemberPosition(3)]
        Annulation = Annule,
        [EnumMemberPosition(2)]
        AnnulationRemplacement = AnnuleRemplace,
        [EnumMemberPosition(4)]
        AnnulationRemplacementNeant = AnnuleRemplaceNeant,
        [EnumMemberPosition(5)] Definitive = 6,
        [EnumMemberPosition(6)] AttestationFinContratAei = 7,
    }

    /// <summary>
    /// Type paiement DSN.
    /// </summary>
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum TypePaiementDSN : short
    {
        /// <summary>
        /// indemnité maladie
        /// </summary>
        [EnumMemberPosition(0)]
        IndemniteMaladie = 0,

        /// <summary>
        /// Paiement ASP
        /// </summary>
        [EnumMemberPosition(1)]
        PaiementASP = 1,
        [EnumMemberPosition(0)]
        ICS_Internement = IndemniteMaladie,
    }

    /// <summary>
    /// Statut du groupe d'actions dans la DSN.
    /// </summary>
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum StatutGroupeDSN : short
    {
        /// <summary>
        /// Non renseigné.
        /// </summary>
        [EnumMemberPosition(0)]
        Inconnu = 0,

        /// <summary>
        /// Généré par la paie.
        /// </summary>
        [EnumMemberPosition(1)]
        GenerePaie = 1,

        /// <summary>
        /// Généré par la paie mais exclu de la DSN.
        /// </summary>
        [EnumMemberPosition(2)]
        GenerePaieExclu = 2,

        /// <summary>
        /// Saisi par l'utilisateur.
        /// </summary>
        [EnumMemberPosition(3)]
        SaisiUtilisateur = 3,

        /// <summary>
        /// Vide pour saisie par l'utilisateur.
        /// </summary>
        [EnumMemberPosition(4)]
        VidePourSaisie = 4
    }

    /// <summary>
    /// Type Action dans DSN.
    /// </summary>
    [EnumSqlType(typeof(byte), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum TypeActionnariatDSN : byte
    {
        /// <summary>
        /// Action.
        /// </summary>
        [EnumMemberPosition(0)]
        Action = 1,

        /// <summary>
        /// Option.
        /// </summary>
        [EnumMemberPosition(1)]
        Option = 2,

        /// <summary>
        /// BonSouscripton.
        /// </summary>
        [EnumMemberPosition(2)]
        BonSouscription = 3,
        
        /// <summary>
        /// Aucun.
        /// </summary>
        [EnumMemberPosition(3)]
        Aucun = 0
    }

    /// <summary>
    /// Provenance du contact déclaré.
    /// </summary>
    [EnumSqlType(typeof(byte), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum ProvenanceContactDeclareDSN : byte
    {
        /// <summary>
        /// Aucun.
        /// </summary>
        [EnumMemberPosition(0)]
        Aucun = 0,

        /// <summary>
        /// Etablissement.
        /// </summary>
        [EnumMemberPosition(1)]
        Etablissement = 1,

        /// <summary>
        /// Tiers payant.
        /// </summary>
        [EnumMemberPosition(2)]
        TiersPayant = 2,

        /// <summary>
        /// Contact Déclaration.
        /// </summary>
        [EnumMemberPosition(3)]
        ContactDeclaration = 3,

        /// <summary>
        /// Autre conact de declaration CRM.
        /// </summary>
        [EnumMemberPosition(4)]
        AutreContactDeclareCRM = 4
    }

    /// <summary>
    /// Trie de l'état des versements.
    /// </summary>
    [EnumOrderedMembers(true)]
    public enum TrieEtatVersement : short
    {
        /// <summary>
        /// Par établissement.
        /// </summary>
        [EnumMemberPosition(0)]
        Etablissement = 0,

        /// <summary>
        /// Par organisme.
        /// </summary>
        [EnumMemberPosition(1)]
        Organisme = 1
    }
}
