/*
 * Wraps one DSN group as a PAS regularisation record. On construction it finds the payment above
 * its group (ancestor S21.G00.50) and registers itself with that payment.
 */
using System;

using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [Serializable]
    public class FDSNRegularisation : FDSNAncetre
    {
        #region Propriétés
        public string MontantRegularisationRNF
        {
            get { return GetValeur("S21.G00.56.003"); }
        }

        public FDSNPaie Paiement { get; }

        #endregion

        #region Constructeurs

        public FDSNRegularisation(DSNBase dsn, RubriqueGroupe groupe) : base (dsn, groupe)
        {
            Paiement = dsn.FindPaie(groupe.FindAncetre("S21.G00.50"));

            // When no payment matches, Paiement stays null and the record is attached to nothing.
            if (Paiement != null)
            {
                Paiement.AddRegularisationPAS(this);
            }
        }

        #endregion

        #region Overrides

        public override string Label
        {
            get { return "Régularisation PAS"; }
        }

        #endregion
    }
}
