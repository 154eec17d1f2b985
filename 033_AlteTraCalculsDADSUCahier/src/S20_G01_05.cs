/*
 * Group S20_G01_05 is mandatory only when an emitter exists, that emitter has a group, and that
 * group has no S10.G01.05 descendant under the current message and filters.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G01_05 : SxxGroupe
    {
        #region creation

        public S20_G01_05(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion

        #region control 

        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            FEmetteur emetteur = rubrique.Dadsu.GetEmetteur();
            // A missing emitter or emitter group makes the group optional instead of causing a
            // null dereference.
            return emetteur != null && (emetteur.Groupe != null && !emetteur.Groupe.ExistsGroupeDescendant("S10.G01.05", message, rubriquesFiltrees, action));
        }

        #endregion
    
    }
}
