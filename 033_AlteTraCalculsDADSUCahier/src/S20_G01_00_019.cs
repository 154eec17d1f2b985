/*
 * Data item whose computed value is rubrique.Dadsu.MotifDepot, returned as is. Outside splitting
 * it always belongs in the message; with pourEclatement it does so only for Complete and TDS. Each
 * change of its value is recorded on the ancestor found for S20.G01.00 through MemoriseValeur.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G01_00_019 : SxxDonnee
    {
        #region creation

        public S20_G01_00_019(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion 

        #region calcul

        public override string ValeurCalculee(RubriqueBase rubrique)
        {
            return rubrique.Dadsu.MotifDepot;
        }

        #endregion 

        #region control

        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            return !pourEclatement || (message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS);
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe anc = rubrique.FindAncetre("S20.G01.00");
            // When no such ancestor is found, the null-conditional call skips the recording rather
            // than throwing.
            anc?.MemoriseValeur(rubrique);
        }

        #endregion
    }
}
