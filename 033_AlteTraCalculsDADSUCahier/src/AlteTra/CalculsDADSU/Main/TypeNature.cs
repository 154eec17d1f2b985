namespace AlteTra.CalculsDADSU.Main
{
    /// <summary>
    /// Type purement logiciel pour connaître la nature de la rubrique (ex. Chaîne, Date, ...)
    /// </summary>
    public enum TypeNature
    {
        /// <summary>
        /// Chaîne
        /// </summary>
        Chaine,
        /// <summary>
        /// Date
        /// </summary>
        Date,
        /// <summary>
        /// Date alphanumérique
        /// </summary>
        DateLibre,
        /// <summary>
        /// Numérique
        /// </summary>
        Numerique,
        Decimal = Numerique,
        TypeNatureIsNum = Numerique,
        TypeNatureIsDate = Date,
        DateHeure,
        Inconnu,
        DateWithPeriod = DateLibre,
        Number = Numerique,
        Cumulable = Numerique,
    }
}
