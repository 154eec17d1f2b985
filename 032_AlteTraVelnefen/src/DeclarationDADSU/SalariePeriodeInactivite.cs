/*
 * Defines a plain serializable inactivity period with start and end dates, a reason and a validity
 * date, all held as auto-properties. The static FACTORY links the type to
 * SalariePeriodeInactiviteModel and creates instances for a given parent.
 */
using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Velnefen.DeclarationDADSU {

    /// <summary>
    /// An inactivity period of an employee in the DADS-U: its dates, reason and validity date.
    /// </summary>
    [System.Serializable]
    public class SalariePeriodeInactivite : PaieSerializableObject, ISalariePeriodeInactivite
    {
        /// <summary>
        /// All instances share the single static FACTORY passed to the base constructor.
        /// </summary>
        public SalariePeriodeInactivite(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        public UbiDate DateDebut { get; set; }

        public UbiDate DateFin { get; set; }

        public string Motif { get; set; }

        /// <summary>
        /// A separate date with no link in this class to DateDebut or DateFin.
        /// </summary>
        public UbiDate DateValidite { get; set; }

        #region Factory
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : SalariePeriodeInactiviteModel
        {
            public Factory() :
                    base("ISalariePeriodeInactivite", typeof(SalariePeriodeInactivite))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                // Without a main manager argument, the instance is created with null as its
                // manager.
                return new SalariePeriodeInactivite(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new SalariePeriodeInactivite(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
