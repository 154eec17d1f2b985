/*
 * Carries the figures of one period of an employee counter: acquired and taken amounts, each split
 * into a normal and an additional part, the remaining balance, the dates, an index, a money amount
 * and availability and loss flags. Plain auto-properties hold the values. Only the two totals are
 * computed. The static FACTORY creates instances for the serialization layer.
 */
using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;

namespace AlteTra.Velnefen.Salaries {

    /// <summary>
    /// One period of an employee counter (acquired, taken, remaining, its dates and whether the acquired part is available or lost).
    /// </summary>
    [System.Serializable]
    public class SalarieCompteurPeriodeDto : PaieSerializableObject, ISalarieCompteurPeriodeDto
    {
        public SalarieCompteurPeriodeDto(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        public decimal ValeurAcquise { get; set; }

        public decimal ValeurAcquiseSupplementaire { get; set; }

        /// <summary>
        /// Acquired plus additional acquired.
        /// </summary>
        public decimal ValeurAcquiseTotale
        {
            // Example: 25 acquired plus 2.5 additional gives 27.5.
            get { return ValeurAcquise + ValeurAcquiseSupplementaire; }
        }

        public decimal ValeurPrise { get; set; }

        public decimal ValeurPriseSupplementaire { get; set; }

        /// <summary>
        /// Taken plus additional taken.
        /// </summary>
        public decimal ValeurPriseTotale
        {
            // Example: 10 taken plus 1 additional gives 11.
            get { return ValeurPrise + ValeurPriseSupplementaire; }
        }

        /// <summary>
        /// Set by whoever fills the object. It is not derived from the totals here, so it can
        /// differ from acquired minus taken.
        /// </summary>
        public decimal ResteAPrendreTotal { get; set; }

        public UbiDate DateDebut { get; set; }

        public UbiDate DateFin { get; set; }

        /// <summary>
        /// Numbers the period within its counter. The meaning of each value is set by the code that
        /// fills it.
        /// </summary>
        public int IndicePeriode { get; set; }

        public bool AcquisDisponible { get; set; }

        public UbiDate DateLimitePrise { get; set; }

        public decimal ValeurMontant { get; set; }

        /// <summary>
        /// AcquisDisponible and AcquisPerdu are independent flags. Nothing here stops both from
        /// being true.
        /// </summary>
        public bool AcquisPerdu { get; set; }

        #region Factory
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : SalarieCompteurPeriodeDtoModel
        {
            public Factory() :
                    base("ISalarieCompteurPeriodeDto", typeof(SalarieCompteurPeriodeDto))
            {
            }

            /// <summary>
            /// Without a manager, the object is created with a null main manager.
            /// </summary>
            public override UbiSerializableObject CreateObject(object parent)
            {
                return new SalarieCompteurPeriodeDto(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new SalarieCompteurPeriodeDto(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
