/*
 * Makes the group S60.G05.15 mandatory for an inactivity period when at least one of its covering
 * activities is in a particular set of schemes: AGIRC-ARRCO, CI-BTP, CNBF or prevoyance. Presence
 * in the message is not overridden here; only the obligation is.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;
using L = AlteTra.CalculsDADSU.Donnees;
using S = AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S60_G05_15 : S.SxxGroupe
    {
        public S60_G05_15(S.SxxGroupe parent, XmlElement element) : base(parent, element)
        {

        }

        private bool EstDansMessageEtObligatoire(
                L.RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                List<L.RubriqueBase> rubriquesFiltrees,
                S.SxxBase.Action action,
                bool pourEclatement)
        {
            // Without an inactivity period, or when it has no covering activity, the group is not
            // required.
            FSalariePeriodeInactivite fSalariePeriodeInactivite = rubrique.Dadsu.FindSalariePeriodeInactivite(rubrique);
            if (fSalariePeriodeInactivite != null)
            {
                foreach (FSalariePeriodeActivite fSalariePeriodeActivite in fSalariePeriodeInactivite.FindActivitesCouvrant())
                {
                    // From V01X07 on, isolated sums and prevoyance maintenance periods are
                    // excluded. The scheme tests short-circuit in the order AGIRC-ARRCO, CI-BTP,
                    // CNBF, prevoyance, and the first qualifying activity returns true.
                    if (!(rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X07 && fSalariePeriodeActivite.EstSommeIsolee()) &&
                        !(rubrique.Dadsu.Version >= VersionDADSU_Cahier.V01X07 && fSalariePeriodeActivite.EstMaintienPrevoyance()) &&
                        (fSalariePeriodeActivite.EstAgircArrco(message, rubriquesFiltrees, action) ||
                        fSalariePeriodeActivite.EstCIBTP(message, rubriquesFiltrees, action) ||
                        fSalariePeriodeActivite.EstCNBF(message, rubriquesFiltrees, action) ||
                        fSalariePeriodeActivite.EstPrevoyance(message, rubriquesFiltrees, action)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The filtered rubrics received here are passed on unchanged to the scheme tests.
        /// </summary>
        protected override bool EstObligatoireConditionnel(
                L.RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                List<L.RubriqueBase> rubriquesFiltrees,
                S.SxxBase.Action action,
                bool pourEclatement)
        {
            return EstDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
        }
    }
}
