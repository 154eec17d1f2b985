/*
 * Holds the data for a payroll ledger header: the period, the file title, the establishment code
 * and name, and its ledger lines. All values are plain auto-properties with no checks. The static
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
    /// Header of the payroll ledger for one establishment, with its lines.
    /// </summary>
    [System.Serializable]
    public class EtatLivreDePaieEntete : PaieSerializableObject, IEtatLivreDePaieEntete
    {
        public EtatLivreDePaieEntete(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        #region Properties
        public UbiDate DebutPeriode { get; set; }

        public UbiDate FinPeriode { get; set; }

        /// <summary>
        /// Starts null and is settable, so a list must be assigned before lines are added.
        /// </summary>
        public List<IEtatLivreDePaie> ListeEtatLivreDePaie { get; set; }

        public string IntituleDossier { get; set; }

        public string CodeEtablissement { get; set; }

        public string RaisonSocialeEtablissement { get; set; }

        #endregion // Properties

        #region Factory
        /// <summary>
        /// A single shared factory, also passed to the base by the constructor.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : EtatLivreDePaieEnteteModel
        {
            public Factory() :
                    base("IEtatLivreDePaieEntete", typeof(EtatLivreDePaieEntete))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                // Builds the header with a null main manager for callers that have none.
                return new EtatLivreDePaieEntete(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new EtatLivreDePaieEntete(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
