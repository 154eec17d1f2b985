namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Kind of a row of the assessed bases edition, in the order the report sorts them.
    /// </summary>
    public enum TypeLignesBasesAssujetties
    {
        BasesAssujetties,
        ComposantBaseAssujettie,
        CotisationIndividuelle
    }
}
