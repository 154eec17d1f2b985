/*
 * Defines a plain serializable activity period with social start and end dates and reasons plus
 * separate fiscal dates. Unlike the model-backed objects, its values are ordinary auto-properties.
 * Its shared static FACTORY tells the serializable base which model describes it and builds
 * instances with or without a main manager.
 */
using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Velnefen.DeclarationDADSU {

    /// <summary>
    /// An activity period of an employee in the DADS-U: its social and fiscal dates and the start and end reasons.
    /// </summary>
    [System.Serializable]
    public class SalariePeriodeActivite : PaieSerializableObject, ISalariePeriodeActivite
    {
        /// <summary>
        /// Every instance is tied to the one static FACTORY, which is initialised before the first
        /// instance is built.
        /// </summary>
        public SalariePeriodeActivite(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        public UbiDate DateDebut { get; set; }

        public string MotifDebut { get; set; }

        public UbiDate DateFin { get; set; }

        public string MotifFin { get; set; }

        /// <summary>
        /// The fiscal dates are stored independently of DateDebut and DateFin, and nothing here
        /// ties the two ranges together.
        /// </summary>
        public UbiDate DateDebutFiscal { get; set; }

        public UbiDate DateFinFiscal { get; set; }

        #region Factory
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : SalariePeriodeActiviteModel
        {
            public Factory() :
                    base("ISalariePeriodeActivite", typeof(SalariePeriodeActivite))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                // This overload builds the object with a null main manager.
                return new SalariePeriodeActivite(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new SalariePeriodeActivite(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
