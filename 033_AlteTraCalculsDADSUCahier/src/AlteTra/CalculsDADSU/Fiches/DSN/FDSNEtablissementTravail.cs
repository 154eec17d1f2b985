/*
 * Exposes the Siret of a workplace block from S21.G00.85 and uses that raw value directly as its
 * Label.
 */
using System;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public class FDSNEtablissementTravail : FDSNAncetre
    {

        public string Siret
        {
            get { return GetValeur("S21.G00.85.001"); }
        }

        public FDSNEtablissementTravail(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe) { }

        #region Override
        public override string Label
        {
            get { return Siret; }
        }
        #endregion
    }
}
