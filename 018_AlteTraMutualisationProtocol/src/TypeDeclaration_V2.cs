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
        /// <summary>
        /// Sits past the last real kind, so it can bound loops or range checks; new kinds belong
        /// before it.
        /// </summary>
        DeclarationMax = 11
    }
}
