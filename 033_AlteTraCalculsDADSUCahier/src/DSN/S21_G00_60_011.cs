/*
 * Handles an S21.G00.60 field that is required only in the IP message. It also offers a static
 * test for the two codes "02" and "03".
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN 
{
	[Serializable]
	public class S21_G00_60_011 : SxxDonnee 
	{
		#region Constructors
		public S21_G00_60_011(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion
		#region Obligatoire conditionnel
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            if (message == MessageDADSU_Cahier.IP)
                return true;
            return false;
        }
        #endregion

        /// <summary>
        /// Plain string equality: null, empty, or "2" without the leading zero all give false.
        /// </summary>
        public static bool EstMotifRepriseMiTemps(string motif)
        {
            return (motif == "02" || motif == "03");
        }
	}
}
