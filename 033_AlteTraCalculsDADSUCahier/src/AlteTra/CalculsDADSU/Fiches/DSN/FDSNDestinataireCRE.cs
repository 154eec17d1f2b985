/*
 * Exposes the Siren of a CRE recipient block, read from its rubrique group; this fiche has no
 * display text, so Label returns null.
 */
using System;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public class FDSNDestinataireCRE : FDSNAncetre
    {


        public FDSNDestinataireCRE(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe) { }

        #region Override
        public override string Label
        {
            get { return null; }
        }
        #endregion

        public string Siren
        {
            get { return GetValeur("S10.G00.03.001"); }
        }
    }
}
