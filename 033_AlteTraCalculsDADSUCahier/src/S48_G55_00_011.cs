/*
 * Declares S48.G55.00.011 with no controls. Presence and obligation both come from one helper,
 * which tests the employee's AEDMotifRuptureContratTravail for "26" or "100".
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region S48.G55.00.011
    /// <summary>
    /// Classe de normalisation de la donnée S48.G55.00.011
    /// </summary>
    [Serializable]
    public class S48_G55_00_011 : SxxDonnee
    {
        #region Constructeur

        public S48_G55_00_011(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion

        #region EstObligatoireConditionnel

        /// <summary>
        /// Returns false when no employee is found. Otherwise it returns true only for the codes
        /// "26" and "100"; for example, "12" gives false.
        /// </summary>
        private bool _estDansMessageEtObligatoire(RubriqueBase rubrique,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees,
            SxxBase.Action action, bool pourEclatement)
        {
            var salarie = rubrique.Dadsu.FindSalarie(rubrique);
            return salarie != null
                && (salarie.AEDMotifRuptureContratTravail == "26" || salarie.AEDMotifRuptureContratTravail == "100");
        }

        /// <summary>
        /// Presence and obligation share the same test, so the item is allowed only in the cases
        /// where it is also mandatory.
        /// </summary>
        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees,
            SxxBase.Action action, bool pourEclatement)
        {
            return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
        }

        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees,
            SxxBase.Action action, bool pourEclatement)
        {
            return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
        }
        #endregion
    }
    #endregion
}
