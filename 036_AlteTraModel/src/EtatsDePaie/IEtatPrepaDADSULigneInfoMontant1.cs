/*
 * Declares one employee row of first amounts, carrying the employee's names with CSG, capped,
 * gross fiscal, net and other decimal amounts.
 */
namespace AlteTra.Model.EtatsDePaie
{
    public interface IEtatPrepaDADSULigneInfoMontant1
    {
        string NomSalarie { get; set; }
        string PrenomSalarie { get; set; }
        decimal MontantCSG { get; set; }
        decimal MontantTotalite { get; set; }
        decimal MontantPlafond { get; set; }
        decimal MontantExoCasParticulier { get; set; }
        decimal MontantBaseBrutFiscal { get; set; }
        decimal MontantRemunerationNette { get; set; }
        decimal MontantAvantagesEnNature { get; set; }
        decimal MontantFraisProfessionnels { get; set; }
    }
}
