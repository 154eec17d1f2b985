/*
 * Declares S48.G55.00.013 with no controls; it is conditionally mandatory under the same rule as
 * S48.G55.00.012.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region S48.G55.00.013
    /// <summary>
    /// Classe de normalisation de la donnée S48.G55.00.013
    /// </summary>
    [Serializable]
    public class S48_G55_00_013 : SxxDonnee
    {
        #region Constructeur

        public S48_G55_00_013(SxxGroupe parent, XmlElement element)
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
            // Years before 2010 require an employee whose AEDMotifRuptureContratTravail is "26"; a
            // missing employee gives false. From 2010 on the method returns false.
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
