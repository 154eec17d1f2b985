using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_10_002_002 : SxxDonnee
    {
        #region Controles

        [Serializable()]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) :
                          base(rubrique)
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
            /// <summary>
            /// Builds the filter list from this item for the descendant search, since Validation
            /// receives none from its caller.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // "011" and "012" always pass; any other value, empty included, is rejected once a
                // matching group exists.
                if (valeur != "011" && valeur != "012")
                {
                    RubriqueGroupe rubriqueSalaries = rubrique.FindAncetre("S40.G01.00");
                    if (rubriqueSalaries != null)
                    {
                        // A single S43.G05.05 group with "01" anywhere below the ancestor is
                        // enough. For example, value "016" fails when such a group exists and
                        // passes when none does.
                        if (rubriqueSalaries.ExistsGroupeDescendantContenantValeur("S43.G05.05",
                                                                                   "S43.G05.05.001.001", "01",
                                                                                   message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }
        [Serializable()]
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique) :
                          base(rubrique)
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
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {

                // Only "016" passes once a group with "02" exists, so "011" or "012" then fails
                // here even though CCH12 accepts it.
                if (valeur != "016")
                {
                    RubriqueGroupe rubriqueSalaries = rubrique.FindAncetre("S40.G01.00");
                    if (rubriqueSalaries != null)
                    {
                        if (rubriqueSalaries.ExistsGroupeDescendantContenantValeur("S43.G05.05",
                                                                                   "S43.G05.05.001.001", "02",
                                                                                   message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// Shares CCH12's accepted values but takes its trigger from the activity period instead of
        /// the S43.G05.05 groups, and is skipped before version 2.
        /// </summary>
        [Serializable()]
        private class CCH14 : SxxControleDonnee
        {
            internal CCH14(SxxDonnee rubrique) :
                          base(rubrique)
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
                    return 4;
                }
            }
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Declaration versions below 2 skip this check whatever the value or period.
                if ((short)rubrique.Dadsu.Version < 2)
                {
                    return true;
                }
                if (valeur != "011" && valeur != "012")
                {
                    FSalariePeriodeActivite FSPAct = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // The population comparison runs before EstIrcantec, so the Ircantec lookup
                    // happens only for population "40". With both conditions, value "016" fails
                    // and "012" passes.
                    if (FSPAct != null && FSPAct.CodePopulation == "40" && FSPAct.EstIrcantec(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }

        }
        #endregion
        #region Methodes

        /// <summary>
        /// Records the item in the S40.G01.00 ancestor through MemoriseValeur on each change. No
        /// ancestor means no record, and the old and new values are not used.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe rubriqueSalaries = rubrique.FindAncetre("S40.G01.00");
            if (rubriqueSalaries != null)
            {
                rubriqueSalaries.MemoriseValeur(rubrique);
            }
        }
        #endregion

        #region Constructeurs

        public S40_G10_10_002_002(SxxGroupe parent, XmlElement element) :
                           base(parent, element)
        {
            // Checks are kept in Controles in this order, with Indice 2, 3 and 4.
            Controles.Add(new CCH12(this));
            Controles.Add(new CCH13(this));
            Controles.Add(new CCH14(this));
        }
        #endregion
    }
}
