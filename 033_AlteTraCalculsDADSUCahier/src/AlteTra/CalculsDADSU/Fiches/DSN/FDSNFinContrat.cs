/*
 * Models the end of a contract: construction attaches it as the single FinContrat of the contract
 * found from its S21.G00.40 ancestor, and Label combines the formatted end date with the reason
 * label.
 */
using System;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public class FDSNFinContrat : FDSNAncetre
    {
        public FDSNContrat Contrat { get; }
        public const string LibelleMotifName = "FDSNFinContrat.LibelleMotif";

        public string Motif { get { return GetValeur("S21.G00.62.002"); } }
        public string LibelleMotif { get { return GetValeur(LibelleMotifName); } }
        public string DateFinContrat { get { return GetValeur("S21.G00.62.001"); } }

        public FDSNFinContrat(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe)
        {
            // A null contract from dsn makes the next line throw; a second end-of-contract block
            // under the same contract replaces the first.
            Contrat = dsn.GetContratOfGroupe(groupe.FindAncetre("S21.G00.40"));
            Contrat.AddFinContrat(this);
        }

        #region override
        public override string Label
        {
            get {  return "Date " + Cahier.DADSUDateHelper.AfficheDate(DateFinContrat) + " pour " + LibelleMotif; }
        }
        #endregion
    }
}
