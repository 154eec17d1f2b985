/*
 * Declares one employee row of second amounts: exemptions, taxable total and accident-rate
 * amounts, with the employee's names.
 */
namespace AlteTra.Model.EtatsDePaie
{
    public interface IEtatPrepaDADSULigneInfoMontant2
    {
        string NomSalarie { get; set; }
        string PrenomSalarie { get; set; }
        decimal MontantExo1 { get; set; }
        decimal MontantExo2 { get; set; }
        decimal MontantTotalImposable { get; set; }
        decimal MontantTATMajore1 { get; set; }
        decimal MontantTATMajore2 { get; set; }
        decimal MontantTauxAT { get; set; }
    }
}
