/*
 * Checks that the S40_G10_10_005_001 code is backed by an S40.G28.20 group with a matching
 * S40.G28.20.001 value under the same S40.G01.00 ancestor. The single CCH11 control maps the code
 * to its accepted values and reports an error when the search finds nothing.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G10_10_005_001 : SxxDonnee
    {
        public S40_G10_10_005_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }
        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, 
                bool pourEclatement)
            {
                // Empty values are not checked.
                if (!string.IsNullOrEmpty(valeur))
                {
                    RubriqueGroupe rubriqueParent = rubrique.FindAncetre("S40.G01.00");
                    // With no S40.G01.00 ancestor the value passes, since there is nowhere to
                    // search.
                    if (rubriqueParent != null)
                    {
                        // Stays null for codes other than "01" to "04", which then pass unchecked;
                        // for example "05" is accepted as it is.
                        List<RubriqueGroupe> groupesErreur = null;
                        // "01", "02" and "03" each require one value (303, 304 and 305). "04"
                        // accepts any of 306, 307 or 308, so a single group holding "307" is
                        // enough.
                        if (valeur == "01")
                            groupesErreur = rubriqueParent.FindGroupesDescendantsContenantValeur("S40.G28.20", "S40.G28.20.001", "303", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        else if (valeur == "02")
                            groupesErreur = rubriqueParent.FindGroupesDescendantsContenantValeur("S40.G28.20", "S40.G28.20.001", "304", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        else if (valeur == "03")
                            groupesErreur = rubriqueParent.FindGroupesDescendantsContenantValeur("S40.G28.20", "S40.G28.20.001", "305", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        else if (valeur == "04")
                            groupesErreur = rubriqueParent.FindGroupesDescendantsContenantValeurs("S40.G28.20", "S40.G28.20.001", new string[] { "306", "307", "308" }, message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        // Only a search that ran and found no group is an error; a non-empty list
                        // passes.
                        if (groupesErreur != null)
                            if (groupesErreur.Count <= 0)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                    }
                }
                return true;
            }
        }
    }
}
