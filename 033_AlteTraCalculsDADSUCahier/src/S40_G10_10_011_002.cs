using System;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G10_10_011_002 : SxxDonnee
    {
        public S40_G10_10_011_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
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
                string complementSalaire = rubrique.FindValeurDonneeSoeur_AsString("S40.G10.10.011.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                // The two sides must agree: the value is "T389" or "C389" exactly when the sibling
                // is "389b". "T389" with "389b" passes, "T389" with an empty sibling fails, and
                // any other value next to "389b" fails. The comparisons are case-sensitive.
                if ((valeur == "T389" || valeur == "C389") && complementSalaire != "389b" || valeur != "T389" && valeur != "C389" && complementSalaire == "389b")
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }
        }
    }
}
