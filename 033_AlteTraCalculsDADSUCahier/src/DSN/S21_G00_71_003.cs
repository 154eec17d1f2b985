/*
 * Declares the data item S21_G00_71_003, whose only behavior beyond SxxDonnee is deciding when it
 * is conditionally mandatory.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    public class S21_G00_71_003
        :
            SxxDonnee
    {
        #region "Constructeurs"

        public S21_G00_71_003(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }

        #endregion

        #region "Methodes" 
        /// <summary>
        /// Mandatory only when the sibling S21.G00.71.002 equals exactly IRCANTEC. The comparison
        /// is case-sensitive, so Ircantec or a missing sibling makes the item optional.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
	    {
            //Sil le régime supplémentaire = Ircantec, taux unique de calcul
            string typeRegimeSuppl = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.71.002", message, rubriquesFiltrees, action);
            if(string.Compare(typeRegimeSuppl, "IRCANTEC") == 0)
                return true;
	        else 
                return false;
        } 

        #endregion
     
    }
}
