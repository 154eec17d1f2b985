/*
 * Holds the data for a Fillon/TEPA statement header: the period, the establishment code and name,
 * an instance id, the employee lines and three rates. Everything is an auto-property with no
 * checks or derived values, so the code that fills the header decides every value. The static
 * FACTORY registers the type under its model name, and both CreateObject overloads build through
 * the public constructor.
 */
using System;
using System.Collections.Generic;

using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.EtatsDePaie {

    /// <summary>
    /// Header of the Fillon/TEPA statement for one establishment, with its employee lines.
    /// </summary>
    [System.Serializable]
    public class EtatFillonTepaEntete : PaieSerializableObject, IEtatFillonTepaEntete
    {
        public EtatFillonTepaEntete(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        #region Properties
        public UbiDate DebutPeriode { get; set; }

        public UbiDate FinPeriode { get; set; }

        public string CodeEtablissement { get; set; }

        public string RaisonSocialeEtablissement { get; set; }

        /// <summary>
        /// This class never assigns it; it keeps its default until a caller sets it.
        /// </summary>
        public Guid InstanceId { get; set; }

        /// <summary>
        /// Starts null: a list must be assigned before any lines are added, unlike the charges
        /// header, whose collection is created up front.
        /// </summary>
        public List<IEtatFillonTepaSalarie> ListeDonneesSalarie { get; set; }

        /// <summary>
        /// The three rates are decimals with no range check and stay zero unless set.
        /// </summary>
        public decimal TxHsStruct { get; set; }

        public decimal TxHsStructSecondTx { get; set; }

        public decimal TxhrsSupAutre { get; set; }

        #endregion // Properties

        #region Factory
        /// <summary>
        /// A single shared factory, also passed to the base by the constructor.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : EtatFillonTepaEnteteModel
        {
            public Factory() :
                    base("IEtatFillonTepaEntete", typeof(EtatFillonTepaEntete))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                // Builds the object with a null main manager for callers that have none.
                return new EtatFillonTepaEntete(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new EtatFillonTepaEntete(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
