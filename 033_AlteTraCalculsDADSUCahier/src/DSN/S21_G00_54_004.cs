/*
 * Element of the S21.G00.54 block that records each new value on its S21.G00.54 ancestor and
 * carries a CCH date-order control. The control reads the sibling S21.G00.54.003 and requires this
 * element's date not to come before it.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using System;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_54_004 : SxxDonnee
    {
        public S21_G00_54_004(SxxGroupe parent, System.Xml.XmlElement element) :
          base(parent, element)
        {
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
        {
            RubriqueGroupe blocRef = rubrique.FindAncetre("S21.G00.54");
            if (blocRef != null)
            {
                blocRef.MemoriseValeur(rubrique);
            }
        }

        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) : base(rubrique)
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
                get { return 1; }
            }

            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                String dateDebut = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.54.003", message,
                    SxxBase.InitRubriquesFiltrees(rubrique), action);
                // A negative result from CompareStringDateTime means this date is earlier than
                // S21.G00.54.003, which is rejected. Equal dates pass. How empty strings compare
                // is decided by DADSUDateHelper.
                if (DADSUDateHelper.CompareStringDateTime(valeur, dateDebut) < 0)
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }
                return true;
            }
        }
    }
}
