/*
 * Holds one employee line of the Fillon/TEPA statement: identity fields, overtime and other hour
 * counts with their amounts, the Fillon coefficient and amount, and remuneration. Every value is a
 * plain auto-property, and decimals default to zero, so a line that is never filled reads as all
 * zeros. The class computes nothing. Totals, breakdowns and the reduction are stored exactly as
 * the code that fills the line supplies them, and nothing here checks that they agree. The static
 * FACTORY registers the type under its model name, and both CreateObject overloads use the public
 * constructor.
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
    /// One employee line of the Fillon/TEPA statement: overtime hours and amounts, reduction.
    /// </summary>
    [System.Serializable]
    public class EtatFillonTepaSalarie : PaieSerializableObject, IEtatFillonTepaSalarie
    {
        public EtatFillonTepaSalarie(object parent, UbiMainManager mainManager) :
            base(FACTORY, parent, mainManager)
        {
        }

        #region Properties
        public string Code { get; set; }

        public string Nom { get; set; }

        public string Prenom { get; set; }

        /// <summary>
        /// NbHS and MontantHS are set on their own; nothing checks them against the detailed counts
        /// and amounts below.
        /// </summary>
        public decimal NbHS { get; set; }

        public decimal MontantHS { get; set; }

        /// <summary>
        /// The monthly and one-off pairs are likewise independent of the overall NbHS total.
        /// </summary>
        public decimal NbHSMensualisees { get; set; }

        public decimal MontantHSMensualisees { get; set; }

        public decimal NbHSPonctuelles { get; set; }

        public decimal MontantHSPonctuelles { get; set; }

        public decimal NbHC { get; set; }

        public decimal MontantHC { get; set; }

        /// <summary>
        /// The coefficient and amount are stored as given; neither is derived from Remuneration
        /// here.
        /// </summary>
        public decimal CoefficientFillon { get; set; }

        public decimal MontantFillon { get; set; }

        public decimal Remuneration { get; set; }

        /// <summary>
        /// The suffixed counts pair with the amounts of the same suffix further down, for example
        /// NbHS125 with MontantHS125; each value is set separately.
        /// </summary>
        public decimal NbHS110 { get; set; }

        public decimal NbHS115 { get; set; }

        public decimal NbHS125 { get; set; }

        public decimal NbHS150 { get; set; }

        public decimal NbHS200 { get; set; }

        public decimal NbHSAutre { get; set; }

        public decimal NbHC100 { get; set; }

        public decimal NbHCMajorees { get; set; }

        /// <summary>
        /// A separate count-and-amount pair, kept apart from the hour bands, with
        /// MontantJoursAuDelaForfait as its amount.
        /// </summary>
        public decimal NbJoursAuDelaForfait { get; set; }

        public decimal MontantHS110 { get; set; }

        public decimal MontantHS115 { get; set; }

        public decimal MontantHS125 { get; set; }

        public decimal MontantHS150 { get; set; }

        public decimal MontantHS200 { get; set; }

        public decimal MontantHSAutre { get; set; }

        public decimal MontantHC100 { get; set; }

        public decimal MontantHCMajorees { get; set; }

        public decimal MontantJoursAuDelaForfait { get; set; }

        #endregion // Properties

        #region Factory
        /// <summary>
        /// A single shared factory, also handed to the base by the constructor.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : EtatFillonTepaSalarieModel
        {
            public Factory() :
                    base("IEtatFillonTepaSalarie", typeof(EtatFillonTepaSalarie))
            {
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                // Builds the line with a null main manager.
                return new EtatFillonTepaSalarie(parent, null);
            }

            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new EtatFillonTepaSalarie(parent, mainManager);
            }
        }
        #endregion // Factory
    }
}
