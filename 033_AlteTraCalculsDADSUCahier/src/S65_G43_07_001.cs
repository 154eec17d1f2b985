/*
 * Declares data item S65.G43.07.001 with one CCH control that rejects its value when any item
 * returned by FindDonneesCousines for the path "S65.G43.05" holds the same value.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G43_07_001 : SxxDonnee
    {
        public S65_G43_07_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // Registering the control here puts it in the item's Controles list from construction
            // on.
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
                // The lookup uses the current message and action and the filtered items built for
                // this rubrique; when no cousins come back, the loop is skipped and the value
                // passes.
                List<RubriqueDonnee> rubriquesDonneesCousines = rubrique.FindDonneesCousines("S65.G43.05", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                foreach (RubriqueDonnee rubriqueDonneeCousine in rubriquesDonneesCousines)
                {
                    if (rubriqueDonneeCousine.Valeur == valeur)
                    {
                        // The first equal cousin ends the search with an error built for this
                        // rubrique. For example, value "A1" against cousins "B2" and "A1" fails at
                        // the second cousin.
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
    }
}
