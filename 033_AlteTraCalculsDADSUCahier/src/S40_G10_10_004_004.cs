using System;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G10_10_004_004 : SxxDonnee
    {
        public S40_G10_10_004_004(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH11(this));
            Controles.Add(new CSL11(this));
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
                if (!string.IsNullOrEmpty(valeur))
                    if (string.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S40.G10.10.004.005", message, SxxBase.InitRubriquesFiltrees(rubrique), action)))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                return true;
            }
        }
        [Serializable]
        class CSL11 : SxxControleDonnee
        {
            internal CSL11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CSL; }
            }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            /// <summary>
            /// Only text that int.TryParse accepts is checked. The inclusive range keeps "100" and
            /// "2500" valid and rejects "99", and non-integer text passes this control.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action,
                bool pourEclatement)
            {
                int code;
                if (int.TryParse(valeur, out code))
                {
                    if (code < 100 || code > 2500)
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
