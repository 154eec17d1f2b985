using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G43_07_001_001 : SxxDonnee
    {
        public S65_G43_07_001_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // The control is added in the constructor, so every instance carries it in Controles.
            this.Controles.Add(new CCH11(this));
        }

        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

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

            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // The search is scoped by the message, the action and the filtered items built
                // from this rubrique; an empty result leaves the loop unrun and the check passes.
                List<RubriqueDonnee> rubriquesDonneesCousines = rubrique.FindDonneesCousines("S65.G43.05", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                foreach (RubriqueDonnee rubriqueDonneeCousine in rubriquesDonneesCousines)
                {
                    if (rubriqueDonneeCousine.Valeur == valeur)
                    {
                        // Later cousins are not examined once one matches. For example, cousins
                        // "X" and "Y" with value "Y" produce an error; with value "Z" the check
                        // passes.
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
    }
}
