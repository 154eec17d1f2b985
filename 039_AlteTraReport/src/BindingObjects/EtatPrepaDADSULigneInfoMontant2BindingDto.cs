/*
 * Presents the second amount line of the DADS-U preparation report to data binding: employee name,
 * the Exo1 and Exo2 amounts, the taxable total, the MontantTATMajore pair and MontantTauxAT. It
 * wraps the IEtatPrepaDADSULigneInfoMontant2 given to the constructor and forwards each property
 * to it. Reads give "" or 0 when nothing usable is wrapped, and assignments are written straight
 * through.
 */
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects
{
    [UbiDataBindingFactoryName("IEtatPrepaDADSULigneInfoMontant2")]
    public class EtatPrepaDADSULigneInfoMontant2BindingDto : PaieDataBindingDto
    {
        public EtatPrepaDADSULigneInfoMontant2BindingDto(IEtatPrepaDADSULigneInfoMontant2 iEtatPrepaDADSULigneInfoMontant2) : base(iEtatPrepaDADSULigneInfoMontant2)
        {}

        /// <summary>
        /// Typed view of ModelDto; null when it is missing or of another type, a case that only the
        /// getters allow for.
        /// </summary>
        private IEtatPrepaDADSULigneInfoMontant2 EtatPrepaDADSULigneInfoMontant2Instance
        {
            get { return ModelDto as IEtatPrepaDADSULigneInfoMontant2; }
        }

        public string NomSalarie
        {
            get { return EtatPrepaDADSULigneInfoMontant2Instance?.NomSalarie ?? ""; }
            set { EtatPrepaDADSULigneInfoMontant2Instance.NomSalarie = value; }
        }

        public string PrenomSalarie
        {
            get { return EtatPrepaDADSULigneInfoMontant2Instance?.PrenomSalarie ?? ""; }
            set { EtatPrepaDADSULigneInfoMontant2Instance.PrenomSalarie = value; }
        }

        /// <summary>
        /// Exo1 and Exo2 are separate values with no shared logic here, and each falls back to 0 on
        /// its own.
        /// </summary>
        public decimal MontantExo1
        {
            get { return EtatPrepaDADSULigneInfoMontant2Instance?.MontantExo1 ?? 0; }
            set { EtatPrepaDADSULigneInfoMontant2Instance.MontantExo1 = value; }
        }

        public decimal MontantExo2
        {
            get { return EtatPrepaDADSULigneInfoMontant2Instance?.MontantExo2 ?? 0; }
            set { EtatPrepaDADSULigneInfoMontant2Instance.MontantExo2 = value; }
        }

        public decimal MontantTotalImposable
        {
            get { return EtatPrepaDADSULigneInfoMontant2Instance?.MontantTotalImposable ?? 0; }
            set { EtatPrepaDADSULigneInfoMontant2Instance.MontantTotalImposable = value; }
        }

        public decimal MontantTATMajore1
        {
            get { return EtatPrepaDADSULigneInfoMontant2Instance?.MontantTATMajore1 ?? 0; }
            set { EtatPrepaDADSULigneInfoMontant2Instance.MontantTATMajore1 = value; }
        }

        public decimal MontantTATMajore2
        {
            get { return EtatPrepaDADSULigneInfoMontant2Instance?.MontantTATMajore2 ?? 0; }
            set { EtatPrepaDADSULigneInfoMontant2Instance.MontantTATMajore2 = value; }
        }

        /// <summary>
        /// A plain decimal with a 0 fallback, unlike the nullable TauxAccidentTravail exposed by
        /// the TAT line binding.
        /// </summary>
        public decimal MontantTauxAT
        {
            get { return EtatPrepaDADSULigneInfoMontant2Instance?.MontantTauxAT ?? 0; }
            set { EtatPrepaDADSULigneInfoMontant2Instance.MontantTauxAT = value; }
        }
    }
}
