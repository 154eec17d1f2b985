/*
 * Makes a data item mandatory only in the MSA message: the conditional mandatory test compares the
 * message kind and reads nothing else, so every other message kind returns false.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_05_015_003 : SxxDonnee
    {
        #region Methodes
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            return message == MessageDADSU_Cahier.MSA;
        }
        #endregion
        #region Constructeurs

        public S40_G10_05_015_003(SxxGroupe parent, XmlElement element) :
                   base(parent, element)
        {
        }
        #endregion
    }
}
