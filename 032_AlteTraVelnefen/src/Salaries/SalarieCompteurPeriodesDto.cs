/*
 * Groups all periods of one counter for one employee, with the real remaining balance and the
 * counter's identity. The period list is created empty with each instance and can only be filled,
 * never replaced. EstCompteurPrincipal tells main counters from sub-counters by the counter's
 * IdCompteurPrincipal. The static FACTORY creates instances.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;

namespace AlteTra.Velnefen.Salaries {

    /// <summary>
    /// The periods of one counter of an employee, made with an empty period list, and the real remaining balance.
    /// </summary>
    [System.Serializable]
    public class SalarieCompteurPeriodesDto : PaieSerializableObject, ISalarieCompteurPeriodesDto
    {
        public SalarieCompteurPeriodesDto(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        /// <summary>
        /// Readonly and set when the object is built, so every instance has its own list, never
        /// null.
        /// </summary>
        private readonly UbiList<ISalarieCompteurPeriodeDto> _periodes = PaieUbiList.Salaries.NewSalarieCompteurPeriodeCollection();

        public UbiList<ISalarieCompteurPeriodeDto> Periodes
        {
            get { return _periodes; }
        }

        /// <summary>
        /// Kept apart from the per-period ResteAPrendreTotal values. It is not summed from them
        /// here.
        /// </summary>
        public decimal ResteAPrendreReel { get; set; }

        /// <summary>
        /// Compteur, IdCompteur and CodeCompteur are set independently. Keeping them consistent is
        /// up to the caller.
        /// </summary>
        public ICompteur Compteur { get; set; }

        public ISalarie Salarie { get; set; }

        public Guid IdCompteur { get; set; }

        public string CodeCompteur { get; set; }

        /// <summary>
        /// A counter is a main counter when it is not the sub-counter of another.
        /// </summary>
        public bool EstCompteurPrincipal
        {
            // False when Compteur is null. Example: a counter whose IdCompteurPrincipal holds the
            // id of another counter gives false. One whose IdCompteurPrincipal is null gives true.
            get { return Compteur != null && Compteur.IdCompteurPrincipal == null; }
        }

        #region Factory
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : SalarieCompteurPeriodesDtoModel
        {
            public Factory() :
                    base("ISalarieCompteurPeriodesDto", typeof(SalarieCompteurPeriodesDto))
            {
            }

            /// <summary>
            /// This overload passes a null main manager.
            /// </summary>
            public override UbiSerializableObject CreateObject(object parent)
            {
                return new SalarieCompteurPeriodesDto(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new SalarieCompteurPeriodesDto(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
