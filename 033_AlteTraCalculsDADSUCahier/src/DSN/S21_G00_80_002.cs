/*
 * Declares the data item S21_G00_80_002, made mandatory by its sibling S21.G00.80.001 and reported
 * under a fixed control number when missing.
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
    public class S21_G00_80_002
        :
            SxxDonnee
    {
        #region "Constructeurs"

        public S21_G00_80_002(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
 
        #endregion

        #region "Methodes" 
        /// <summary>
        /// True when the sibling S21.G00.80.001 has a non-empty value among the filtered items; an
        /// empty or absent sibling makes this item optional.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
	    { 
	        //Si date de début sont alimentées
            return (!string.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.80.001", message, rubriquesFiltrees, action)));
        } 

        #endregion

        #region "Methods"

        /// <summary>
        /// Control number attached to the error raised when this item is required but missing.
        /// </summary>
        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            get
            {
                return "CCH-11";
            }
        } 
        #endregion
    }
}
