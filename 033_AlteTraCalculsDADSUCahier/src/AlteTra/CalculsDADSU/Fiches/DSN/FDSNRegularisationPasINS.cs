/*
 * Wraps one DSN group as a PAS-INS regularisation: the error month and error type read from the
 * group. On construction it finds the INS-specific base above its group (ancestor S89.G00.92) and
 * adds itself to that base's regularisations.
 */
using System;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [Serializable]
    public class FDSNRegularisationPasINS : FDSNAncetre
    {
        #region Attributs et propriétés
        public FDSNBaseSpecifiqueINS BaseSpecifiqueINS { get; }
        #endregion

        #region Constructeurs
        public FDSNRegularisationPasINS(DSNBase dsn, RubriqueGroupe groupe)
            : base(dsn, groupe)
        {
            BaseSpecifiqueINS = dsn.GetBaseSpecifiqueInsByGroupe(groupe.FindAncetre("S89.G00.92"));
            // The lookup result is used without a null check, so an INS base must exist for the
            // group's S89.G00.92 ancestor or construction throws.
            BaseSpecifiqueINS.AddRegularisationPasINS(this);
        }
        #endregion

        public string MoisErreur //Parfois transmis mais invalide quand la balise transmise est vide
        {
            get
            {
                return GetValeur("S89.G00.93.001");
            }
        }

        public string TypeErreur
        {
            get
            {
                return GetValeur("S89.G00.93.002");
            }
        }

        public override string Label
        {
            // Joins the two values with one space, so an empty month yields a label starting with
            // a space.
            get { return MoisErreur + " " + TypeErreur; }
        }
    }
}
