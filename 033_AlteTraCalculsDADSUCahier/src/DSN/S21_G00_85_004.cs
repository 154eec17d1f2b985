/*
 * Declares the data item S21_G00_85_004 on SxxDonneeAdresseDSNCodePostal, passing the base the
 * item numbers S21.G00.85.006 and S21.G00.85.007 and two true flags.
 */
using System;
using System.Collections.Generic;
using System.Xml;


using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_85_004
        :
            SxxDonneeAdresseDSNCodePostal
    {
        #region "Constructeurs"

        public S21_G00_85_004(SxxGroupe parent, XmlElement element)
            : base(parent, element, "S21.G00.85.006", "S21.G00.85.007", true, true)
        {
        }
        #endregion

        #region "Methodes" 
        /// <summary>
        /// Mandatory only under Montant1 and when the base rule agrees. For any other version,
        /// &amp;&amp; short-circuits and the base rule is not called.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
	    {
            return
                (rubrique.Dsn.VersionDSN == enumVersionDSN.Montant1) //1829
                &&
                (base.EstObligatoireConditionnel(rubrique, message, rubriquesFiltrees, action, pourEclatement));
        }

        #endregion
    }
}
