namespace AlteTra.CalculsDADSU.Main
{
    /// <summary>
    /// Usage pour une rubrique / Groupe / Indicateur
    /// </summary>
    public enum TypeUsage
    {
        /// <summary>
        /// Usage level read for a rubrique, group or indicator.
        /// </summary>
        Obligatoire,
        Conditionnel,
        Facultatif,
        Supprime,
        Indetermine,
    }
}
