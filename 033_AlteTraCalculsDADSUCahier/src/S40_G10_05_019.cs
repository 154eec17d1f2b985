/*
 * Makes a data item mandatory when the employee's activity period has private-law contract nature
 * "02", "27" or "28". A missing value is reported under control number "CCH-11". When no period is
 * found, the item is not mandatory.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_05_019 : SxxDonnee
    {
        /// <summary>
        /// Returns "CCH-11" as the control number for the mandatory-item error, in place of the
        /// base's value.
        /// </summary>
        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            get { return "CCH-11"; }
        }
        #region Methodes
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            FSalariePeriodeActivite FSPAct = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
            if (FSPAct != null)
            {
                string natureContratTravailDroitPrive = FSPAct.NatureContratTravailDroitPrive;
                return natureContratTravailDroitPrive == "02" || natureContratTravailDroitPrive == "27" || natureContratTravailDroitPrive == "28";
            }
            return false;
        }
        #endregion
        #region Constructeurs

        public S40_G10_05_019(SxxGroupe parent, XmlElement element) :
                   base(parent, element)
        {
        }

        #endregion
    }
}
