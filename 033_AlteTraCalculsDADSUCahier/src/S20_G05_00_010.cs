/*
 * Data item checked by a NIC rule and a CSL rule, both added in the constructor. Each value change
 * is reported to its S20.G01.00 ancestor through MemoriseValeur, as S20_G01_00_019 does. CCH11
 * relies on SxxControleNic and names both the group and the item holding the SIREN. CSL11 applies
 * the SxxControleChaineAZero test only up to version 2.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G05_00_010 : SxxDonnee
    {
        #region creation

        public S20_G05_00_010(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            this.Controles.Add(new CCH11(this));
            this.Controles.Add(new CSL11(this));
        }


        #endregion

        #region control

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe anc = rubrique.FindAncetre("S20.G01.00");
            // If no S20.G01.00 ancestor is found, the null-conditional call skips the recording
            // silently instead of throwing.
            anc?.MemoriseValeur(rubrique);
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
            protected override string NumeroGroupeContientSiren { get { return "S20.G01.00"; } }
            protected override string NumeroRubriqueSiren { get { return "S20.G01.00.001"; } }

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
                if ((short)rubrique.Dadsu.Version > 2)
                    return true;
                return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
            }

            #endregion

        }

        #endregion

    }
}
