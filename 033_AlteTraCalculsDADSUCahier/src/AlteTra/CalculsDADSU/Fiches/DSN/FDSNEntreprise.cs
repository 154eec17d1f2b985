/*
 * Exposes the company Siren and postal code from the S21.G00.06 block as raw strings; Label
 * returns null, so the fiche has no display text.
 */
using System;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public class FDSNEntreprise : FDSNAncetre
    {


        public FDSNEntreprise(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe) { }

        #region Override
        public override string Label
        {
            get { return null; }
        }
        #endregion

        public string Siren
        {
            get { return GetValeur("S21.G00.06.001"); }
        }

        public string CodePostal
        {
            get { return GetValeur("S21.G00.06.005"); }
        }
    }
}
