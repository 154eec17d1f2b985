/*
 * Checks and tracks the prime code of an S21.G00.52 block in a DSN declaration. The constructor
 * registers three warning controls (SIM_11, SIM_12, SIM_13). Each control's Validation receives
 * the code, the rubrique, the message kind and the action, then reads sibling data (amount
 * S21.G00.52.002, dates S21.G00.52.003/004), ancestor groups S21.G00.50/51 and the contract
 * resolved by the Dsn model. Static helpers tell other data whether a period is expected for a
 * code and whether a prime overlaps the declared period. The CCH classes tie the code to other
 * blocks' values and to the contract's end motif, and each value change is pushed to the enclosing
 * S21.G00.52 group.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// The value is a three-digit code held as a string such as "026"; every check below compares
    /// it as text, except the integer conversion in CCH11.
    /// </summary>
    [Serializable]
    public class S21_G00_52_001 : SxxDonnee
    {
        //Attention la liste ne devrait pas être modifiable, elle  doit l'etre statique et non acccessible en dehors de cette class
        private static List<string> Valeurs_52_001_ATester = new List<string>()
        { "001", "002", "003", "004", "005", "006", "007", "008", "009", "010", "011", "012", "013", "014", "015", "016", "017", "018", "019", "020", "021", "022", "023", "024", "025", "032" };
        //                                                                      Attention la liste ne devrait pas être modifiable, elle  doit l'etre statique et non acccessible en dehors de cette class
        private const string _valeurs_52001_ATester = "026,027,028,029,030,031";
        /// <summary>
        /// These are comma-joined code sets read with string.Contains, which is a substring test.
        /// SIM_11 tests the full string from 026 to 031. This one leaves out 028 and 030 and is
        /// used by SIM_12. For example, "029" is found in both strings, and "028" only in the
        /// first.
        /// </summary>
        private const string _valeurs_52001_2_ATester = "026,027,029,031";

        
        /// <summary>
        /// The constructor adds the three warning controls to the Controles collection inherited
        /// from SxxDonnee, in this order, so they take part in this element's validation.
        /// </summary>
        public S21_G00_52_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new SIM_11(this));
            Controles.Add(new SIM_12(this));
            Controles.Add(new SIM_13(this));
        }

        /// <summary>
        /// Returns false only when the number is S21.G00.52.001 and the code is none of 026, 027,
        /// 029, 031, 902, 904, 905 or 906. Any other number returns true whatever the code. For
        /// example, ("S21.G00.52.001", "003") gives false and ("S21.G00.52.001", "904") gives true.
        /// A null code with that number gives false, since null equals none of the listed codes.
        /// </summary>
        public static Boolean EstPrimeAvecPeriode(String numeroRubriqueNature, String codeType)
        {
            if (numeroRubriqueNature == "S21.G00.52.001")
            {
                // The listed codes are the only values of S21.G00.52.001 that keep the result
                // true.
                if ((codeType != "026") && (codeType != "027") && (codeType != "029") && (codeType != "031") && (codeType != "902") && (codeType != "904") && (codeType != "905") && (codeType != "906"))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Scans the parent's DonneesEnfantsDuplicationOuSauvegarde for the first item numbered
        /// S21.G00.52.001 and returns EstPrimeAvecPeriode for that item's value.
        /// </summary>
        public static bool PeriodeARemplir(RubriqueBase rubrique)
        {
            if (rubrique.Parent != null)
            {
                foreach (RubriqueDonnee item in rubrique.Parent.DonneesEnfantsDuplicationOuSauvegarde)
                {
                    if (item.Numero == "S21.G00.52.001")
                    {
                        // Only the first matching sibling decides the answer; any later
                        // S21.G00.52.001 item is never read.
                        if (S21_G00_52_001.EstPrimeAvecPeriode(item.Numero, item.Valeur))
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            // With no parent, or with no S21.G00.52.001 sibling, the period is treated as to be
            // filled.
            return true;
        }

        /// <summary>
        /// Hands the changed data to the nearest S21.G00.52 ancestor so that the group records it.
        /// The old and new values are not read, and a data outside such a group is left alone.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
        {
            RubriqueGroupe Parent = rubrique.FindAncetre("S21.G00.52");
            if (Parent != null)
            {
                Parent.MemoriseValeur(rubrique);
            }
        }
        /// <summary>
        /// Counts the primes of the same employee that share the current prime's contract number
        /// and carry the given type code. The current prime is included when its own type matches.
        /// </summary>
        private static int GetNumberOfPrimeInContrat(RubriqueBase rubriquePrime, string typePrime)
        {
            List<FDSNPrime> primesToUse = new List<FDSNPrime>();
            FDSNPrime primeActuel = rubriquePrime.Dsn.FindPrime(rubriquePrime);
            if (primeActuel != null)
            {
                if (!string.IsNullOrEmpty(primeActuel.NumeroContrat))
                {
                    FDSNSalarie salarie = primeActuel.Salarie;
                    if (salarie != null)
                    {
                        // PrimesOfContract narrows the list to the contract number, and FindAll
                        // keeps exact type matches. For example, typePrime "010" keeps only primes
                        // whose TypePrime is "010".
                        primesToUse = salarie.PrimesOfContract(primeActuel.NumeroContrat).FindAll(p => string.Compare(p.TypePrime, typePrime) == 0);
                    }
                }
            }
            // The count stays 0 in three cases: the Dsn model finds no prime for this rubrique,
            // the prime has no contract number, or the prime has no employee.
            return primesToUse.Count;
        }
        /// <summary>
        /// Tells whether the prime's validity period overlaps DebutPeriode..FinPeriode of the
        /// declaration. The start is read from sibling S21.G00.52.003 and the end from
        /// S21.G00.52.004.
        /// </summary>
        internal static bool EstDansPeriodeDeclaration(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            DateTime DebutPeriode = rubrique.Dsn.DebutPeriode;
            DateTime FinPeriode = rubrique.Dsn.FinPeriode;
            DateTime? DateDebutValoirPeriode = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.52.003", message, rubriquesFiltrees, action);
            DateTime? DateFinValoirPeriode = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.52.004", message, rubriquesFiltrees, action);
            if ((DateDebutValoirPeriode.HasValue) && (DateFinValoirPeriode.HasValue))
            {
                // No overlap means the prime starts after the period ends or ends before it
                // starts. Both bounds are inclusive: a prime starting exactly on FinPeriode gives
                // CompareTo 0 and still counts as inside.
                if ((DateDebutValoirPeriode.Value.CompareTo(FinPeriode) > 0) || (DateFinValoirPeriode.Value.CompareTo(DebutPeriode) < 0))
                {
                    return false;
                }
            }
            // When either date comes back without a value, the prime is treated as inside the
            // period.
            return true;
        }
        // Code type de la prime ou indemnité pour la déclaration des montants par élément Fonctionne dès V2014UR11_14 et V2013UR6       sur les indemnités et sur les primes
        #region CCH-11 & 12 & 20 à 27 & 29
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            /// <summary>
            /// Together with Gravite and Indice, this override describes the control to
            /// SxxControleDonnee. CCH11 and CCH12 use Gravite 1, and the later CCH controls use 2.
            /// </summary>
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice
            {
                get { return 1; }
            }
            /// <summary>
            /// Acts only for version P20V01 and a non-empty code below 26. It fails when a data of
            /// the S21.G00.50 cousin blocks holds the very same code; for example, "003" fails if a
            /// cousin holds "003". The value has to parse as an integer for Convert.ToInt32 to run,
            /// and codes from 026 up skip the check.
            /// </summary>
            protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
            {
                // valeurs comprises entre 001 & 025, Parent=S21.G00.50
                // pour les valeurs 001 à 004, il doit exister un bloc 50 avec la même valeur
                if ((String.IsNullOrEmpty(valeur) == false) &&
                     (Convert.ToInt32(valeur) < 26) &&
                     (rubrique.Dsn.VersionDSN == VersionDSN_Cahier.P20V01))
                {
                    // InitRubriquesFiltrees(rubrique) builds a fresh filter list that is passed to
                    // the cousin search.
                    IEnumerable<RubriqueDonnee> donnees = rubrique.FindDonneesCousines("S21.G00.50", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    foreach (RubriqueDonnee item in donnees)
                    {
                        // Empty cousin values are skipped, and the first equal value ends the loop
                        // with the error.
                        if ((String.IsNullOrEmpty(item.Valeur) == false) && (String.Compare(valeur, item.Valeur) == 0))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice
            {
                get { return 2; }
            }
            /// <summary>
            /// Applies to every version except P20V01. A prime coded "014" fails when the employee
            /// already has a prime of type "031", and "031" fails when one of type "014" exists.
            /// Any other code passes.
            /// </summary>
            protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
            {
                // Pour le 014 et 031, il faut tester la présence d'une prime 031 et 014
                if (rubrique.Dsn.VersionDSN != VersionDSN_Cahier.P20V01)
                {
                    if ((valeur == "014") || (valeur == "031"))
                    {
                        string valRecherche = valeur == "014" ? "031" : "014";
                        // The search covers all primes of the employee returned by FindSalarie,
                        // not only those on the same contract, and stops at the first match.
                        List<FDSNPrime> primesIndemnitesformatees = rubrique.Dsn.FindSalarie(rubrique).Primes;
                        FDSNPrime primeRecherchee = primesIndemnitesformatees.Find(p => string.Compare(p.TypePrime, valRecherche) == 0);
                        if(primeRecherchee != null)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        [Serializable]
        private class CCH20 : SxxControleDonnee
        {
            internal CCH20(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 2; }
            }
            protected override int Indice
            {
                get { return 0; }
            }
            /// <summary>
            /// Codes 009 and 010 exclude each other. With P20V01, the other code must not appear
            /// among the S21.G00.50 cousins. In other versions, the employee must have no prime of
            /// the other code on the same contract, counted by GetNumberOfPrimeInContrat. For
            /// example, a "009" on a contract already holding one "010" prime gives a count of 1
            /// and fails.
            /// </summary>
            protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
            {
                // valeurs 009 ou 010, Parent=S21.G00.50
                // il ne doit pas exister un bloc 50 avec l'autre valeur de 009 à 010
                if ((valeur == "009") || (valeur == "010"))
                {
                    // valRecherche is always the other code of the pair, so "009" looks for "010"
                    // and the reverse.
                    string valRecherche = valeur == "009" ? "010" : "009";
                    // Only version P20V01 reads the cousin blocks; every other version goes to the
                    // contract count in the else branch.
                    if (rubrique.Dsn.VersionDSN == VersionDSN_Cahier.P20V01)
                    {
                        IEnumerable<RubriqueDonnee> donnees = rubrique.FindDonneesCousines("S21.G00.50", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        foreach (RubriqueDonnee item in donnees)
                        {
                            if ((String.IsNullOrEmpty(item.Valeur) == false) && (String.Compare(valRecherche, item.Valeur) == 0))
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                    // V2018_9(58b) : prime définie dans le contrat -> il ne faut pas d'indemnité rupture conventionnelle dans le bloc
                    else if (GetNumberOfPrimeInContrat(rubrique, valRecherche) >= 1)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }

        [Serializable]
        private class CCH21 : SxxControleDonnee
        {
            internal CCH21(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 2; }
            }
            protected override int Indice
            {
                get { return 1; }
            }
            /// <summary>
            /// Outside P20V01, code "001" fails when the prime's contract has a non-empty end
            /// (FinContrat) whose motif is not "043". The control passes when there is no prime, no
            /// contract, or an end that is missing or empty.
            /// </summary>
            protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
            {
                // valeur 001, Parent=S21.G00.51
                // si le nod du contrat existe, Parent=S21.G00.40     : le code motif est 043
                if (rubrique.Dsn.VersionDSN != VersionDSN_Cahier.P20V01)
                {
                    if (valeur == "001")
                    {
                        FDSNPrime primeActuelle = rubrique.Dsn.FindPrime(rubrique);
                        if (primeActuelle != null)
                        {
                            FDSNContrat contratPrime = primeActuelle.Contrat;
                            if (contratPrime != null)
                            {
                                // string.Compare is non-zero for any other motif, including a null
                                // one (null sorts before "043"), so those cases fail.
                                if (contratPrime.FinContrat != null && !contratPrime.FinContrat.EstVide && string.Compare(contratPrime.FinContrat.Motif, "043") != 0)
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }

        [Serializable]
        private class CCH22 : SxxControleDonnee
        {
            internal CCH22(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 2; }
            }
            protected override int Indice
            {
                get { return 2; }
            }
            /// <summary>
            /// Same test as CCH21, but for codes 003 and 004 and the single accepted end motif
            /// "038". Indice 2 tells it apart from CCH21's 1.
            /// </summary>
            protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
            {
                // valeur 003 ou 004, Parent=S21.G00.51
                // si le bloc contrat existe : le code motif est 038
                if (rubrique.Dsn.VersionDSN != VersionDSN_Cahier.P20V01)
                {
                    if ((valeur == "003") || (valeur == "004"))
                    {
                        FDSNPrime primeActuelle = rubrique.Dsn.FindPrime(rubrique);
                        if (primeActuelle != null)
                        {
                            FDSNContrat contratPrime = primeActuelle.Contrat;
                            if (contratPrime != null)
                            {
                                // A contract end whose motif is anything but "038", null included,
                                // raises the error.
                                if (contratPrime.FinContrat != null && !contratPrime.FinContrat.EstVide && string.Compare(contratPrime.FinContrat.Motif, "038") != 0)
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }

        [Serializable]
        private class CCH23 : SxxControleDonnee
        {
            internal CCH23(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 2; }
            }
            protected override int Indice
            {
                get { return 3; }
            }
            /// <summary>
            /// Same pattern for codes 005 and 006, accepting only end motif "039" once the
            /// contract's end is filled.
            /// </summary>
            protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
            {
                // valeurs 005 ou 006, Parent=S21.G00.51
                // si le bloc contrat existe : le code motif est 039
                if (rubrique.Dsn.VersionDSN != VersionDSN_Cahier.P20V01)
                {
                    if ((valeur == "005") || (valeur == "006"))
                    {
                        FDSNPrime primeActuelle = rubrique.Dsn.FindPrime(rubrique);
                        if (primeActuelle != null)
                        {
                            FDSNContrat contratPrime = primeActuelle.Contrat;
                            if (contratPrime != null)
                            {
                                // The EstVide test comes before the motif test, so an empty end
                                // never reaches the comparison.
                                if (contratPrime.FinContrat != null && !contratPrime.FinContrat.EstVide &&  string.Compare(contratPrime.FinContrat.Motif, "039") != 0)
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }

        [Serializable]
        private class CCH24 : SxxControleDonnee
        {
            internal CCH24(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 2; }
            }
            protected override int Indice
            {
                get { return 4; }
            }
            /// <summary>
            /// Outside P20V01, codes 007 to 010 require a filled contract end to carry a motif from
            /// the list for the version. MotifRuptureAutorisePhase3EtPlus applies from P23V01 on,
            /// and MotifRuptureAutorisePhase2 applies before it. For example, motif "026" passes in
            /// a version below P23V01 but fails from P23V01 on.
            /// </summary>
            protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
            {
                // valeurs 007, 008, 009, 010, Parent=S21.G00.51
                // si le bloc contrat existe : le code motif doit etre compris entre 011 & 25 / 082 & 098
                //si contrat.PositionOccurence = 1 :le code motif est 011 ou 012 ou 014 ou 015 ou 020 ou 025 ou 082 ou 086 ou 087 ou 089 ou 091 ou 092 ou 093 ou 098
                //si contrat.PositionOccurence != 1 : le code motif est 011 ou 012 ou 014 ou 015 ou 020 ou 025  ou 026 ou 082 ou 086 ou 087 ou 089 ou 091 ou 092 ou 093 ou 098
                if (rubrique.Dsn.VersionDSN != VersionDSN_Cahier.P20V01)
                {
                    // Relies on the enum values of VersionDSN_Cahier: any member whose value is at
                    // least that of P23V01 counts as phase 3 or later.
                    bool bPhase3Plus = rubrique.Dsn.VersionDSN >= VersionDSN_Cahier.P23V01;
                    if ((String.Compare(valeur, "007") == 0) || (String.Compare(valeur, "008") == 0) || (String.Compare(valeur, "009") == 0) ||  (String.Compare(valeur, "010") == 0))
                    {
                        FDSNPrime primeActuelle = rubrique.Dsn.FindPrime(rubrique);
                        if (primeActuelle != null)
                        {
                            FDSNContrat contratPrime = primeActuelle.Contrat;
                            if (contratPrime != null)
                            {
                                if (contratPrime.FinContrat != null && !contratPrime.FinContrat.EstVide)
                                {
                                    // List.Contains uses exact string equality, so a null motif or
                                    // a differently written one such as "11" is in neither list
                                    // and fails.
                                    if (  (bPhase3Plus && (!MotifRuptureAutorisePhase3EtPlus.Contains(contratPrime.FinContrat.Motif)))
                                        ||(!bPhase3Plus && (!MotifRuptureAutorisePhase2.Contains(contratPrime.FinContrat.Motif))))

                                    {
                                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }

            /// <summary>
            /// The two lists differ only by "026", which is accepted before phase 3 and refused
            /// from it.
            /// </summary>
            private static readonly List<string> MotifRuptureAutorisePhase3EtPlus = new List<string>()
                    { "011", "012", "014", "015", "020", "025", "082", "086", "087", "089", "091", "092", "093", "098" };
            private static readonly List<string> MotifRuptureAutorisePhase2 = new List<string>()
                    { "011", "012", "014", "015", "020", "025","026", "082", "086", "087", "089", "091", "092", "093", "098" };
        }

        [Serializable]
        private class CCH27 : SxxControleDonnee
        {
            internal CCH27(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 2; }
            }
            protected override int Indice
            {
                get { return 7; }
            }
            /// <summary>
            /// Outside P20V01, code "016" fails when the contract end is filled with a motif
            /// outside MotifsAutorises. Other codes, and primes without a contract or without an
            /// end, pass.
            /// </summary>
            protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
            {
                // valeur 016, Parent=S21.G00.51
                // le bloc contrat est obligatoire si le bloc existe : le code motif est 081 ou 084 ou 097
                if (rubrique.Dsn.VersionDSN != VersionDSN_Cahier.P20V01)
                {
                    if (String.Compare(valeur, "016") == 0)
                    {
                        FDSNPrime primeActuelle = rubrique.Dsn.FindPrime(rubrique);
                        if (primeActuelle != null)
                        {
                            FDSNContrat contratPrime = primeActuelle.Contrat;
                            if (contratPrime != null)
                            {
                                // Contains compares exact strings, so any motif other than the
                                // three listed, null included, fails once the end is non-empty.
                                if (contratPrime.FinContrat != null && !contratPrime.FinContrat.EstVide && !MotifsAutorises.Contains(contratPrime.FinContrat.Motif))
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            private static readonly List<string> MotifsAutorises = new List<string>() { "081", "084", "097" };
        }

        [Serializable]
        private class CCH29 : SxxControleDonnee
        {
            internal CCH29(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 2; }
            }
            protected override int Indice
            {
                get { return 9; }
            }
            /// <summary>
            /// Outside P20V01, code "032" is checked the same way against MotifRuptureAutorise.
            /// Every other code returns true at once.
            /// </summary>
            protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
            {
                // valeur 032, Parent=S21.G00.51
                // le bloc contrat est obligatoire si le bloc existe : le code motif est 033 ou 091 ou 092
                if (rubrique.Dsn.VersionDSN != VersionDSN_Cahier.P20V01)
                {
                    if (String.Compare(valeur, "032") == 0)
                    {
                        FDSNPrime primeActuelle = rubrique.Dsn.FindPrime(rubrique);
                        if (primeActuelle != null)
                        {
                            FDSNContrat contratPrime = primeActuelle.Contrat;
                            if (contratPrime != null)
                            {
                                // The error is raised only when FinContrat exists, is not empty,
                                // and its motif is missing from the list.
                                if (contratPrime.FinContrat != null && !contratPrime.FinContrat.EstVide &&  !MotifRuptureAutorise.Contains(contratPrime.FinContrat.Motif))
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            private static readonly List<string> MotifRuptureAutorise = new List<string>() { "033", "091", "092" };
        }
        #endregion

        #region SIM-11 & SIM-12 & SIM-13
        /// <summary>
        /// Business warning (Gravite 1) that compares two gross amounts of the employee's
        /// S21.G00.51 blocks when a prime coded 026 to 031 is declared.
        /// </summary>
        [Serializable]
        private class SIM_11 : SxxControleDonnee
        {
            internal SIM_11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.SIM; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice
            {
                get { return 1; }
            }
            /// <summary>
            /// Runs only for a non-empty code, VersionDSN P19V01 or later, a TDS or Complete
            /// message and a Normale declaration. Any other case returns true without looking
            /// further.
            /// </summary>
            protected override Boolean Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
            {
                if ((String.IsNullOrEmpty(valeur) == false) && (rubrique.Dsn.VersionDSN >= VersionDSN_Cahier.P19V01))
                {
                    if (((message == MessageDADSU_Cahier.TDS) || (message == MessageDADSU_Cahier.Complete)))
                    {
                        if (rubrique.Dsn.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale)
                        {
                            List<RubriqueBase> rubriquesFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                            // The Dsn model resolves the contract from the enclosing S21.G00.52
                            // group; when no contract is found, the control passes.
                            FDSNContrat contrat = rubrique.Dsn.FindContratFromRemunerationEtPrime(rubrique.FindAncetre("S21.G00.52"), message, action, rubriquesFiltrees);
                            if (contrat != null)
                            {
                                int iUniteMesureQuotiteTravail = 0;
                                string strUniteMesureQuotiteTravail = contrat.UniteMesureQuotiteTravail;
                                if (strUniteMesureQuotiteTravail != null)
                                {
                                    // If UniteMesureQuotiteTravail parses to an integer above 21,
                                    // the check ends with success. A null, non-numeric or smaller
                                    // value, such as "10", lets it continue.
                                    if (int.TryParse(strUniteMesureQuotiteTravail, out iUniteMesureQuotiteTravail))
                                    {
                                        if( iUniteMesureQuotiteTravail > 21)
                                            return true;
                                    }
                                }
                                // This is a substring test on the comma-joined list, so "028"
                                // matches while "025" does not.
                                if (_valeurs_52001_ATester.Contains(valeur))
                                {
                                    RubriqueGroupe groupe50 = rubrique.FindAncetre("S21.G00.50");
                                    if (groupe50 != null)
                                    {
                                        List<RubriqueGroupe> groupes51 = groupe50.FindGroupesDescendants("S21.G00.51", message, rubriquesFiltrees, action);
                                        // Among the S21.G00.51 descendants of the S21.G00.50
                                        // ancestor, the control keeps the first group whose
                                        // S21.G00.51.011 is "001" and the first whose value is
                                        // "002". If either group is missing, no warning is raised.
                                        RubriqueGroupe groupeCode001 = groupes51.Find(item => item.FindValeurDonneeDescendant_AsString("S21.G00.51.011", message, rubriquesFiltrees, action) == "001");
                                        RubriqueGroupe groupeCode002 = groupes51.Find(item => item.FindValeurDonneeDescendant_AsString("S21.G00.51.011", message, rubriquesFiltrees, action) == "002");
                                        if (groupeCode001 != null && groupeCode002 != null)
                                        {
                                            decimal? montantCode001 = groupeCode001.FindValeurDonneeDescendant_AsDecimal("S21.G00.51.013", message, rubriquesFiltrees, action);
                                            decimal? montantCode002 = groupeCode002.FindValeurDonneeDescendant_AsDecimal("S21.G00.51.013", message, rubriquesFiltrees, action);
                                            // The warning fires only when both S21.G00.51.013
                                            // amounts exist and CompareNullableProperty returns 0.
                                            // For example, 3000.00 and 3000.00 warn, while 3000.00
                                            // and 2800.00 do not. The error is created as
                                            // NatureErreur.Avertissement with its own text instead
                                            // of the default error.
                                            if (montantCode001.HasValue && montantCode002.HasValue && PaieOutils.CompareNullableProperty(montantCode001, montantCode002) == 0)
                                            {
                                                // Les montants du brut et du brut non plafonné indique qu'il n'y a pas d'écart de plafonnement (normalement toutes les indemnités sont plafonnée)
                                                // donc on affiche un avertissement pour inviter l'utilisateur à les vérifier.
                                                rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : Une prime a été déclarée, le montant du salaire brut soumis à contributions d'Assurance chômage et la rémunération brute non plafonnée doivent être vérifiés. Normalement : \n - Le montant du salaire brut soumis à contributions d'Assurance chômage doit être différent du montant de la rémunération brute non plafonnée,\n - Les primes et indemnités de fin de contrat ne doivent pas être incluses dans le montant du salaire brut soumis à contributions d'Assurance chômage.");
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Warns about codes 026, 027, 029 or 031 whose start date falls on or after the start of
        /// the declared period. Its guards, up to the quotite test, are the same as SIM_11's.
        /// </summary>
        [Serializable]
        private class SIM_12 : SxxControleDonnee
        {
            internal SIM_12(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.SIM; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice
            {
                get { return 2; }
            }
            /// <summary>
            /// The version, message, declaration type and contract guards match SIM_11. With no
            /// contract, or a quotite unit above 21, the control passes.
            /// </summary>
            protected override Boolean Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
            {
                if ((String.IsNullOrEmpty(valeur) == false) && (rubrique.Dsn.VersionDSN >= VersionDSN_Cahier.P19V01))
                {
                    if (((message == MessageDADSU_Cahier.TDS) || (message == MessageDADSU_Cahier.Complete)))
                    {
                        if (rubrique.Dsn.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale)
                        {
                            List<RubriqueBase> rubriquesFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                            FDSNContrat contrat = rubrique.Dsn.FindContratFromRemunerationEtPrime(rubrique.FindAncetre("S21.G00.52"), message, action, rubriquesFiltrees);
                            if (contrat != null)
                            {
                                int iUniteMesureQuotiteTravail = 0;
                                string strUniteMesureQuotiteTravail = contrat.UniteMesureQuotiteTravail;
                                if (strUniteMesureQuotiteTravail != null)
                                {
                                    if (int.TryParse(strUniteMesureQuotiteTravail, out iUniteMesureQuotiteTravail))
                                    {
                                        if (iUniteMesureQuotiteTravail > 21)
                                            return true;
                                    }
                                }
                                // Codes 028 and 030 are absent from this string, so they pass this
                                // control.
                                if (_valeurs_52001_2_ATester.Contains(valeur))
                                {
                                    // Only the start date S21.G00.52.003 is read, and when it has
                                    // no value the control passes.
                                    DateTime? dateDebutValoir = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.52.003", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                                    if (dateDebutValoir.HasValue)
                                    {
                                        // CompareTo >= 0 warns when the start equals DebutPeriode
                                        // or comes later; a start before the declared period is
                                        // accepted.
                                        if (dateDebutValoir.Value.CompareTo(rubrique.Dsn.DebutPeriode) >= 0)
                                        {
                                            rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : Une prime à périodicité mensuelle ne doit pas être déclarée dans le bloc Prime, indemnité et gratification.");
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }

        }

        /// <summary>
        /// Warns about a negative amount on a code from Valeurs_52_001_ATester (001 to 025 and 032)
        /// when the prime's period overlaps the declaration. Unlike SIM_11 and SIM_12, it has no
        /// version, declaration type or contract guard.
        /// </summary>
        [Serializable]
        private class SIM_13 : SxxControleDonnee
        {
            internal SIM_13(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.SIM; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice
            {
                get { return 1; }
            }
            /// <summary>
            /// Only a non-empty code in a TDS or Complete message is examined; any other case
            /// returns true.
            /// </summary>
            protected override Boolean Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
            {
                if (string.IsNullOrEmpty(valeur) == false)
                {
                    if (((message == MessageDADSU_Cahier.TDS) || (message == MessageDADSU_Cahier.Complete)))
                    {
                        List<RubriqueBase> rubriquesFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                        // EstDansPeriodeDeclaration also returns true when either validity date is
                        // missing, so such primes are still checked.
                        if(EstDansPeriodeDeclaration(rubrique, message, rubriquesFiltrees, action))
                        {
                            decimal? montant = rubrique.FindValeurDonneeSoeur_AsDecimal("S21.G00.52.002", message, rubriquesFiltrees, action);
                            // A missing amount gives 0 from GetValueOrDefault, which is not
                            // negative. For example, code "003" with -150.00 warns, while code
                            // "026" with -150.00 does not, since 026 is not in the list.
                            if (Valeurs_52_001_ATester.Contains(valeur) && ((montant.GetValueOrDefault() < 0) && montant.HasValue))
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : Attention,le montant d'une indemnité versée est négatif.");
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
        }
        #endregion
    }
}
