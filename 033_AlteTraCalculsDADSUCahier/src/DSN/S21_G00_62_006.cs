/*
 * Validates the S21_G00_62_006 date item with three nested checks, each comparing the item's value
 * with a date found elsewhere in the declaration tree. CCH11 compares it with the sibling
 * S21.G00.62.001. CCH12 compares it with the S21.G00.63.002 dates of S21.G00.63 groups under the
 * enclosing S21.G00.62 group. CCH13 compares it with S21.G00.40.001 of the enclosing S21.G00.40
 * group. On failure a check stores a RubriqueErreur through the ref parameter and returns false.
 * The static _CodesPreavis table is shared by every instance and is only read.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [System.Serializable]
    public class S21_G00_62_006 : SxxDonnee
    {
        public S21_G00_62_006(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// S21.G00.63.001 codes that CCH12 accepts, keyed by declaration version: "p1" holds two
        /// codes and "p2" holds the same two plus three more. CCH12 picks the key, so any version
        /// other than p1 reads the "p2" list.
        /// </summary>
        static private readonly Dictionary<string, string[]> _CodesPreavis
            = new Dictionary<string, string[]>()
                {
                    {"p1", new string[]{"02","03"}},
                    {"p2", new string[]{"02","03", "10", "50", "51"}}
                };

        [System.Serializable]
        class CCH11: SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique): base(rubrique)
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
                get
                {
                    return 1;
                }
            }

            /// <summary>
            /// An empty value passes. Otherwise the check fails when CompareStringDateTime ranks
            /// the sibling S21.G00.62.001 date before this value, so equal dates pass. The sibling
            /// lookup uses the rubriques filtered for this item.
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur))
                {
                    string date = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.62.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    if (!string.IsNullOrEmpty(valeur)
                        && DADSUDateHelper.CompareStringDateTime(date, valeur) < 0)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }

        [System.Serializable]
        class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique): base(rubrique)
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
                get
                {
                    return 2;
                }
            }

            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                // Only a version exactly equal to p1 selects the shorter code list; every later
                // version uses "p2".
                string key = rubrique.Dsn.VersionDSN == TypeDSN.p1 ? "p1" : "p2";
                List<RubriqueBase> rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
                // The search starts from the enclosing S21.G00.62 group; without one, nothing is
                // compared and the check passes.
                RubriqueGroupe groupe62 = rubrique.FindAncetre("S21.G00.62");
                if (groupe62 != null)
                {
                    // Keeps only the S21.G00.63 groups whose S21.G00.63.001 is one of the codes
                    // for this version.
                    List<RubriqueGroupe> groupes = groupe62.FindGroupesDescendantsContenantValeurs("S21.G00.63", "S21.G00.63.001",
                                                                                                   _CodesPreavis[key], message, rubriquesFiltrees, action);
                    if (groupes != null)
                    {
                        // The first group whose S21.G00.63.002 date is on or before this value
                        // stops the loop with an error, and groups with an empty date are skipped.
                        // Example: dates of day 10 and day 20 against a value of day 15 of the
                        // same month fail on the day-10 group.
                        foreach (RubriqueGroupe groupe63 in groupes)
                        {
                            string date = groupe63.FindValeurDonneeDescendant_AsString("S21.G00.63.002", message, rubriquesFiltrees, action);
                            if (!string.IsNullOrEmpty(date)
                                && DADSUDateHelper.CompareStringDateTime(date, valeur) <= 0)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
        }

        [System.Serializable]
        class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique): base(rubrique)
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
                get
                {
                    return 3;
                }
            }

            /// <summary>
            /// Fails when this value falls strictly before the S21.G00.40.001 date of the enclosing
            /// S21.G00.40 group, so a value on that same date passes. A missing group or an empty
            /// date lets the check pass.
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                RubriqueGroupe groupe40 = rubrique.FindAncetre("S21.G00.40");
                if (groupe40 != null)
                {
                    string date = groupe40.FindValeurDonneeDescendant_AsString("S21.G00.40.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    if (!string.IsNullOrEmpty(date)
                        && DADSUDateHelper.CompareStringDateTime(valeur, date) < 0)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
    }
}
