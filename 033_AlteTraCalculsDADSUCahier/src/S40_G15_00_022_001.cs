/*
 * Makes the paid-hours field present in the message, and required, only when the activity period's
 * working-time unit code is "10", "12" or "21". Both conditional overrides ignore their message,
 * filtered-list and action arguments and call one private predicate. The class registers no
 * controls.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    ///Base Monégasque - Indemnité chômage partiel - Nombre d’heures rémunérées
    [Serializable]
    public class S40_G15_00_022_001 : SxxDonnee
    {
        public S40_G15_00_022_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        private bool _estPresentEtObligatoire(RubriqueBase rubrique)
        {
            // Reads the unit code of the activity period found for this field. Example: unit "10"
            // makes the field present and required; unit "20", or an empty code, gives false for
            // both.
            string codeUniteTmpsTrav = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique).CodeUniteExpressionTempsTravail;
            if (codeUniteTmpsTrav == "10" || codeUniteTmpsTrav == "12" || codeUniteTmpsTrav == "21")
            {
                return true;
            }

            return false;
        }

        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, 
                                                           MessageDADSU_Cahier message,
                                                           List<RubriqueBase> rubriquesFiltrees, 
                                                           SxxBase.Action action,
                                                           bool pourEclatement)
        {
            // Presence and requirement come from the same predicate, so the field is never present
            // yet optional, nor required yet absent.
            return _estPresentEtObligatoire(rubrique);
        }

        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, 
                                                           MessageDADSU_Cahier message,
                                                           List<RubriqueBase> rubriquesFiltrees, 
                                                           SxxBase.Action action,
                                                           bool pourEclatement)
        {
            return _estPresentEtObligatoire(rubrique);
        }
    }
}
