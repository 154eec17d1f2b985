/*
 * Identifies the kind of declaration message as short values from 0 to 32. The explicitly numbered
 * members are followed by alias names that reuse earlier values, chiefly AttestationEmployeur (8).
 */
namespace AlteTra.CalculsDADSU.Main
{
    public enum MessageDADSU_Cahier : short
    {
        /// <summary>
        /// Aucun 
        /// </summary>
        Aucun = 0,
        /// <summary>
        /// Complete 
        /// </summary>
        Complete = 1,
        /// <summary>
        /// TDS 
        /// </summary>
        TDS = 2,
        /// <summary>
        /// HonorairesSeuls 
        /// </summary>
        HonorairesSeuls = 3,
        /// <summary>
        /// IRC 
        /// </summary>
        IRC = 4,
        /// <summary>
        /// IP 
        /// </summary>
        IP = 5,
        /// <summary>
        /// CaissesCongesIntemperiesBTP 
        /// </summary>
        CaissesCongesIntemperiesBTP = 6,
        /// <summary>
        /// MSA 
        /// </summary>
        MSA = 7,
        /// <summary>
        /// AttestationEmployeur 
        /// </summary>
        AttestationEmployeur = 8,
        /// <summary>
        /// An alias takes the number of the member it names, so Undefined equals Aucun (0) and Btp
        /// equals CaissesCongesIntemperiesBTP (6). A switch cannot hold case labels for both names.
        /// </summary>
        Undefined = Aucun,
        DeclarationIP = IP,
        DeclarationIRC = IRC,
        Btp = CaissesCongesIntemperiesBTP,
        LecteurDADSTransfertDADSUD = 9,
        /// <summary>
        /// Actualisation, VoletSocial_Message8, Creation and S90G99 all equal AttestationEmployeur
        /// (8), so they cannot be told apart once stored. ToString on 8 may return any of these
        /// names.
        /// </summary>
        Actualisation = AttestationEmployeur,
        Salarie = 11,
        SalarieModifier = 12,
        VoletSocial_Message8 = AttestationEmployeur,
        DsfMode = 14,
        ControleDADSUEmployeurPAR = 15,
        DeclarationAnticipee = 16,
        AttestationSalairesAn = 17,
        AttestationSalairesComplementaire = 18,
        AttestationSalaireSubrogation = 19,
        ArretTravail = 20,
        AttestationAbsenceMaladieIJ = 21,
        Premier = 22,
        Rectificatif = 23,
        AnnuleEtRemplace = 24,
        Creation = AttestationEmployeur,
        DADSU_S20_L10 = 26,
        DADSU_S30_L10 = 27,
        DADSU_S89_L10 = 28,
        DSN_S20_G00_20_010 = 29,
        DSN_S20_G00_20_020 = 30,
        DSN_S21_G00_XX = 31,
        DSN_S60_G00_60_002 = 32,
        S90G99 = AttestationEmployeur,
    }
}
