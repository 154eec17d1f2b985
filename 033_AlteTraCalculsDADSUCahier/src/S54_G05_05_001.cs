using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using static AlteTra.CalculsDADSU.Cahier.SxxBase;
using static AlteTra.CalculsDADSU.Main.MessageDADSU_Cahier;

namespace AlteTra.CalculsDADSU.Cahier
{
    [System.Serializable]
    public class S54_G05_05_001 : SxxDonnee
    {
        public S54_G05_05_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            // Registers the one check this rubric carries, bound to this instance.
            Controles.Add(new CCH11(this));
        }

        [System.Serializable]
        // 4-3-7-2-1) Section II - Cohérence du type d'information complémentaire
        // Pour les messages COMPLETE et TDS, la rubrique ne peut être renseignée que si
        // le S40.G20.00.018.004 de la période d'activité vaut 157.
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique) { }

            #region SxxControleDonnee Membres

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            /// <summary>
            /// Has three exits where the value passes: an empty value, another message type, or a
            /// missing S40.G01.00 ancestor. The value is rejected only when a Complete or TDS
            /// message finds an ancestor whose code is not "157".
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // An empty or null value always passes, because the rule limits only when the
                // rubric may be filled, not whether it must be.
                if (!string.IsNullOrEmpty(valeur))
                {
                    // CCH11
                    if ((message == MessageDADSU_Cahier.Complete) || (message == MessageDADSU_Cahier.TDS))
                    {
                        // Recherche le S40.G01.00 au dessus
                        RubriqueGroupe S40G01 = rubrique.FindAncetre("S40.G01.00");
                        // With no S40.G01.00 above the rubric, there is no code to compare
                        // against, and the value is accepted.
                        if (S40G01 != null)
                        {
                            // dans ce S40.G01.00 chercher le S40.G20.00.018
                            if (S40G01.FindValeurDonneeDescendant_AsString("S40.G20.00.018.004", message, InitRubriquesFiltrees(rubrique), action) != "157")
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }

                // Reached for empty values, for message types other than Complete and TDS, and
                // when the code is "157".
                return true;
            }

            #endregion
        }
    }
}
