/*
 * Models one activity measure of a remuneration: construction finds the payment from the
 * S21.G00.50 ancestor, then the remuneration from the S21.G00.51 ancestor, and registers itself
 * there.
 */
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    public class FDSNPaiementActivite : FDSNAncetre
    {
        public FDSNPaie Paiement { get; }

        public FDSNPaiementActivite(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe)
        {
            Paiement = dsn.FindPaie(groupe.FindAncetre("S21.G00.50"));
            // Both lookups may fail without error; the activity is then attached to nothing, and
            // Paiement can be non-null even when no remuneration matched.
            if (Paiement != null)
            {
                FDSNRemuneration remuneration = Paiement.FindRemuneration(groupe.FindAncetre("S21.G00.51"));
                if (remuneration != null)
                    remuneration.AddPaiementActivite(this);
            }
        }

        public string Type { get { return GetValeur("S21.G00.53.001"); } }
        public string Mesure { get { return GetValeur("S21.G00.53.002"); } }
        public string UniteMesure { get { return GetValeur("S21.G00.53.003"); } }

        #region Override
        public override string Label
        {
            get { return Type + " " + Mesure; }
        }
        #endregion
    }
}
