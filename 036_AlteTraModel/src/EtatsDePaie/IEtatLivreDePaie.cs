/*
 * Declares one row of the payroll book. Each value comes in four numbered slots, 1 to 4, each with
 * its own employee name, item amounts and totals, so one row can show up to four employees side by
 * side. Every numeric value also has a get-only string form for display.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.EtatsDePaie
{
    public interface IEtatLivreDePaie
    {
        /// <summary>
        /// The item code, label, TypeRubrique and nullable Sens describe the row as a whole, not a
        /// single slot.
        /// </summary>
        string CodeRubrique { get; set; }
        string LibelleRubrique { get; set; }
        /// <summary>
        /// Slot 1; slots 2, 3 and 4 repeat the same three fields with their own suffix.
        /// </summary>
        decimal MontantSalarial1 { get; set; }
        decimal MontantPatronal1 { get; set; }
        string NomSalarie1 { get; set; }
        decimal MontantSalarial2 { get; set; }
        decimal MontantPatronal2 { get; set; }
        string NomSalarie2 { get; set; }
        decimal MontantSalarial3 { get; set; }
        decimal MontantPatronal3 { get; set; }
        string NomSalarie3 { get; set; }
        decimal MontantSalarial4 { get; set; }
        decimal MontantPatronal4 { get; set; }
        string NomSalarie4 { get; set; }
        /// <summary>
        /// Effectif and NoLot are long rather than int.
        /// </summary>
        string TitreEffectif { get; set; }
        long Effectif { get; set; }
        long NoLot { get; set; }
        TypeRubriqueEnum TypeRubrique { get; set; }
        /// <summary>
        /// Per-slot totals; in slot 3, HeuresTravaillees is declared before NetImposable, but
        /// members are matched by name, so order does not matter.
        /// </summary>
        decimal Brut1 { get; set; }
        decimal CotisationsSalariales1 { get; set; }
        decimal CotisationsPatronales1 { get; set; }
        decimal NetAPayer1 { get; set; }
        decimal NetImposable1 { get; set; }
        decimal HeuresTravaillees1 { get; set; }
        decimal Brut2 { get; set; }
        decimal CotisationsSalariales2 { get; set; }
        decimal CotisationsPatronales2 { get; set; }
        decimal NetAPayer2 { get; set; }
        decimal NetImposable2 { get; set; }
        decimal HeuresTravaillees2 { get; set; }
        decimal Brut3 { get; set; }
        decimal CotisationsSalariales3 { get; set; }
        decimal CotisationsPatronales3 { get; set; }
        decimal NetAPayer3 { get; set; }
        decimal HeuresTravaillees3 { get; set; }
        decimal NetImposable3 { get; set; }
        decimal Brut4 { get; set; }
        decimal CotisationsSalariales4 { get; set; }
        decimal CotisationsPatronales4 { get; set; }
        decimal NetAPayer4 { get; set; }
        decimal NetImposable4 { get; set; }
        decimal HeuresTravaillees4 { get; set; }
        /// <summary>
        /// Nullable, so a row may carry no direction.
        /// </summary>
        SensEnum? Sens { get; set; }


        /// <summary>
        /// Read-only string forms, one per numeric value and slot, named after the value they show,
        /// for example BrutString1 for Brut1.
        /// </summary>
        string BrutString1 { get; }
        string BrutString2 { get; }
        string BrutString3 { get; }
        string BrutString4 { get; }
        string CotisationsPatronalesString1 { get; }
        string CotisationsPatronalesString2 { get; }
        string CotisationsPatronalesString3 { get; }
        string CotisationsPatronalesString4 { get; }
        string CotisationsSalarialesString1 { get; }
        string CotisationsSalarialesString2 { get; }
        string CotisationsSalarialesString3 { get; }
        string CotisationsSalarialesString4 { get; }
        string EffectifString { get; }
        string HeuresTravailleesString1 { get; }
        string HeuresTravailleesString2 { get; }
        string HeuresTravailleesString3 { get; }
        string HeuresTravailleesString4 { get; }
        string MontantPatronalString1 { get; }
        string MontantPatronalString2 { get; }
        string MontantPatronalString3 { get; }
        string MontantPatronalString4 { get; }
        string MontantSalarialString1 { get; }
        string MontantSalarialString2 { get; }
        string MontantSalarialString3 { get; }
        string MontantSalarialString4 { get; }
        string NetAPayerString1 { get; }
        string NetAPayerString2 { get; }
        string NetAPayerString3 { get; }
        string NetAPayerString4 { get; }
        string NetImposableString1 { get; }
        string NetImposableString2 { get; }
        string NetImposableString3 { get; }
        string NetImposableString4 { get; }
        /// <summary>
        /// String form of TypeRubrique, named as it stands.
        /// </summary>
        string TpeRubriqueString { get; }
    }
}
