/*
 * Presents one amount line of the DADS-U preparation report to data binding, carrying the employee
 * name and eight amounts from MontantCSG to MontantFraisProfessionnels. It wraps the
 * IEtatPrepaDADSULigneInfoMontant1 passed to the constructor, reads each value through a typed
 * view of ModelDto and writes assignments straight back to it. Missing data reads as "" for names
 * and 0 for amounts, so these getters never hand null to a binding.
 */
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects
{
    [UbiDataBindingFactoryName("IEtatPrepaDADSULigneInfoMontant1")]
    public class EtatPrepaDADSULigneInfoMontant1BindingDto : PaieDataBindingDto
    {
        public EtatPrepaDADSULigneInfoMontant1BindingDto(IEtatPrepaDADSULigneInfoMontant1 iEtatPrepaDADSULigneInfoMontant1) : base(iEtatPrepaDADSULigneInfoMontant1)
        {}

        /// <summary>
        /// Null if ModelDto is missing or not an IEtatPrepaDADSULigneInfoMontant1; only the getters
        /// below check for that, and the setters assume a wrapped line.
        /// </summary>
        private IEtatPrepaDADSULigneInfoMontant1 EtatPrepaDADSULigneInfoMontant1Instance
        {
            get { return ModelDto as IEtatPrepaDADSULigneInfoMontant1; }
        }

        /// <summary>
        /// Names fall back to "" rather than null when no line is wrapped.
        /// </summary>
        public string NomSalarie
        {
            get { return EtatPrepaDADSULigneInfoMontant1Instance?.NomSalarie ?? ""; }
            set { EtatPrepaDADSULigneInfoMontant1Instance.NomSalarie = value; }
        }

        public string PrenomSalarie
        {
            get { return EtatPrepaDADSULigneInfoMontant1Instance?.PrenomSalarie ?? ""; }
            set { EtatPrepaDADSULigneInfoMontant1Instance.PrenomSalarie = value; }
        }

        /// <summary>
        /// The 0 fallback makes a missing line indistinguishable from a zero amount, and the same
        /// holds for every amount below.
        /// </summary>
        public decimal MontantCSG
        {
            get { return EtatPrepaDADSULigneInfoMontant1Instance?.MontantCSG ?? 0; }
            set { EtatPrepaDADSULigneInfoMontant1Instance.MontantCSG = value; }
        }

        public decimal MontantTotalite
        {
            get { return EtatPrepaDADSULigneInfoMontant1Instance?.MontantTotalite ?? 0; }
            set { EtatPrepaDADSULigneInfoMontant1Instance.MontantTotalite = value; }
        }

        public decimal MontantPlafond
        {
            get { return EtatPrepaDADSULigneInfoMontant1Instance?.MontantPlafond ?? 0; }
            set { EtatPrepaDADSULigneInfoMontant1Instance.MontantPlafond = value; }
        }

        public decimal MontantExoCasParticulier
        {
            get { return EtatPrepaDADSULigneInfoMontant1Instance?.MontantExoCasParticulier ?? 0; }
            set { EtatPrepaDADSULigneInfoMontant1Instance.MontantExoCasParticulier = value; }
        }

        public decimal MontantBaseBrutFiscal
        {
            get { return EtatPrepaDADSULigneInfoMontant1Instance?.MontantBaseBrutFiscal ?? 0; }
            set { EtatPrepaDADSULigneInfoMontant1Instance.MontantBaseBrutFiscal = value; }
        }

        public decimal MontantRemunerationNette
        {
            get { return EtatPrepaDADSULigneInfoMontant1Instance?.MontantRemunerationNette ?? 0; }
            set { EtatPrepaDADSULigneInfoMontant1Instance.MontantRemunerationNette = value; }
        }

        public decimal MontantAvantagesEnNature
        {
            get { return EtatPrepaDADSULigneInfoMontant1Instance?.MontantAvantagesEnNature ?? 0; }
            set { EtatPrepaDADSULigneInfoMontant1Instance.MontantAvantagesEnNature = value; }
        }

        public decimal MontantFraisProfessionnels
        {
            get { return EtatPrepaDADSULigneInfoMontant1Instance?.MontantFraisProfessionnels ?? 0; }
            set { EtatPrepaDADSULigneInfoMontant1Instance.MontantFraisProfessionnels = value; }
        }
    }
}
