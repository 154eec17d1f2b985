/*
 * Exposes the emitter's company name from the same rubrique that FDSNEmetteur.RaisonSocial reads;
 * Label returns null.
 */
using System;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public class FDSNEnvoi : FDSNAncetre
    {
        public FDSNEnvoi(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe) { }

        #region Override
        public string RaisonSocialeEmetteur
        {
            get { return GetValeur("S10.G00.01.003"); }
        }
        public override string Label
        {
            get { return null; }
        }
        #endregion
    }
}
