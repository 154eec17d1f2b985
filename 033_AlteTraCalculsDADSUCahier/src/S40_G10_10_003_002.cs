using System;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G10_10_003_002 : SxxDonnee
    {
        public S40_G10_10_003_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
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
                // Les rubriques 3103a et 3103b ne doivent pas être supérieures à la dernière date possible de la déclaration.
                DateTime? debutRattachementDateTime = DADSUDateHelper.StringToNullableDateTime(valeur);
                // An empty or unparsable date is accepted.
                if (debutRattachementDateTime.HasValue)
                    // Attention : pas "strictement" supérieures
                    if (debutRattachementDateTime <= rubrique.Dadsu.FinPeriode)
                        return true;
                    else
                    {
                        // Cependant, une exception doit être émise dans le cas d'un rattachement.
                        // Dans ce cas, la date de fin de période de déclaration sera celle indiquée dans la date de fin de rattachement.
                        FDeclaration declaration = rubrique.Dadsu.FindDeclaration(rubrique);
                        // With no declaration or no attachment end date, any date past FinPeriode
                        // fails.
                        if (declaration != null && !string.IsNullOrEmpty(declaration.DateFinRattachement))
                            if (DADSUDateHelper.CompareStringDateTime(declaration.DateFinRattachement, valeur) >= 0)
                                return true;
                            else
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        else
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                else
                    return true;
            }
        }
    }
}
