/*
 * Presents the totals block of the DADS-U preparation report to data binding by wrapping the
 * IEtatPrepaDADSUTotalisation passed to the constructor. It exposes the declarant's identity and
 * address as strings and a series of report-wide totals as decimals. Each value is read through a
 * typed view of ModelDto and written straight back on set. Nothing is computed here: the totals
 * are whatever the wrapped object holds, and missing data reads as "" or 0.
 */
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects
{
    [UbiDataBindingFactoryName("IEtatPrepaDADSUTotalisation")]
    public class EtatPrepaDADSUTotalisationBindingDto : PaieDataBindingDto
    {
        public EtatPrepaDADSUTotalisationBindingDto(IEtatPrepaDADSUTotalisation iEtatPrepaDADSUTotalisation) : base(iEtatPrepaDADSUTotalisation)
        {}

        /// <summary>
        /// Null when ModelDto is absent or not an IEtatPrepaDADSUTotalisation; getters test for
        /// that, while setters assume a wrapped object.
        /// </summary>
        private IEtatPrepaDADSUTotalisation EtatPrepaDADSUTotalisationInstance
        {
            get { return ModelDto as IEtatPrepaDADSUTotalisation; }
        }

        /// <summary>
        /// Declarant fields start here; each returns "" rather than null, so text bindings never
        /// receive null.
        /// </summary>
        public string SiretDeclarant
        {
            get { return EtatPrepaDADSUTotalisationInstance?.SiretDeclarant ?? ""; }
            set { EtatPrepaDADSUTotalisationInstance.SiretDeclarant = value; }
        }

        public string Adresse1Declarant
        {
            get { return EtatPrepaDADSUTotalisationInstance?.Adresse1Declarant ?? ""; }
            set { EtatPrepaDADSUTotalisationInstance.Adresse1Declarant = value; }
        }

        /// <summary>
        /// The address is split over two lines, and each line falls back to "" on its own.
        /// </summary>
        public string Adresse2Declarant
        {
            get { return EtatPrepaDADSUTotalisationInstance?.Adresse2Declarant ?? ""; }
            set { EtatPrepaDADSUTotalisationInstance.Adresse2Declarant = value; }
        }

        public string CodePostalDeclarant
        {
            get { return EtatPrepaDADSUTotalisationInstance?.CodePostalDeclarant ?? ""; }
            set { EtatPrepaDADSUTotalisationInstance.CodePostalDeclarant = value; }
        }

        public string VilleDeclarant
        {
            get { return EtatPrepaDADSUTotalisationInstance?.VilleDeclarant ?? ""; }
            set { EtatPrepaDADSUTotalisationInstance.VilleDeclarant = value; }
        }

        /// <summary>
        /// Totals start here; a missing object reads as 0, the same as a genuine zero total.
        /// </summary>
        public decimal NbHeuresTravailleesTotal
        {
            get { return EtatPrepaDADSUTotalisationInstance?.NbHeuresTravailleesTotal ?? 0; }
            set { EtatPrepaDADSUTotalisationInstance.NbHeuresTravailleesTotal = value; }
        }

        public decimal MontantCSGTotal
        {
            get { return EtatPrepaDADSUTotalisationInstance?.MontantCSGTotal ?? 0; }
            set { EtatPrepaDADSUTotalisationInstance.MontantCSGTotal = value; }
        }

        public decimal MontantTotaliteTotal
        {
            get { return EtatPrepaDADSUTotalisationInstance?.MontantTotaliteTotal ?? 0; }
            set { EtatPrepaDADSUTotalisationInstance.MontantTotaliteTotal = value; }
        }

        public decimal MontantPlafondTotal
        {
            get { return EtatPrepaDADSUTotalisationInstance?.MontantPlafondTotal ?? 0; }
            set { EtatPrepaDADSUTotalisationInstance.MontantPlafondTotal = value; }
        }

        /// <summary>
        /// Named ExoCasPart here, against MontantExoCasParticulier on the first amount line, so
        /// bindings have to use each name exactly as written.
        /// </summary>
        public decimal MontantExoCasPartTotal
        {
            get { return EtatPrepaDADSUTotalisationInstance?.MontantExoCasPartTotal ?? 0; }
            set { EtatPrepaDADSUTotalisationInstance.MontantExoCasPartTotal = value; }
        }

        /// <summary>
        /// Named BaseBrutFiscale here, against MontantBaseBrutFiscal on the first amount line.
        /// </summary>
        public decimal MontantBaseBrutFiscaleTotal
        {
            get { return EtatPrepaDADSUTotalisationInstance?.MontantBaseBrutFiscaleTotal ?? 0; }
            set { EtatPrepaDADSUTotalisationInstance.MontantBaseBrutFiscaleTotal = value; }
        }

        public decimal MontantRemunerationNetteTotal
        {
            get { return EtatPrepaDADSUTotalisationInstance?.MontantRemunerationNetteTotal ?? 0; }
            set { EtatPrepaDADSUTotalisationInstance.MontantRemunerationNetteTotal = value; }
        }

        public decimal MontantAvantagesEnNatureTotal
        {
            get { return EtatPrepaDADSUTotalisationInstance?.MontantAvantagesEnNatureTotal ?? 0; }
            set { EtatPrepaDADSUTotalisationInstance.MontantAvantagesEnNatureTotal = value; }
        }

        public decimal MontantFraisProfessionnelsTotal
        {
            get { return EtatPrepaDADSUTotalisationInstance?.MontantFraisProfessionnelsTotal ?? 0; }
            set { EtatPrepaDADSUTotalisationInstance.MontantFraisProfessionnelsTotal = value; }
        }

        public decimal MontantExo1Total
        {
            get { return EtatPrepaDADSUTotalisationInstance?.MontantExo1Total ?? 0; }
            set { EtatPrepaDADSUTotalisationInstance.MontantExo1Total = value; }
        }

        public decimal MontantExo2Total
        {
            get { return EtatPrepaDADSUTotalisationInstance?.MontantExo2Total ?? 0; }
            set { EtatPrepaDADSUTotalisationInstance.MontantExo2Total = value; }
        }

        /// <summary>
        /// The TauxAT totals come as a pair, 1 and 2, while the second amount line exposes a single
        /// MontantTauxAT.
        /// </summary>
        public decimal MontantTauxAT1Total
        {
            get { return EtatPrepaDADSUTotalisationInstance?.MontantTauxAT1Total ?? 0; }
            set { EtatPrepaDADSUTotalisationInstance.MontantTauxAT1Total = value; }
        }

        public decimal MontantTauxAT2Total
        {
            get { return EtatPrepaDADSUTotalisationInstance?.MontantTauxAT2Total ?? 0; }
            set { EtatPrepaDADSUTotalisationInstance.MontantTauxAT2Total = value; }
        }

        public decimal MontantTotalImposableTotal
        {
            get { return EtatPrepaDADSUTotalisationInstance?.MontantTotalImposableTotal ?? 0; }
            set { EtatPrepaDADSUTotalisationInstance.MontantTotalImposableTotal = value; }
        }

        /// <summary>
        /// The TauxMajore totals are named without TAT, unlike MontantTATMajore1 and
        /// MontantTATMajore2 on the second amount line.
        /// </summary>
        public decimal MontantTauxMajore1Total
        {
            get { return EtatPrepaDADSUTotalisationInstance?.MontantTauxMajore1Total ?? 0; }
            set { EtatPrepaDADSUTotalisationInstance.MontantTauxMajore1Total = value; }
        }

        public decimal MontantTauxMajore2Total
        {
            get { return EtatPrepaDADSUTotalisationInstance?.MontantTauxMajore2Total ?? 0; }
            set { EtatPrepaDADSUTotalisationInstance.MontantTauxMajore2Total = value; }
        }

        /// <summary>
        /// Unlike the other declarant strings, this one is declared after the totals; it also reads
        /// "" when nothing is wrapped.
        /// </summary>
        public string NomEtablissementDeclarant
        {
            get { return EtatPrepaDADSUTotalisationInstance?.NomEtablissementDeclarant ?? ""; }
            set { EtatPrepaDADSUTotalisationInstance.NomEtablissementDeclarant = value; }
        }

    }
}
