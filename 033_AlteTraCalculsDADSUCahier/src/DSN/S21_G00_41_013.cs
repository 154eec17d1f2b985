/*
 * Declares S21.G00.41.013 and registers one check, CSL11, built on SxxControleSiret with category
 * CSL, gravity 1 and index 1. CSL11 defers to the inherited SIRET validation only when the DSN
 * version value is 0. For any other version it accepts the value without examining it.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_41_013 : SxxDonnee
    {
        public S21_G00_41_013(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CSL11(this));
        }

        /// <summary>
        /// Hérité de F_41_006.
        /// </summary>
        [Serializable]
        class CSL11 : SxxControleSiret
        {
            internal CSL11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CSL;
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

            protected override bool Validation(String valeur, ref Donnees.RubriqueErreur rubriqueErreur, Donnees.RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, Boolean pourEclatement)
            {
                // The enum is cast to int, so only the member whose value is 0 reaches
                // base.Validation. A version with value 1, for example, returns true at once and
                // never sets rubriqueErreur.
                if ((int)rubrique.Dsn.VersionDSN != 0)
                    return true;
                return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
            }
        }
    }
}
