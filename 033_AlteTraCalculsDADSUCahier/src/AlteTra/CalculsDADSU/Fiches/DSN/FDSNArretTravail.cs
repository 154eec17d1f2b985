/*
 * Models one work-stoppage block of a DSN message. On construction it resolves the enclosing
 * contract through the DSNBase and adds itself to that contract's ArretsTravail. Its properties
 * read raw string values from its own rubrique group, and Label combines them for display.
 */
using System;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public class FDSNArretTravail : FDSNAncetre
    {
        public FDSNContrat Contrat { get; }
        /// <summary>
        /// Key under which the reason label is read through GetValeur, in place of a rubrique code
        /// like the other values.
        /// </summary>
        public const string LibelleMotifName = "FDSNArretTravail.LibelleMotif";

        public FDSNArretTravail(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe)
        {
            // The group must sit under an S21.G00.40 ancestor that dsn resolves to a contract; if
            // GetContratOfGroupe returns null, the AddArretTravail call below throws.
            Contrat = dsn.GetContratOfGroupe(groupe.FindAncetre("S21.G00.40"));
            Contrat.AddArretTravail(this);
        }

        #region Valeurs
        public string Motif { get { return GetValeur("S21.G00.60.001"); } }
        public string LibelleMotif { get { return GetValeur(LibelleMotifName); } }
        public string DJT { get { return GetValeur("S21.G00.60.002"); } }
        public string DateFinPrevisionnelle { get { return GetValeur("S21.G00.60.003"); } }
        public string DateReprise { get { return GetValeur("S21.G00.60.010"); } }
        public string MotifReprise { get { return GetValeur("S21.G00.60.011"); } }
        #endregion

        #region override
        public override string Label
        {
            get { return "Arrêt " + LibelleMotif + ", du " + Cahier.DADSUDateHelper.AfficheDate(DJT) + " au " + Cahier.DADSUDateHelper.AfficheDate(DateFinPrevisionnelle); }
        }
        #endregion
    }
}
