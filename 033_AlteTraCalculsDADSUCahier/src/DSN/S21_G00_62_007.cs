/*
 * Decides when the S21_G00_62_007 item must appear and checks it against two conditions found
 * elsewhere in the declaration: a non-empty sibling S21.G00.62.015, and an S21.G00.52 group whose
 * S21.G00.52.001 is "020". The private helpers _existeCaisse and _existeIndemniteCP compute these
 * conditions. EstObligatoireConditionnel, EstDansMessageConditionnel and the CCH11 and CCH12
 * checks all build on them. EstObligatoireConditionnel also records which control number to
 * report, so NumeroControlePourErreur_RubriqueObligatoire only gives a value after that method has
 * returned true for the item.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [System.Serializable]
    public class S21_G00_62_007 : SxxDonnee
    {
        public S21_G00_62_007(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// True when the sibling S21.G00.62.015 holds a non-empty string; its content is not
        /// otherwise checked.
        /// </summary>
        static private bool _existeCaisse(RubriqueBase rubrique, MessageDADSU_Cahier message,
                                          List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            return string.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.62.015", message, rubriquesFiltrees, action))
                       ? false
                       : true;
        }

        /// <summary>
        /// The search root depends on the version: before p2 it is the enclosing S21.G00.40 group,
        /// and from p2 on it is the enclosing S21.G00.30 group. With no such ancestor the result is
        /// false.
        /// </summary>
        static private bool _existeIndemniteCP(RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            RubriqueGroupe groupe = null;
            if (rubrique.Dsn.VersionDSN < TypeDSN.p2)
            {
                groupe = rubrique.FindAncetre("S21.G00.40");
            }
            else
            {
                groupe = rubrique.FindAncetre("S21.G00.30");
            }
            
            return groupe != null
                        && groupe.ExistsGroupeDescendantContenantValeur(
                            "S21.G00.52", "S21.G00.52.001", "020", message, rubriquesFiltrees, action);
        }

        /// <summary>
        /// Written only by EstObligatoireConditionnel. It stays null until a call returns true, and
        /// a call returning false leaves it as it was.
        /// </summary>
        private string _numeroControlePourErreur_RubriqueObligatoire;

        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            get
            {
                return _numeroControlePourErreur_RubriqueObligatoire;
            }
        }

        /// <summary>
        /// Order matters when both conditions hold: the caisse test runs first, so "CCH-11" is
        /// recorded and the indemnity test is not reached.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message,
                                                           List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            if (_existeCaisse(rubrique, message, rubriquesFiltrees, action, pourEclatement))
            {
                _numeroControlePourErreur_RubriqueObligatoire = "CCH-11";
                return true;
            }

            if (_existeIndemniteCP(rubrique, message, rubriquesFiltrees, action, pourEclatement))
            {
                _numeroControlePourErreur_RubriqueObligatoire = "CCH-12";
                return true;
            }

            return false;
        }

        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message,
                                                           List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            // The item stays in the message when it carries a non-zero amount, or when either
            // condition that makes it mandatory holds. Example: "0" with an empty S21.G00.62.015
            // and no "020" group gives false, while "12.50" gives true whatever the other
            // rubriques hold.
            decimal? montant = DADSUDecimalHelper.StringToNullableDecimal((rubrique as RubriqueDonnee).Valeur);
            if ((montant.HasValue && montant.Value != 0) ||
                _existeCaisse(rubrique, message, rubriquesFiltrees, action, pourEclatement) ||
                _existeIndemniteCP(rubrique, message, rubriquesFiltrees, action, pourEclatement))
                return true;

            return false;
        }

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
            /// Fails only when the value is empty while S21.G00.62.015 is filled; a filled value
            /// always passes this check.
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message,
                                               Action action, bool pourEclatement)
            {
                if (string.IsNullOrEmpty(valeur)
                    && _existeCaisse(rubrique, message, SxxBase.InitRubriquesFiltrees(rubrique), action, pourEclatement))
                {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                }
                
                return true;
            }
        }

        [System.Serializable]
        class CCH12: SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique):base(rubrique)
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

            /// <summary>
            /// The value and the "020" S21.G00.52 group must go together. An empty value fails when
            /// the group exists, and a filled value fails when it does not. Example: a filled value
            /// with no "020" group fails, and an empty value with no such group passes.
            /// </summary>
            protected override bool Validation(string valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (string.IsNullOrEmpty(valeur))
                {
                    if (_existeIndemniteCP(rubrique, message, SxxBase.InitRubriquesFiltrees(rubrique), action, pourEclatement))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                else
                {
                    if (!_existeIndemniteCP(rubrique, message, SxxBase.InitRubriquesFiltrees(rubrique), action, pourEclatement))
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
