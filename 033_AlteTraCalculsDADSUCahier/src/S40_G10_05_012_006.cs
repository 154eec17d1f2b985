/*
 * Decides, from the declaration version, the message kind and the employee's records, whether a
 * data item is expected and whether it is mandatory. Both overrides call one private helper: the
 * presence test passes testObligatoire false and the mandatory test passes true, so the two
 * answers agree except where that flag splits them. The helper always reads the activity period,
 * and on the employer certificate also the employee record, through the item's Dadsu object.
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
    public class S40_G10_05_012_006 : SxxDonnee
    {
        #region Methodes

        /// <summary>
        /// Returns true when the rule applies. A missing period always gives false, and so does a
        /// missing employee record on the employer certificate, so the item is then neither
        /// expected nor mandatory by this rule.
        /// </summary>
        private bool _estPresentEtObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, bool testObligatoire)
        {
            bool estConditionnel = false;
            // Version 1 or lower ignores both the message kind and testObligatoire: nature "02" or
            // "28" makes the item both present and mandatory, while "27" does not.
            if ((short)rubrique.Dadsu.Version <= 1)
            {
                //si version 1, la rubrique est obligatoire ou doit être ignorée, présente si salarié n'est pas embauché définitif ou CDI
                FSalariePeriodeActivite FSPAct = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                if (FSPAct != null)
                {
                    if (FSPAct.NatureContratTravailDroitPrive == "02" || FSPAct.NatureContratTravailDroitPrive == "28")
                    {
                        estConditionnel = true;
                    }
                }
            }
            else
            {
                // On the employer certificate both records must be found and both conditions must
                // hold. For example, break reason "36" with nature "27" gives true, but reason
                // "36" with nature "01" gives false.
                if (message == MessageDADSU_Cahier.AttestationEmployeur)
                {
                    //si version 2, la rubrique est obligatoire ou doit être ignorée, présente si le salarié n'est pas embauché définitif ou CDI
                    //en cas d’absence d’autorisation ou de refus
                    FSalarie FSal = rubrique.Dadsu.FindSalarie(rubrique);
                    string motifRuptureContratTravail = FSal != null ? FSal.AEDMotifRuptureContratTravail : null;
                    FSalariePeriodeActivite FSPAct = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    string natureContratTravailDroitPrive = FSPAct != null ? FSPAct.NatureContratTravailDroitPrive : null;
                    if (FSal != null && FSPAct != null &&
                        (motifRuptureContratTravail == "36" || motifRuptureContratTravail == "37") &&
                        (natureContratTravailDroitPrive == "02" || natureContratTravailDroitPrive == "27" || natureContratTravailDroitPrive == "28"))
                    {
                        estConditionnel = true;
                    }
                }
                else
                {
                    // For other messages in version 2 the mandatory call always returns false, so
                    // the item can be expected, with nature "02", "27" or "28", but is never
                    // required.
                    if (!testObligatoire)
                    {
                        //si version 2, la rubrique doit être ignorée, présente si le salarié n'est pas embauché définitif ou CDI
                        FSalariePeriodeActivite FSPAct = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        if (FSPAct != null &&
                            (FSPAct.NatureContratTravailDroitPrive == "02" || FSPAct.NatureContratTravailDroitPrive == "27" || FSPAct.NatureContratTravailDroitPrive == "28"))
                        {
                            estConditionnel = true;
                        }
                    }
                }
            }
            return estConditionnel;
        }
        #endregion

        #region Constructeurs

        public S40_G10_05_012_006(SxxGroupe parent, XmlElement element) :
                   base(parent, element)
        {
        }

        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            return _estPresentEtObligatoire(rubrique, message, false);
        }

        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            return _estPresentEtObligatoire(rubrique, message, true);
        }
        #endregion
    }   //S40_G10_05_012_006
}
