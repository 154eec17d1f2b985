/*
 * Models one net computed income element: it reads type and amount as raw strings and, when built,
 * attaches itself to the payment found from its S21.G00.50 ancestor.
 */
using System;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public class FDSNElementRevenuCalculeNet : FDSNAncetre
    {
        public string MontantElementRevenuCalculeNet
        {
            get { return GetValeur("S21.G00.58.004"); }
        }

        public string TypeElementRevenuCalculeNet
        {
            get { return GetValeur("S21.G00.58.003"); }
        }

        public FDSNPaie Paiement { get; }

        public FDSNElementRevenuCalculeNet(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe)
        {
            Paiement = dsn.FindPaie(groupe.FindAncetre("S21.G00.50"));
            // Unlike the contract-based fiches, a missing payment is tolerated: Paiement stays
            // null and the element is attached to nothing.
            if (Paiement != null)
                Paiement.AddElementRevenuCalculeNet(this);
        }

        #region Override
        public override string Label
        {
            get { return "Element revenu calculé net"; }
        }
        #endregion
    }
}
