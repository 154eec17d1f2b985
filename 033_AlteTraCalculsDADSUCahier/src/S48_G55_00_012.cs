/*
 * Declares S48.G55.00.012 with no controls. The only rule makes the item mandatory for code "26",
 * and only before cahier year 2010.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region S48.G55.00.012
    /// <summary>
    /// Classe de normalisation de la donnée S48.G55.00.012
    /// </summary>
    [Serializable]
    public class S48_G55_00_012 : SxxDonnee
    {
        #region Constructeur

        public S48_G55_00_012(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion

        #region EstObligatoireConditionnel
        protected override bool EstObligatoireConditionnel(
            RubriqueBase rubrique, MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action,
            bool pourEclatement)
        {
            // Before 2010 the item is mandatory when the employee's motif is "26". From 2010 on it
            // is never mandatory through this method, whatever the employee's code.
            if (DADSUVersion.GetAnneeDADSUByCahierVersion(rubrique.Dadsu.Version) < 2010)
            {
                var salarie = rubrique.Dadsu.FindSalarie(rubrique);
                return salarie != null && salarie.AEDMotifRuptureContratTravail == "26";
            }

            return false;
        }
        #endregion
    }
    #endregion
}
