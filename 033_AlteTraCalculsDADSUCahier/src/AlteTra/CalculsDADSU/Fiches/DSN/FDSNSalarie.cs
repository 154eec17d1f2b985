/*
 * Represents one employee in a DSN declaration. Identity fields are read on demand from the
 * underlying group by DSN code, while contracts and pays are attached through the internal
 * AddContrat and AddPaie. From those lists it derives the latest contract, the contracts starting
 * within a date range, all bonuses and per-contract bonuses. It also pushes affiliation and
 * contract-number rows into the declaration's dynamic tables, and keeps a two-way list of other
 * employees that share its NIR and names.
 */
#region Using

using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Outils;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Cahier;

#endregion

namespace AlteTra.CalculsDADSU.Fiches.DSN
{
    /// <summary>
    /// Test applied to one employee, returning true to select it.
    /// </summary>
    public delegate bool FDSNSalariePredicate(FDSNSalarie salarie);

    [Serializable]
    public class FDSNSalarie : FDSNAncetre
    {
        #region Attributs et Propriétés

        /// <summary>
        /// Not read from the DSN group; it stays null until a caller assigns Code, and it feeds
        /// Label.
        /// </summary>
        private string _code;

        /// <summary>
        /// Filled in insertion order by AddContrat, which also maintains DernierContrat.
        /// </summary>
        public List<FDSNContrat> Contrats { get; } = new List<FDSNContrat>();
        /// <summary>
        /// Name of the Contrats property as a string, for code that refers to the list by name.
        /// </summary>
        public const string ListeContrats_Name = "Contrats";

        /// <summary>
        /// Filled by AddPaie; Primes and PrimesOfContract are derived from it.
        /// </summary>
        public List<FDSNPaie> Paies { get; } = new List<FDSNPaie>();

        #endregion

        #region Constructeurs

        public FDSNSalarie(DSNBase dsn, RubriqueGroupe groupe)
            : base(dsn, groupe)
        { }
        #endregion

        #region Accesseurs

        public string NIR
        {
            get { return GetValeur("S21.G00.30.001"); }
        }

        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Uses the usage name (S21.G00.30.003) when present; an empty or null one falls back to
        /// the family name, e.g. usage "" and family "Martin" gives "Martin".
        /// </summary>
        public string Nom
        {
            get 
            {
                string nomUsage = NomUsage;
                if (string.IsNullOrEmpty(nomUsage))
                {
                    return NomFamille;
                }
                return nomUsage;
            }
        }

        public string NomUsage
        {
            get { return GetValeur("S21.G00.30.003"); }
        }

        /// <summary>
        /// Nom après substitution de la particule 
        /// </summary>
        public string NomFamille
        {
            get { return GetValeur("S21.G00.30.002"); }
        }


        public string Prenom
        {
            get { return GetValeur("S21.G00.30.004"); }
        }

        public string Sexe
        {
            get { return GetValeur("S21.G00.30.005"); }
        }

        public string DateNaissance
        {
            get { return GetValeur("S21.G00.30.006"); }
        }

        public string LieuNaissance
        {
            get { return GetValeur("S21.G00.30.007"); }
        }

        public string NumeroEtVoie
        {
            get { return GetValeur("S21.G00.30.008"); }
        }

        public string AdresseComplement
        {
            get { return GetValeur("S21.G00.30.016"); }
        }

        public string CodePostal
        {
            get { return GetValeur("S21.G00.30.009"); }
        }

        public string Ville
        {
            get { return GetValeur("S21.G00.30.010"); }
        }

        public string Matricule
        {
            get { return GetValeur("S21.G00.30.019"); }
        }

        /// <summary>
        /// Code Pays de Naissance
        /// </summary>
        public string CodePaysNaissance
        {
            get { return GetValeur("S21.G00.30.015"); }
        }

        /// <summary>
        /// Code Pays postal
        /// </summary>
        public string CodePays
        {
            get { return GetValeur("S21.G00.30.011"); }
        }

        public string NombreEnfantsACharge
        {
            get { return GetValeur("S21.G00.30.021"); }
        }

        public string DepartementDeNaissance
        {
            get { return GetValeur("S21.G00.30.014"); }
        }

        public string Email
        {
            get { return GetValeur("S21.G00.30.018"); }
        }

        #endregion

        #region Tools

        public override string Label
        {
            // With Code never set this starts with " - ", since the null code concatenates as
            // empty.
            get { return Code + " - " + Nom + " " + Prenom; }
        }

        public string NomPrenom
        {
            get { return Nom + " " + Prenom; }
        }

        /// <summary>
        /// Null until the first AddContrat call; only AddContrat changes it.
        /// </summary>
        public FDSNContrat DernierContrat { get; private set; }

        internal void AddContrat(FDSNContrat contrat)
        {
            Contrats.Add(contrat);

            // Keeps the contract whose start date compares higher, so DernierContrat is the
            // latest-starting contract added. On equal dates the first added wins.
            if (DernierContrat == null || DADSUDateHelper.CompareStringDateTime(DernierContrat.DateDebut, contrat.DateDebut) < 0)
            {
                DernierContrat = contrat;
            }
        }

        public FDSNContrat FindContratByGroupe(RubriqueGroupe groupeContrat)
        {
            // Returns the first contract whose group compares equal with ==, or null when none
            // does.
            return Contrats.Find(
                delegate(FDSNContrat contrat)
                {
                    return contrat.Groupe == groupeContrat;
                });
        }

        /// <summary>
        /// Recherche des contrats dont la date de début est comprise entre la date de début et la date de fin exigées
        /// </summary>
        /// <param name="dateDebut">Borne inférieure de la plage de date</param>
        /// <param name="dateFin">Borne supérieure de la plage de date</param>
        /// <returns>liste de contrats</returns>
        internal List<FDSNContrat> FindContratsPourPeriode(DateTime? dateDebut, DateTime? dateFin)
        {
            // A contract is kept when its start date lies in the range, both bounds included. If
            // either bound is null, no contract is kept, and neither is one whose start date does
            // not convert. For example, with a range from day 1 to day 31 of a month, a contract
            // starting on day 31 is kept, while one starting on the last day of the previous month
            // is not.
            List<FDSNContrat> listeContrats = new List<FDSNContrat>();

            foreach (FDSNContrat contrat in Contrats)
            {
                DateTime? contratTimeDebut = DADSUDateHelper.StringToNullableDateTime(contrat.DateDebut);

                // dateDebut  <= contratTimeDebut
                if (dateDebut.HasValue && contratTimeDebut.HasValue && dateDebut <= contratTimeDebut)
                {
                    // dateFin  >= contratTimeDebut
                    if (dateFin.HasValue && contratTimeDebut.HasValue && dateFin >= contratTimeDebut)
                    {
                        listeContrats.Add(contrat);
                    }
                }
            }

            return listeContrats;
        }

        internal void AddPaie(FDSNPaie paie)
        {
            Paies.Add(paie);
        }

        /// <summary>
        /// Builds a new list on every read by flattening each pay's bonuses in pay order, so
        /// changes to the returned list do not reach the pays.
        /// </summary>
        public List<FDSNPrime> Primes
        {
            get
            {
                List<FDSNPrime> primes = new List<FDSNPrime>();
                foreach (FDSNPaie paie in Paies)
                {
                    primes.AddRange(paie.Primes);
                }
                return primes;
            }
        }

        /// <summary>
        /// Recherche les primes d'un contrat
        /// </summary>
        public List<FDSNPrime> PrimesOfContract(string numeroContrat)
        {
            // string.Compare here is case-sensitive, so "c1" and "C1" are different contracts; a
            // null number matches only bonuses whose number is also null.
            return Primes.FindAll(delegate(FDSNPrime prime) { return string.Compare(prime.NumeroContrat, numeroContrat) == 0; });
        }


        /// <summary>
        /// Affiche les valeurs fonctionnelles de la détection des bases assujetties pour tous les contrats du salarié
        /// </summary>
        public void UpdateTableDynamiqueBaseAssujetti()
        {
            // Liste affiliations des contrats
            List<FDSNAncetre> lsAffiliations = new List<FDSNAncetre>();

            // Liste des numeros de contrats & intitulés
            List<FDSNAncetre> lsNumeroContrats = new List<FDSNAncetre>();

            // Agrega las afiliaciones de los contratos en la lista y los rellena con todos los datos
            foreach(FDSNContrat contrat in Contrats)
            {
                // Collects every contract's provident affiliations into one list, so the table
                // covers all of the employee's contracts together.
                lsAffiliations.AddRange(contrat.AffiliationsPrevoyance);
                // Each contract yields a new FDSNNumeroContrat on the same group, carrying its
                // number, title and label as a table row.
                lsNumeroContrats.Add(new FDSNNumeroContrat(Dsn, contrat.Groupe, contrat.Numero, contrat.Intitule, contrat.Label));
            }

            // Both tables are refreshed on every call from the current contracts, so contracts
            // added afterwards only appear after another call.
            Dsn.UpdateTableDynamique("DYN_DSN_AffiliationPrevoyance", lsAffiliations);
            Dsn.UpdateTableDynamique("DYN_DSN_NumeroContrat", lsNumeroContrats);
        }

        #endregion

        #region Gestion des doublons

        /// <summary>
        /// Stays null until the first duplicate is recorded; DoublonAvecAutresSalaries tests for
        /// both null and empty.
        /// </summary>
        public List<FDSNSalarie> AutresSalariesDoublons { get; private set; }

        public bool DoublonAvecAutresSalaries
        {
            get { return AutresSalariesDoublons != null && AutresSalariesDoublons.Count>0; }
        }

        public bool EstDoublon(FDSNSalarie fAutreSalarie)
        {
            // An employee compared with itself is never a duplicate, even though every field would
            // match.
            if (fAutreSalarie == this)
            {
                return false;
            }

            // All four fields must compare equal through PaieOutils.CompareNullableProperty; one
            // difference, such as another first name, means not a duplicate.
            return PaieOutils.CompareNullableProperty(NIR, fAutreSalarie.NIR) == 0 &&
                   PaieOutils.CompareNullableProperty(NomFamille, fAutreSalarie.NomFamille) == 0 &&
                   PaieOutils.CompareNullableProperty(NomUsage, fAutreSalarie.NomUsage) == 0 &&
                   PaieOutils.CompareNullableProperty(Prenom, fAutreSalarie.Prenom) == 0;
        }

        /// <summary>
        /// Links the pair in both directions only when EstDoublon holds, and reports whether it
        /// did.
        /// </summary>
        public bool UpdateSiDoublon(FDSNSalarie fAutreSalarie)
        {
            if (EstDoublon(fAutreSalarie))
            {
                UpdateDoublon(fAutreSalarie);
                return true;
            }
            return false;
        }

        public void UpdateDoublon(FDSNSalarie fAutreSalarie)
        {
            // Updates both sides so each employee lists the other. Repeating the call for the same
            // pair adds the entries again, because _ajouteDoublon does not check for ones already
            // present.
            _ajouteDoublon(fAutreSalarie);
            fAutreSalarie._ajouteDoublon(this);
        }

        public void _ajouteDoublon(FDSNSalarie fAutreSalarie)
        {
            // Creates the list lazily, so employees without duplicates keep a null list.
            if (AutresSalariesDoublons == null)
            {
                AutresSalariesDoublons = new List<FDSNSalarie>();
            }
            AutresSalariesDoublons.Add(fAutreSalarie);
        }
        #endregion


    }//FDSNSalarie
}
