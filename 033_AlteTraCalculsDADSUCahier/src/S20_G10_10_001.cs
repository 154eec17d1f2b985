/*
 * Data item with a single CSL rule of Gravite 0. From version 2 on, the rule checks a date
 * embedded in a value of exactly 15 characters.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G10_10_001 : SxxDonnee
    {
        #region creation

        public S20_G10_10_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            this.Controles.Add(new CSL01(this));
        }

        #endregion

        #region controles

        [Serializable]
        private class CSL01 : SxxControleDonnee
        {
            #region constructeur

            internal CSL01(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region proprietes

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }

            internal override int Gravite
            {
                get { return 0; }
            }
            protected override int Indice { get { return 1; } }

            #endregion

            #region validation

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // The short cast compares the version numerically, so versions 1 and below pass
                // without any check.
                if ((short)rubrique.Dadsu.Version <= 1)
                    return true;
                // Values that are empty or not exactly 15 characters long are accepted. This rule
                // judges only the embedded date, not the length.
                if (!string.IsNullOrEmpty(valeur) && valeur.Length == 15)
                {
                    // Takes the six characters after the first one and inserts "20" at index 4.
                    // Example: a substring "010524" becomes "01052024", which goes to
                    // StringToNullableDateTime. A null result from that helper makes the rule
                    // fail.
                    if (DADSUDateHelper.StringToNullableDateTime(valeur.Substring(1, 6).Insert(4, "20")) == null)
                    {
                        rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                        return false;
                    }

                }
                return true;
            }

            #endregion

        }

        #endregion

    }
}
