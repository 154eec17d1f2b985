/*
 * Declares one accident-rate line: risk number, nullable rate and salary total.
 */
namespace AlteTra.Model.EtatsDePaie
{
    public interface IEtatPrepaDADSULigneTAT
    {
        string NoRisque { get; set; }
        decimal? TauxAccidentTravail { get; set; }
        decimal SalaireEnTotalite { get; set; }
    }
}
