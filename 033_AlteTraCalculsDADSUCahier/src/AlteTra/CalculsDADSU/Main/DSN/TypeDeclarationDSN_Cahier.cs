namespace AlteTra.CalculsDADSU.Main.DSN
{
    /// <summary>
    /// There is no zero member, so default(TypeDeclarationDSN_Cahier) matches no named value.
    /// </summary>
    public enum TypeDeclarationDSN_Cahier : short
    {
        /// <summary>
        /// Normal
        /// </summary>
        Normale = 1,
        /// <summary>
        /// Néant
        /// </summary>
        Neant = 2,
        /// <summary>
        /// Anulé et Remplacé
        /// </summary>
        AnnuleRemplace = 3,
        /// <summary>
        /// Annulé
        /// </summary>
        Annule = 4
    }
}
