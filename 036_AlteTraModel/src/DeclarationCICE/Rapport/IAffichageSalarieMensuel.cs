namespace AlteTra.Model.DeclarationCICE.Rapport
{
    /// <summary>
    /// Read-only view of one monthly line of an employee period for reports.
    /// </summary>
    public interface IAffichageSalarieMensuel : IAffichageSalarie
    {
    }
}
