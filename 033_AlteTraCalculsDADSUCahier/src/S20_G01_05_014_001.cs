/*
 * Data item checked by two CSL rules created in the constructor, so every instance carries both.
 * CSL11 takes its whole check from SxxControleSiren. CSL12 inherits from SxxControleChaineAZero
 * but skips that inherited test from version 2 on.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G01_05_014_001 : SxxDonnee
    {
        #region creation

        public S20_G01_05_014_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            this.Controles.Add(new CSL11(this));
            this.Controles.Add(new CSL12(this));
        }

        #endregion

        #region controle

        /// <summary>
        /// There is no Validation override, so the test is whatever SxxControleSiren performs. This
        /// class only sets the CSL type, Gravite 1 and Indice 1.
        /// </summary>
        [Serializable]
        private class CSL11 : SxxControleSiren
        {
            #region creation

            internal CSL11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region proprietes

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }

            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice { get { return 1; } }

            #endregion
        }

        [Serializable]
        private class CSL12 : SxxControleChaineAZero
        {
            #region creation

            internal CSL12(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region proprietes

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }

            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice { get { return 2; } }

            #endregion

            #region validation

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // The short cast compares the version numerically. Version 2 and above return true
                // without calling the base, so the inherited test runs only for versions below 2.
                if ((short)rubrique.Dadsu.Version >= 2)
                    return true;
                return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
            }

            #endregion
        }

        #endregion

    }

}
