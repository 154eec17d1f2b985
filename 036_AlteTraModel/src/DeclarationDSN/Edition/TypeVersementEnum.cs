namespace AlteTra.Model.DeclarationDSN.Edition
{
    /// <summary>
    /// Types de versements.
    /// </summary>
    public enum TypeVersementEnum
    {
        /// <summary>
        /// Declaration payment kinds handled by the edition.
        /// </summary>
        VersementRetraite,
        VersementOc,
        VersementMSA,
    }
}
