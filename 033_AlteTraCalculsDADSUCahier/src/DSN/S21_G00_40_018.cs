/*
 * Handles S21.G00.40.018 in a contract block: value changes are stored on the enclosing S21.G00.40
 * group. Two CCH controls compare this value with S10.G00.00.007, read under the S10.G00.00
 * ancestor. Each control has one rule for versioned DSN and one for NoVersion, so only one branch
 * applies for a given version. CCH11 checks against '01' and CCH12 against '02', with the roles of
 * '300' and '200' swapped between the branches. Without an S10.G00.00 ancestor, every case passes.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{

    #region Controles
    [Serializable]
    public class S21_G00_40_018 : SxxDonnee
    {

        #region Constructeurs

        public S21_G00_40_018(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
        #endregion

        #region Implémentations des méthodes d'interface

        /// <summary>
        /// Records the value on the nearest S21.G00.40 ancestor, if there is one.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            //Recherche et mémorisation du groupe S21.G00.40
            RubriqueGroupe groupePere = rubrique.FindAncetre("S21.G00.40");
            if (groupePere != null)
                groupePere.MemoriseValeur(rubrique);
        }
        #endregion

        #region Contrôles de l'élément

        /// <summary>
        /// Coherence control (CCH, severity 1, index 1) that compares this value with
        /// S10.G00.00.007 against '01'.
        /// </summary>
        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            #region Constructeurs
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            #endregion

            #region Implémentations des méthodes d'interface SxxControle

            internal override ControleGenerique TypeControle

            {
                get
                {
                    return ControleGenerique.CCH;
                }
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
            /// Both rules return false with the default error built by CreateRubriqueErreur.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                SxxBase.Action action,
                bool pourEclatement)
            {
                #region[Pour estimée-DSN 1.6.1 cela doit prendre en compte la version 0, !!! rubrique SIMP - Voir aussi PT 185830]

                // Versioned DSN: "300" is rejected when S10.G00.00.007 is "01"; any other
                // S10.G00.00.007, including a missing one, passes.
                if (rubrique.Dsn.VersionDSN != TypeVersionDSN.NoVersion)
                {
                    if (string.Compare(valeur, "300") == 0)
                    {
                        RubriqueGroupe rubDest = rubrique.FindAncetre("S10.G00.00");
                        if (rubDest != null && string.Compare(rubDest.FindValeurDonneeDescendant_AsString("S10.G00.00.007", message, InitRubriquesFiltrees(rubrique), action), "01") == 0)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                // NoVersion: "200" is rejected unless S10.G00.00.007 is "01". A missing
                // S10.G00.00.007 compares unequal to "01", so "200" fails then too.
                if (rubrique.Dsn.VersionDSN == TypeVersionDSN.NoVersion)
                {
                    if (string.Compare(valeur, "200") == 0)
                    {
                        RubriqueGroupe rubDest = rubrique.FindAncetre("S10.G00.00");
                        if (rubDest != null && string.Compare(rubDest.FindValeurDonneeDescendant_AsString("S10.G00.00.007", message, InitRubriquesFiltrees(rubrique), action), "01") != 0)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                #endregion

                // Every value other than the one tested by the branch for its version passes.
                return true;
            }
            #endregion
        }
        #endregion

        #region Contrôles de l'élément

        /// <summary>
        /// Coherence control (CCH, severity 1, index 2) that mirrors CCH11 but compares
        /// S10.G00.00.007 with '02'.
        /// </summary>
        [Serializable]
        class CCH12 : SxxControleDonnee
        {
            #region Constructeurs
            internal CCH12(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            #endregion

            #region Implémentations des méthodes d'interface SxxControle

            internal override ControleGenerique TypeControle

            {
                get
                {
                    return ControleGenerique.CCH;
                }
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
            /// Returns false with the default error when the rule for the current version fails.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                SxxBase.Action action,
                bool pourEclatement)
            {
                #region[Pour estimée-DSN 1.6.1 cela doit prendre en compte la version 0]

                // Versioned DSN: "200" is rejected when S10.G00.00.007 is "02"; a missing
                // S10.G00.00.007 passes.
                if (rubrique.Dsn.VersionDSN != TypeVersionDSN.NoVersion)
                {
                    if (string.Compare(valeur, "200") == 0)
                    {
                        RubriqueGroupe rubDest = rubrique.FindAncetre("S10.G00.00");
                        if (rubDest != null && string.Compare(rubDest.FindValeurDonneeDescendant_AsString("S10.G00.00.007", message, InitRubriquesFiltrees(rubrique), action), "02") == 0)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                // NoVersion: "300" is rejected unless S10.G00.00.007 is "02", and it also fails
                // when S10.G00.00.007 is missing.
                if (rubrique.Dsn.VersionDSN == TypeVersionDSN.NoVersion)
                {
                    if (string.Compare(valeur, "300") == 0)
                    {
                        RubriqueGroupe rubDest = rubrique.FindAncetre("S10.G00.00");
                        if (rubDest != null && string.Compare(rubDest.FindValeurDonneeDescendant_AsString("S10.G00.00.007", message, InitRubriquesFiltrees(rubrique), action), "02") != 0)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                #endregion

                // Reached for every other value, and whenever the S10.G00.00 ancestor is absent.
                return true;
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
