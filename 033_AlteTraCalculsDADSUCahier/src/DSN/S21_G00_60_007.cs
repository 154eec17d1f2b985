/*
 * Makes an S21.G00.60 field conditionally required. It must be present when the sibling reason
 * S21.G00.60.004 equals "01", and a missing value is reported under control number CCH-11. No
 * control checks the value itself.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN 
{
	[Serializable]
	public class S21_G00_60_007 : SxxDonnee 
	{
		#region Constructors
		public S21_G00_60_007(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

        #region Obligatoire conditionnel
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, AlteTra.CalculsDADSU.Main.MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            // Obligatoire si le motif d'arrêt est "Accident du travail / maladie professionnelle"
            if (String.Compare(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.60.004", message, rubriquesFiltrees, action), "01") == 0)
                return true;

            // Any other reason, including none, leaves the field optional.
            return false;
        }
        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            get { return "CCH-11"; }
        }
        #endregion
    }
}
