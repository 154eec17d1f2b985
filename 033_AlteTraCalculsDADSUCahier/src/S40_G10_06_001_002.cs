using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_06_001_002 : SxxDonnee
    {
        #region Controles

        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) :
                          base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CCH;
                }
            }

            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }

            protected override int Indice
            {
                get
                {
                    return 1;
                }
            }
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {

                bool testIsValeurVide = string.IsNullOrEmpty(valeur);
                // Any sibling value other than "01", including a missing one, counts as not
                // active.
                bool testIsSalAutresStatutsActif = rubrique.FindValeurDonneeSoeur_AsString("S40.G10.06.001.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action) == "01";
                // Matching flags mean a mismatch. Sibling "01" with an empty item fails and
                // sibling "02" with a filled item fails, while sibling "01" with a filled item or
                // "02" with an empty one passes.
                if (testIsSalAutresStatutsActif == testIsValeurVide)
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }


        }
        #endregion

        #region Constructeurs

        public S40_G10_06_001_002(SxxGroupe parent, XmlElement element) :
                   base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }

        #endregion
    }
}
