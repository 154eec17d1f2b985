/*
 * Describes one row of salary data for an attestation: a period with start and end dates, its
 * amount, regularisation amounts, time figures and addition and deduction items. Lists of these
 * objects are bound to line sub-reports, which read each property as a field. Every number and
 * date is nullable, so a row can carry only some figures and leave the rest null.
 */
using System;

namespace AlteTra.Report.ReportHelpers.DeclarationDSIJ
{
    // PAIE-DSIJ | déclaration manuelle | attestation de salaire | salaire
    public class AttestationDeSalaireDSIJ_Salaire
    {
        /// <summary>
        /// Period bounds are independent nullable dates; the class neither orders them nor derives
        /// one from the other.
        /// </summary>
        private Nullable<DateTime> _periodeDebut;
        private Nullable<DateTime> _periodeFin;
        /// <summary>
        /// Amount for the period; as with every decimal here, null means not supplied, while 0 is a
        /// supplied zero.
        /// </summary>
        private Nullable<decimal> _periodeMontant;
        /// <summary>
        /// Two separate regularisation amounts per row; this class does not add them to
        /// PeriodeMontant.
        /// </summary>
        private Nullable<decimal> _regulPeriode1;
        private Nullable<decimal> _regulPeriode2;
        private string _motif;
        /// <summary>
        /// TempsReel and TempsComplet are stored side by side, and no ratio is computed from them;
        /// SalaireRetabli is set directly by the caller.
        /// </summary>
        private Nullable<decimal> _tempsReel;
        private Nullable<decimal> _tempsComplet;
        private Nullable<decimal> _salaireRetabli;
        private Nullable<DateTime> _echeance;
        /// <summary>
        /// The additions and deductions below are stored values only; any total has to be computed
        /// by the caller or the report.
        /// </summary>
        private Nullable<decimal> _avantageEnNature;
        private Nullable<decimal> _gratification;
        private Nullable<decimal> _cotisationADeduire;
        private Nullable<decimal> _fraisProfessionnel;
        private Nullable<decimal> _deductionsSupplementaires;

        public Nullable<DateTime> PeriodeDebut
        {
            get { return _periodeDebut; }
            set { _periodeDebut = value; }
        }

        public Nullable<DateTime> PeriodeFin
        {
            get { return _periodeFin; }
            set { _periodeFin = value; }
        }

        public Nullable<decimal> PeriodeMontant
        {
            get { return _periodeMontant; }
            set { _periodeMontant = value; }
        }

        public Nullable<decimal> RegulPeriode1
        {
            get { return _regulPeriode1; }
            set { _regulPeriode1 = value; }
        }

        public Nullable<decimal> RegulPeriode2
        {
            get { return _regulPeriode2; }
            set { _regulPeriode2 = value; }
        }

        public string Motif
        {
            get { return _motif; }
            set { _motif = value; }
        }

        public Nullable<decimal> TempsReel
        {
            get { return _tempsReel; }
            set { _tempsReel = value; }
        }

        public Nullable<decimal> TempsComplet
        {
            get { return _tempsComplet; }
            set { _tempsComplet = value; }
        }

        public Nullable<decimal> SalaireRetabli
        {
            get { return _salaireRetabli; }
            set { _salaireRetabli = value; }
        }

        public Nullable<DateTime> Echeance
        {
            get { return _echeance; }
            set { _echeance = value; }
        }

        public Nullable<decimal> AvantageEnNature
        {
            get { return _avantageEnNature; }
            set { _avantageEnNature = value; }
        }

        public Nullable<decimal> Gratification
        {
            get { return _gratification; }
            set { _gratification = value; }
        }

        public Nullable<decimal> CotisationADeduire
        {
            get { return _cotisationADeduire; }
            set { _cotisationADeduire = value; }
        }

        public Nullable<decimal> FraisProfessionnel
        {
            get { return _fraisProfessionnel; }
            set { _fraisProfessionnel = value; }
        }

        public Nullable<decimal> DeductionsSupplementaires
        {
            get { return _deductionsSupplementaires; }
            set { _deductionsSupplementaires = value; }
        }

    }
}
