/*
 * Declares the date item S21.G00.50.001, registers three date checks, and records value changes on
 * its S21.G00.50 ancestor. CCH11, for DSN version 0 only, compares the value with S21.G00.40.001
 * of the enclosing S21.G00.40 group. CCH12, for every version, compares it with S20.G00.05.005 of
 * the enclosing S20.G00.05 group. CCH13, for other versions, compares it with a bound derived from
 * that same S20.G00.05.005. All comparisons go through DADSUDateHelper on string dates, none
 * depends on the message kind, and an empty value passes every check.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Date de versement
    /// </summary>
    [Serializable]
    public class S21_G00_50_001 : SxxDonnee
    {
        public S21_G00_50_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Registered in index order 1, 2 and 3, matching each check's Indice.
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
            Controles.Add(new CCH13(this));
        }

        /// <summary>
        /// Every change, whatever the old and new values, is memorised on the nearest S21.G00.50
        /// ancestor; without one, the change is not recorded there.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            var groupe = rubrique.FindAncetre("S21.G00.50");

            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }

        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CCH;
                }
            }

            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }

            protected override int Indice
            {
                get
                {
                    return 1;
                }
            }

            protected override bool Validation(String valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, Boolean pourEclatement)
            {
                // The version enum is cast to int, so only the member with value 0 runs this
                // check; CCH13 covers the others.
                if (!String.IsNullOrEmpty(valeur) && (int)rubrique.Dsn.VersionDSN == 0)
                {
                    var rubriqueGroupeParent = rubrique.FindAncetre("S21.G00.40");

                    if (rubriqueGroupeParent != null)
                    {
                        String dateDebutContrat = rubriqueGroupeParent.FindValeurDonneeDescendant_AsString("S21.G00.40.001", message, InitRubriquesFiltrees(rubrique), action);

                        // With no enclosing S21.G00.40 group or an empty S21.G00.40.001 the check
                        // passes. Otherwise it fails when CompareStringDateTime, given that value
                        // first and this item's value second, returns a positive result.
                        if ((!String.IsNullOrEmpty(dateDebutContrat)) && (DADSUDateHelper.CompareStringDateTime(dateDebutContrat, valeur) > 0))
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
        class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CCH;
                }
            }

            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }

            protected override int Indice
            {
                get
                {
                    return 2;
                }
            }

            protected override bool Validation(String valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, Boolean pourEclatement)
            {
                if (!String.IsNullOrEmpty(valeur))
                {
                    // Nothing is checked when the item has no S20.G00.05 ancestor or that group's
                    // S20.G00.05.005 is empty.
                    var rubriqueGroupeParent = rubrique.FindAncetre("S20.G00.05");

                    if (rubriqueGroupeParent != null)
                    {
                        String dateArret = rubriqueGroupeParent.FindValeurDonneeDescendant_AsString("S20.G00.05.005", message, InitRubriquesFiltrees(rubrique), action);

                        // Same sign rule as CCH11: fails when comparing S20.G00.05.005 first with
                        // this value gives a positive result.
                        if ((!String.IsNullOrEmpty(dateArret)) && (DADSUDateHelper.CompareStringDateTime(dateArret, valeur) > 0))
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
        class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CCH;
                }
            }

            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }

            protected override int Indice
            {
                get
                {
                    return 3;
                }
            }

            protected override bool Validation(String valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, Boolean pourEclatement)
            {
                // Exact complement of CCH11's version test: runs only when the version does not
                // cast to 0.
                if (!String.IsNullOrEmpty(valeur) && ((int)rubrique.Dsn.VersionDSN != 0))
                {
                    var rubriqueGroupeParent = rubrique.FindAncetre("S20.G00.05");

                    // Reads S20.G00.05.005 as a nullable DateTime rather than a string; a null
                    // result skips the check.
                    var datePeriodePaie = rubriqueGroupeParent.FindValeurDonneeDescendant_AsDateTime("S20.G00.05.005", message, InitRubriquesFiltrees(rubrique), action);

                    if (datePeriodePaie != null)
                    {
                        // DateTime.AddMonths(1) keeps the day unless the next month is shorter, in
                        // which case it clamps to that month's last day (a 31st becomes a 30th).
                        // The result is formatted by NullableDateTimeToString and passed to
                        // DernierJourMois.
                        String dateFinPeriode = DADSUDateHelper.DernierJourMois(DADSUDateHelper.NullableDateTimeToString(datePeriodePaie.Value.AddMonths(1)));

                        // The sign is reversed from CCH11 and CCH12: this fails when comparing the
                        // derived bound first with this value gives a negative result.
                        if (DADSUDateHelper.CompareStringDateTime(dateFinPeriode, valeur) < 0)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }
    }
}
