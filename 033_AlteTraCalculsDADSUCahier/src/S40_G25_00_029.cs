/*
 * Declares item S40.G25.00.029, which has no checks of its own and is mandatory only when the
 * employee's activity period uses one of three time-unit codes.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G25_00_029 : SxxDonnee
    {
        public S40_G25_00_029(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        { }

        /// <summary>
        /// Reads the time unit from the activity period found for this item. Codes "10", "12" and
        /// "21" return true; any other code, including an empty one, leaves the item optional.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            string uniteExpressionTempsTravailSalariePeriodeAct = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique).CodeUniteExpressionTempsTravail;

            return uniteExpressionTempsTravailSalariePeriodeAct == "10" || uniteExpressionTempsTravailSalariePeriodeAct == "12" || uniteExpressionTempsTravailSalariePeriodeAct == "21"; // l'unité d'expression de la durée de travail au cours de la période est en heures
        }
    }
}
