/*
 * Holds the data for a charges statement header: the period bounds, the file title, head counts,
 * the salary payment date, the establishment code and a collection of pay item lines. Every value
 * except the line collection is a plain auto-property with no checks. The collection is created
 * once per object and exposed read-only, so callers add lines to it rather than replace it. The
 * static FACTORY links the type to its model name, and both CreateObject overloads go through the
 * public constructor.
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
    /// Header of the charges statement for one establishment, with its pay item lines.
    /// </summary>
    [System.Serializable]
    public class EtatChargesEntete : PaieSerializableObject, IEtatChargesEntete
    {
        /// <summary>
        /// Passes the shared static FACTORY to the base, so every instance reports the same model.
        /// </summary>
        public EtatChargesEntete(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        #region Properties
        public UbiDate DebutPeriode { get; set; }

        public UbiDate FinPeriode { get; set; }

        public string IntituleDossier { get; set; }

        /// <summary>
        /// These counts are plain ints with no range check, and nothing here ties NbHommesPeriode
        /// plus NbFemmesPeriode to the other totals.
        /// </summary>
        public int NbSalAssDernierJourPeriode { get; set; }

        public int NbSalAssRemuneresPeriode { get; set; }

        public int NbHommesPeriode { get; set; }

        public int NbFemmesPeriode { get; set; }

        public UbiDate DateVersementSalaire { get; set; }

        /// <summary>
        /// Built by the line type's own factory so the list matches that element model; being
        /// readonly, the same list lasts for the object's lifetime.
        /// </summary>
        private readonly UbiList<IEtatChargesRubrique> _etatChargesRubrique = EtatsDePaie.EtatChargesRubrique.FACTORY.NewCollection();

        public UbiList<IEtatChargesRubrique> EtatChargesRubrique
        {
            get { return _etatChargesRubrique; }
        }

        public string CodeEtablissement { get; set; }

        #endregion // Properties

        #region Factory
        /// <summary>
        /// One factory is shared by all instances and is also what the constructor hands to the
        /// base.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : EtatChargesEnteteModel
        {
            public Factory() :
                    base("IEtatChargesEntete", typeof(EtatChargesEntete))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                // Used when no main manager is available; the object is built with a null manager.
                return new EtatChargesEntete(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new EtatChargesEntete(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
