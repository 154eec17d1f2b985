/*
 * Ties a data item to the presence of an S44.G03.00 group under its S40.G01.00 ancestor, except on
 * the employer certificate message, where the item is always expected and CCH11 always passes. The
 * constructor registers two checks. CCH11 matches filled-or-empty against that group, and CCH12
 * limits the value to "01" when the period's StatutConventionnel is "03". Each value change is
 * also recorded in the ancestor through MemoriseValeur.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_05_015_002 : SxxDonnee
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
                // On the employer certificate the filled-or-empty rule is skipped entirely,
                // matching the presence override below, which always expects the item there.
                if (message == MessageDADSU_Cahier.AttestationEmployeur)
                {
                    return true;
                }

                // Without an S40.G01.00 ancestor the group counts as absent, so the value must
                // then be empty.
                bool existsGroupeMesureAutrePartiel = false;
                RubriqueGroupe rubriqueSalaries = rubrique.FindAncetre("S40.G01.00");
                if (rubriqueSalaries != null)
                {
                    existsGroupeMesureAutrePartiel = rubriqueSalaries.ExistsGroupeDescendant("S44.G03.00", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                }

                bool valeurEstVide = string.IsNullOrEmpty(valeur);
                // The value must be filled exactly when the group exists. Value "01" with the
                // group present passes and "01" with it absent fails, while an empty value fails
                // only when the group is present.
                if (valeurEstVide == existsGroupeMesureAutrePartiel)
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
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
                // An empty or null value passes, as does "01". Any other value fails only if the
                // activity period is found and its StatutConventionnel is "03".
                if (valeur != "01" && !string.IsNullOrEmpty(valeur))
                {
                    FSalariePeriodeActivite FSPAct = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (FSPAct != null && FSPAct.StatutConventionnel == "03")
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
        /// Records the change in the S40.G01.00 ancestor. oldValeur and newValeur are not read;
        /// MemoriseValeur receives the item itself.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe rubriqueSalaries = rubrique.FindAncetre("S40.G01.00");
            if (rubriqueSalaries != null)
            {
                rubriqueSalaries.MemoriseValeur(rubrique);
            }
        }

        /// <summary>
        /// Mirrors CCH11: outside the employer certificate the item is expected only when an
        /// S44.G03.00 group exists under the S40.G01.00 ancestor, and never without that ancestor.
        /// </summary>
        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            if (message == MessageDADSU_Cahier.AttestationEmployeur)
            {
                return true;
            }

            RubriqueGroupe rubriqueSalaries = rubrique.FindAncetre("S40.G01.00");
            return (rubriqueSalaries != null) && (rubriqueSalaries.ExistsGroupeDescendant("S44.G03.00", message, rubriquesFiltrees, action));
        }
        #endregion

        #region Constructeurs

        public S40_G10_05_015_002(SxxGroupe parent, XmlElement element) :
                           base(parent, element)
        {
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
        }
        #endregion

    }
}
