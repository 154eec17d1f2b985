/*
 * Models a bonus attached to a payment. The payment is looked up from the bonus's own group at
 * construction, and Contrat and Salarie are derived from it on each read.
 */
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;
using System;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public class FDSNPrime : FDSNAncetre
    {
        #region Valeurs
        public FDSNPaie Paie { get; }
        public FDSNContrat Contrat
        {
            get
            {
                //On vérifie bien qu'il s'agit d'un import DSN01P3 (donc via un FDSNPaie) pour éviter un
                //rattachement à tort dans le cas d'un import DSN01P4
                if ((short)Dsn.VersionDSN == (short)VersionDSN_Cahier.P03V01)
                {
                    if (this.Paie != null)
                        return this.Paie.Contrat;

                }
                else if (this.Salarie != null)
                {
                    // Matches by contract number with string.Compare, which is case-sensitive and
                    // culture-aware; Find returns the first matching contract in the salarie's
                    // list, and a null NumeroContrat matches a contract whose Numero is also null.
                    var contratCorrespondant = this.Salarie.Contrats.Find(item => string.Compare(item.Numero, this.NumeroContrat) == 0);
                    return contratCorrespondant;
                }

                return null;
            }
        }
        public FDSNSalarie Salarie
        {
            get
            {
                // Derived from the payment, so Salarie is null when no payment was found, and so
                // is Contrat whichever version branch runs.
                if (this.Paie != null)
                    return this.Paie.Salarie;

                return null;
            }
        }

        public string TypePrime { get { return GetValeur("S21.G00.52.001"); } }
        public string MontantPrime { get { return GetValeur("S21.G00.52.002"); } }
        public string NumeroContrat { get { return GetValeur("S21.G00.52.006"); } }
        #endregion

        #region Surcharge
        public override string Label
        {
            get { return "Contrat :"+NumeroContrat + ", type de prime :"+ TypePrime; }
        }
        #endregion

        public FDSNPrime(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe)
        {
            // The lookup uses the bonus's own group rather than an S21.G00.50 ancestor; a missing
            // payment leaves the bonus unattached.
            Paie = dsn.FindPaie(groupe);
            if (Paie != null)
                Paie.AddPrime(this);
        }
    }
}
