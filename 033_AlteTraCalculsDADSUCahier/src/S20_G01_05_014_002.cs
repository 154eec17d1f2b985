using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Identifier item S20.G01.05.014.002. Its NIC is checked against the SIREN held in
    /// S20.G01.05.014.001.
    /// </summary>
    [Serializable]
    public class S20_G01_05_014_002 : SxxDonnee
    {
        #region creation

        public S20_G01_05_014_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            this.Controles.Add(new CCH11(this));
            this.Controles.Add(new CSL11(this));
        }

        #endregion

        #region controle

        [Serializable]
        private class CCH11 : SxxControleNic
        {
            #region creation

            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region proprietes

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }

            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice { get { return 1; } }
            /// <summary>
            /// Names the sibling item that gives the SIREN for the NIC check. This must stay in
            /// step with the numbering of the item above.
            /// </summary>
            protected override string NumeroRubriqueSiren { get { return "S20.G01.05.014.001"; } }

            #endregion
        }

        [Serializable]
        private class CSL11 : SxxControleChaineAZero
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

            #region validation

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if ((short)rubrique.Dadsu.Version >= 2)
                    return true;
                return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
            }

            #endregion
        }

        #endregion

    }

}
