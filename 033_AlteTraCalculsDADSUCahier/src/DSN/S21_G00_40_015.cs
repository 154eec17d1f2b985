/*
 * Makes S21.G00.40.015 conditionally mandatory. It is required only for NoVersion DSN, and only
 * when the sibling S21.G00.40.007 is filled with a value other than 99. A missing item is reported
 * under the control number CCH-11.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System.Collections.Generic;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    #region Controles
    [Serializable]
    public class S21_G00_40_015 : SxxDonnee
    {
        #region Constructeurs

        public S21_G00_40_015(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {

        }

        #endregion

        protected override bool EstObligatoireConditionnel(
            RubriqueBase rubrique,
            MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees,
            SxxBase.Action action,
            bool pourEclatement)
        {
            #region[Pour estimée-DSN 1.6.1 seulement la DSN version 0 doit être traité S21.G00.40.007 ]
            if (rubrique.Dsn.VersionDSN == TypeVersionDSN.NoVersion)
            {
                // Example: a value of 1 makes the item required, while 99, an empty value or any
                // versioned DSN does not.
                int? CategorieEncours = rubrique.FindValeurDonneeSoeur_AsInt32("S21.G00.40.007", message, rubriquesFiltrees, action);
                if (CategorieEncours != null
                    && CategorieEncours != 99)
                    return true;
            }
            #endregion

            return false;
        }

        /// <summary>
        /// Number attached to the error raised when the mandatory item is missing.
        /// </summary>
        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            get { return "CCH-11"; }
        }
    }
    #endregion
}
