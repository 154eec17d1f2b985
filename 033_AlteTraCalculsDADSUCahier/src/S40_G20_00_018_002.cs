using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;
using RubriqueErreur = AlteTra.CalculsDADSU.Donnees.RubriqueErreur;

namespace AlteTra.CalculsDADSU.Cahier
{
    [System.Serializable]
    public class S40_G20_00_018_002 : SxxDonnee
    {
        public S40_G20_00_018_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) {
            Controles.Add(new CCH12(this));
        }

        /// <summary>
        /// The rubrique itself is handed to the ancestor group; when no S40.G01.00 ancestor is
        /// found, the change is not recorded.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe s40G01 = rubrique.FindAncetre("S40.G01.00");
            if (s40G01 != null)
            {
                s40G01.MemoriseValeur(rubrique);
            }
        }

        #region Classes privees

        [System.Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 2; } }
            /// <summary>
            /// Fails when value 134 on a Complete or TDS message lacks, under the S40.G01.00
            /// ancestor, either an S49.G61.10 group whose S49.G61.10.001 item is 42 or one whose
            /// item is 43.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // VALEUR Soumis à la CSG et CRDS sur les salaires pour les revenus de remplacement exonérés de cotisations d’assurance maladie
                if (valeur == "134")
                {
                    // MESSAGE Déclaration complète et DSN mensuelle
                    if (message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS)
                    {
                        // contrôles 40.18.2 : Présence des rubriques 007.15.26.002 et 007.15.26.003 si taux CSG = 134
                        RubriqueGroupe s40G01 = rubrique.FindAncetre("S40.G01.00");
                        // Both groups must exist. The 42 check runs first, so when both are
                        // missing the error is raised once, from that check. Any other value or
                        // message, or a missing ancestor, passes.
                        if (s40G01 != null)
                        {
                            // Rubrique 007.15.26.002 : Base brute assujettie CRDS 07%
                            if (!s40G01.ExistsGroupeDescendantContenantValeur("S49.G61.10", "S49.G61.10.001", "42", message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }

                            // Rubrique 007.15.26.003 : Base brute assujettie EBCF 06.8%
                            if (!s40G01.ExistsGroupeDescendantContenantValeur("S49.G61.10", "S49.G61.10.001", "43", message, SxxBase.InitRubriquesFiltrees(rubrique), action))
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

        #endregion
    }
}
