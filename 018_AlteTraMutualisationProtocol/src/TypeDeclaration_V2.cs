/*
 * Lists declaration types with explicit integer codes from 0 to 15, and several names are aliases
 * that share a code with an earlier member. Because an alias holds the same value as its target,
 * comparing or switching on the two cannot tell them apart, and ToString on that value returns
 * only one of the names.
 */
namespace AlteTra.MutualisationProtocol
{ 
    /// <summary>
    /// Type de déclaration
    /// </summary>
    public enum TypeDeclaration_V2
    {
        Import = 0,
        DSIJ = 1,
        DADSU = 2,
        AttestationEmployeur = 3,
        CICE = 4,
        DSN_Toutes = 5,
        DSN_Mensuelle = 6,
        DSN_ArretTravail = 7,
        DSN_RuptureContrat = 8,
        DSN_Chomage = 9,
        DTS_MSA = 10,
        DeclarationMax = 11,
        // Noms repris par le programme de bureau : alias de même sens, nouveaux types ensuite
        DSIJ_SIRET = DSIJ,
        AED = AttestationEmployeur,
        DSN = DSN_Toutes,
        DSN_MENSUELLE = DSN_Mensuelle,
        DSNMens = DSN_Mensuelle,
        DSNFinMois = DSN_Mensuelle,
        DSN_ARRETTRAIL = DSN_ArretTravail,
        DSN_FIN_CONTRAT = DSN_RuptureContrat,
        DSNFAE = DSN_RuptureContrat,
        DSN_CHOMAGE_PROV = DSN_Chomage,
        MSAFinMois = DTS_MSA,
        DSN_PASRAU = 12,
        DSN_VARIABLE = 13,
        DSNSoci = 14,
        DSNPrev = 15,
        /// <summary>
        /// Both of these names equal 12, the same code as DSN_PASRAU.
        /// </summary>
        DsnModelG = DSN_PASRAU,
        DsnModelGMens = DSN_PASRAU
    }
}
