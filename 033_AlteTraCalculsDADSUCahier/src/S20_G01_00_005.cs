/*
 * A data item with one control, CSL11, which splits a numeric value into tens and units and fails
 * when the tens part is greater than the units digit. Values that do not parse as a number pass.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G01_00_005 : SxxDonnee
    {
        public S20_G01_00_005(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CSL11(this));
        }

        [Serializable]
        private class CSL11 : SxxControleDonnee
        {
            internal CSL11(SxxDonnee rubrique) : base(rubrique) { }
            internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                int annee;
                // Text that does not parse as Int32, including null, empty or overflowing text,
                // skips the check and passes.
                if (Int32.TryParse(valeur, out annee))
                {
                    // For 34, anneeDeb is 3 and anneeFin is 4, so the value passes, while 43 gives
                    // 4 > 3 and fails. Longer numbers split the same way: 123 gives 12 and 3 and
                    // fails. Integer division truncates toward zero, so -21 gives -2 and -1 and
                    // passes.
                    int anneeDeb = annee / 10;
                    int anneeFin = annee % 10;
                    if (anneeDeb > anneeFin)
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
