/*
 * Models one payment. Construction links it to the enclosing contract and salarie. The fiches
 * beneath it (bonuses, remunerations, other gross income elements, PAS regularisations, net
 * computed elements, subject bases) add themselves through the internal Add methods. Remunerations
 * are later found by group so that activity fiches can attach to them.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    [SerializableAttribute()]
    public class FDSNPaie : FDSNAncetre
    {
        #region Valeurs
        public FDSNSalarie Salarie { get; }
        public FDSNContrat Contrat { get; }
        public List<FDSNPrime> Primes { get; } = new List<FDSNPrime>();
        public List<FDSNRemuneration> Remunerations = new List<FDSNRemuneration>();
        public List<FDSNAutreEltRevenuBrut> AutresEltRevenuBrut = new List<FDSNAutreEltRevenuBrut>();
        public List<FDSNRegularisation> RegularisationsPAS = new List<FDSNRegularisation>();
        public List<FDSNElementRevenuCalculeNet> ElementsRevenuCalculeNet = new List<FDSNElementRevenuCalculeNet>();
        public List<FDSNBaseAssujettie> BasesAssujetties = new List<FDSNBaseAssujettie>();

        public string MontantRNF { get { return GetValeur("S21.G00.50.002"); } }
        public string MontantPrelevement { get { return GetValeur("S21.G00.50.009"); } }
        public string DateVersement { get { return GetValeur("S21.G00.50.001"); } }
        #endregion

        #region Surcharge
        public override string Label
        {
            // The prefix is followed by the formatted payment date read from S21.G00.50.001.
            get { return "Versement le " + Cahier.DADSUDateHelper.AfficheDate(DateVersement); }
        }

        internal void AddPrime(FDSNPrime prime)
        {
            Primes.Add(prime);
        }

        internal void AddRemunerations(FDSNRemuneration remuneration)
        {
            Remunerations.Add(remuneration);
        }

        internal void AddAutreEltRevenuBrut(FDSNAutreEltRevenuBrut autreElt)
        {
            AutresEltRevenuBrut.Add(autreElt);
        }

        internal void AddRegularisationPAS(FDSNRegularisation regularisation)
        {
            RegularisationsPAS.Add(regularisation);
        }

        internal void AddElementRevenuCalculeNet(FDSNElementRevenuCalculeNet element)
        {
            ElementsRevenuCalculeNet.Add(element);
        }

        internal void AddBaseAssujettie(FDSNBaseAssujettie baseAssujettie)
        {
            BasesAssujetties.Add(baseAssujettie);
        }

        internal FDSNRemuneration FindRemuneration(RubriqueGroupe groupe)
        {
            // Returns the first remuneration whose group compares equal to the given one with ==,
            // or null; it sees only remunerations already added, so a FDSNRemuneration must be
            // built before anything that looks it up.
            return Remunerations.Find(remuneration => remuneration.Groupe == groupe);
        }
        #endregion

        public FDSNPaie(DSNBase dsn, RubriqueGroupe groupe) : base(dsn, groupe)
        {
            // Contract and salarie are resolved independently; either may be missing without
            // stopping the other, and a missing one is left null and unlinked.
            Contrat = dsn.GetContratOfGroupe(groupe.FindAncetre("S21.G00.40"));
            if (Contrat != null)
                Contrat.AddPaie(this);

            Salarie = dsn.GetSalarieOfGroupe(groupe.FindAncetre("S21.G00.30"));
            if (Salarie != null)
                Salarie.AddPaie(this);
        }

    }
}
