/*
 * Gives read access to the emitter's Siren and company name and to the contact's civility, name,
 * phone and email, each read as a raw string through GetValeur; Label returns null.
 */
using System;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public class FDSNEmetteur : FDSNAncetre
    {


        public FDSNEmetteur(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe) { }

        #region Override
        public override string Label
        {
            get { return null; }
        }
        #endregion

        public string Siren
        {
            get { return GetValeur("S10.G00.01.001"); }
        }

        public string RaisonSocial
        {
            get { return GetValeur("S10.G00.01.003"); }
        }

        #region Nouveau merge Contact
        /// <summary>
        /// Contact values come from S10.G00.02 codes, not from S10.G00.01 like Siren and
        /// RaisonSocial, yet they are read through this same fiche's GetValeur.
        /// </summary>
        public string ContactCivilite
        {
            get { return GetValeur("S10.G00.02.001"); }
        }

        public string ContactNom
        {
            get { return GetValeur("S10.G00.02.002"); }
        }

        public string ContactTelephone
        {
            get { return GetValeur("S10.G00.02.005"); }
        }

        public string ContactEmail
        {
            get { return GetValeur("S10.G00.02.004"); }
        }
        #endregion
    }
}
