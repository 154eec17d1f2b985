/*
 * Registers two checks on a data item, keyed to the employee's activity period with population
 * code "40", and records each value change in the S40.G01.00 ancestor. CCH11 forbids "90" for that
 * population, and CCH12 demands "22" when EstIrcantec also reports true. With population "40" and
 * Ircantec the value must be "22"; with population "40" alone, any value but "90" passes. Other
 * population codes or a missing period pass both checks.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region S40_G10_10_002_001
    [Serializable()]
    public class S40_G10_10_002_001 : SxxDonnee
    {
        #region Controles

        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) :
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
                    return 1;
                }
            }
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Only the exact value "90" is examined; an empty value passes this check.
                if (valeur == "90")
                {
                    FSalariePeriodeActivite FSPAct = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (FSPAct != null)
                    {
                        if (FSPAct.CodePopulation == "40")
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
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Any value but "22" is examined, including an empty or null one, so with
                // population "40" and Ircantec an empty item fails.
                if (valeur != "22")
                {
                    FSalariePeriodeActivite FSPAct = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (FSPAct != null)
                    {
                        // The population is compared first, so EstIrcantec is evaluated only for
                        // population "40", with the filter list built from this item.
                        if (FSPAct.CodePopulation == "40" && FSPAct.EstIrcantec(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }
        #endregion

        #region Methodes

        /// <summary>
        /// Hands the item to the S40.G01.00 ancestor's MemoriseValeur after each change. Without
        /// that ancestor nothing happens, and the old and new values are not read here.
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

        public S40_G10_10_002_001(SxxGroupe parent, XmlElement element) :
                                 base(parent, element)
        {
            // Both checks are kept in Controles in this order, CCH11 with Indice 1 and CCH12 with
            // Indice 2.
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
        }
        #endregion
    }
    #endregion
}
