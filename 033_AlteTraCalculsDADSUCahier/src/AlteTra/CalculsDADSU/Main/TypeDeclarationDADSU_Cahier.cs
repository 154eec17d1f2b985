namespace AlteTra.CalculsDADSU.Main
{
    /// <summary>
    /// TypeDeclaration DADSU
    /// </summary>
    /// <remarks>
    /// Depuis V01xF, On ne peut plus passer AnnuleRemplace (59).
    /// </remarks>
    public enum TypeDeclarationDADSU_Cahier : short
    {
        /// <summary>
        /// Aucun (Enum par défaut)
        /// </summary>
        Aucun = 0,
        /// <summary>
        /// Normal (51)
        /// </summary>
        Normale = 51,
        /// <summary>
        /// Complémentaire (52)
        /// </summary>
        Complementaire = 52,
        /// <summary>
        /// Néant (55)
        /// </summary>
        Neant = 55,
        /// <summary>
        /// Anullé et Remplacé (59) (à compter de V01xD, cette valeur ne doit plus être utilisée)
        /// </summary>
        AnnuleRemplace = 59,
        /// <summary>
        /// Corrective (60)
        /// </summary>
        Corrective = 60,
        /// <summary>
        /// Annulé (61)
        /// </summary>
        Annule = 61,
        NT = Neant,
        EspeceNonTechnique = 62,
        AttestationAbsenceMaladieIJ = 63,
        AttestationSalaireSubrogation = 64,
        Declaration_White = 65,
        Declaration_W = Declaration_White,
    }
}
