namespace AlteTra.CalculsDADSU.Main
{
    /// <summary>
    /// Whether the declaration is being created, refreshed or edited.
    /// </summary>
    public enum DADSUMode
    {
        Generation,
        Actualisation,
        Modification,
    }
}
