/*
 * Applies the same rule to the indemnified-hours field. Both presence in the message and
 * requirement follow whether the activity period's working-time unit code is "10", "12" or "21".
 * The two overrides share one private predicate and ignore their other arguments, and the class
 * adds no controls.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// Base Monégasque - Indemnité chômage partiel - Nombre d’heures indemnisées (0)
    [Serializable]
    public class S40_G15_00_022_002 : SxxDonnee
    {
        public S40_G15_00_022_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        private bool _estPresentEtObligatoire(RubriqueBase rubrique)
        {
            // Example: unit "12" returns true for both overrides; unit "11" returns false, so the
            // field is neither expected nor required.
            string codeUniteTmpsTrav = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique).CodeUniteExpressionTempsTravail;
            if (codeUniteTmpsTrav == "10" || codeUniteTmpsTrav == "12" || codeUniteTmpsTrav == "21")
            {
                return true;
            }

            return false;
        }

        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, 
                                                           MessageDADSU_Cahier message,
                                                           List<RubriqueBase> rubriquesFiltrees, 
                                                           SxxBase.Action action,
                                                           bool pourEclatement)
        {
            // Requirement and presence come from one test, so a change to the unit list here
            // changes both at once.
            return _estPresentEtObligatoire(rubrique);
        }

        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, 
                                                           MessageDADSU_Cahier message,
                                                           List<RubriqueBase> rubriquesFiltrees, 
                                                           SxxBase.Action action,
                                                           bool pourEclatement)
        {
            return _estPresentEtObligatoire(rubrique);
        }
    }
}
