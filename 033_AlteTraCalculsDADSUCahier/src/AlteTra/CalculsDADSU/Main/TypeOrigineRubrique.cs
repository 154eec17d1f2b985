namespace AlteTra.CalculsDADSU.Main
{
    /// <summary>
    /// Type purement logiciel pour connaître l'origine de la rubrique (Logiciel ou DADSU).
    /// </summary>
    public enum TypeOrigineRubrique
    {
        /// <summary>
        /// Logiciel marks rubriques the software adds itself.
        /// </summary>
        Logiciel,
        DADSU,
        Standard,
        Csv
    }
}
