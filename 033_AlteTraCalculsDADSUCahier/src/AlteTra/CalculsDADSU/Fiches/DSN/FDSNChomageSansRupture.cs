/*
 * Models one unemployment-without-termination block: the constructor attaches it to the contract
 * found from its S21.G00.40 ancestor, and Label formats its start and planned return dates.
 */
using System;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public class FDSNChomageSansRupture : FDSNAncetre
    {
        public FDSNContrat Contrat { get; }

        public FDSNChomageSansRupture(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe)
        {
            // As for work stoppages, a null contract from dsn makes the AddChomageSansRupture call
            // on the next line throw.
            Contrat = dsn.GetContratOfGroupe(groupe.FindAncetre("S21.G00.40"));
            Contrat.AddChomageSansRupture(this);
        }
        public string DJT { get { return GetValeur("S21.G00.61.005"); } }
        public string DateReprisePrevue { get { return GetValeur("S21.G00.61.001"); } }

        #region override
        public override string Label
        {
            get { return "Du " + Cahier.DADSUDateHelper.AfficheDate(DJT) + " au " + Cahier.DADSUDateHelper.AfficheDate(DateReprisePrevue); }
        }
        #endregion

    }
}
