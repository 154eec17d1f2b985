/*
 * Presents one TAT line of the DADS-U preparation report to data binding, forwarding NoRisque,
 * TauxAccidentTravail and SalaireEnTotalite to the wrapped IEtatPrepaDADSULigneTAT.
 */
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects
{
    [UbiDataBindingFactoryName("IEtatPrepaDADSULigneTAT")]
    public class EtatPrepaDADSULigneTATBindingDto : PaieDataBindingDto
    {
        public EtatPrepaDADSULigneTATBindingDto(IEtatPrepaDADSULigneTAT iEtatPrepaDADSULigneTAT) : base(iEtatPrepaDADSULigneTAT)
        {}

        private IEtatPrepaDADSULigneTAT EtatPrepaDADSULigneTATInstance
        {
            get { return ModelDto as IEtatPrepaDADSULigneTAT; }
        }

        public string NoRisque
        {
            get { return EtatPrepaDADSULigneTATInstance?.NoRisque ?? ""; }
            set { EtatPrepaDADSULigneTATInstance.NoRisque = value; }
        }

        public decimal? TauxAccidentTravail
        {
            // Kept nullable with no fallback, so a missing line and an unset rate both reach the
            // binding as null, unlike the 0 used for SalaireEnTotalite.
            get { return EtatPrepaDADSULigneTATInstance?.TauxAccidentTravail; }
            set { EtatPrepaDADSULigneTATInstance.TauxAccidentTravail = value; }
        }

        public decimal SalaireEnTotalite
        {
            get { return EtatPrepaDADSULigneTATInstance?.SalaireEnTotalite ?? 0; }
            set { EtatPrepaDADSULigneTATInstance.SalaireEnTotalite = value; }
        }

    }
}
