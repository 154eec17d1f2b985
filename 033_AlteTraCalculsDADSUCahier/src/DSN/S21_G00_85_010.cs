/*
 * Declares the data item S21_G00_85_010 as an SxxDonnee whose only rule is when it becomes
 * mandatory.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_85_010
        :
            SxxDonnee
    {
        #region "Constructeurs"

        public S21_G00_85_010(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
 
        #endregion

        #region "Methodes" 
        /// <summary>
        /// Mandatory for MessageDADSU_Cahier.Complete and optional for every other message kind,
        /// whatever the sibling values or the DSN version.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
		{
            return (message == MessageDADSU_Cahier.Complete);
		} 
        #endregion
    }
}
