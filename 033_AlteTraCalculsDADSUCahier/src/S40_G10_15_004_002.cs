/*
 * Range check on an integer value: the single CSL check rejects a value that parses as an int but
 * lies below 100 or above 2500. A value that does not parse, such as an empty string, a decimal or
 * text, is let through without any error.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// nlem  Nb trim. liq_acquis - Incapacité (S40.G01.10 nlem) 
    /// </summary>
    [Serializable]
    public class S40_G10_15_004_002 : SxxDonnee
    {
        #region Constructeur

        public S40_G10_15_004_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CSL11(this));
        }

        #endregion

        #region Controles

        [Serializable]
        private class CSL11 : SxxControleDonnee
        {
            internal CSL11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CSL; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 1; }
            }

            /// <summary>
            /// Example: "50" gives an error, "100" passes, "2500" passes, "3000" gives an error,
            /// and "" passes because parsing fails.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,  MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                int v;
                // Bounds are inclusive, and only a successfully parsed value is range-checked.
                if (int.TryParse(valeur, out v))
                {
                    // valeurs entre 100 et 2500
                    if (v < 100 || v > 2500)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }

        #endregion
    }
}
