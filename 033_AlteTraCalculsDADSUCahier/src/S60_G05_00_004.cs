/*
 * Decides when the rubric S60.G05.00.004 belongs in the message and is required, and validates its
 * content with CCH13. A single predicate serves both overrides. It ties presence to whether the
 * inactivity lies before the employee's first activity, with a filter on activities from V01X07
 * on. CCH13 rejects any non-empty value once the employee has an S43.G05.05 group coded "01" or
 * "02".
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;
using L = AlteTra.CalculsDADSU.Donnees;
using S = AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S60_G05_00_004 : SxxDonnee
    {
        public S60_G05_00_004(S.SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH13(this));
        }

        /// <summary>
        /// Returns true when no inactivity period is found, so the rubric then counts as present
        /// and required. Otherwise the result depends on the inactivity coming before the first
        /// activity.
        /// </summary>
        private bool EstDansMessageEtObligatoire(
                L.RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                System.Collections.Generic.List<L.RubriqueBase> rubriquesFiltrees,
                S.SxxBase.Action action,
                bool pourEclatement)
        {
            FSalariePeriodeInactivite fSalariePeriodeInactivite = rubrique.Dadsu.FindSalariePeriodeInactivite(rubrique);
            if (fSalariePeriodeInactivite != null)
            {
                if (rubrique.Dadsu.Version < VersionDADSU_Cahier.V01X07)
                {
                    // Before V01X07 the null filter is passed to EstAnterieurPremiereActivite, as
                    // the 002 rubric always does.
                    return fSalariePeriodeInactivite.EstAnterieurPremiereActivite(null);
                }
                else
                {
                    // From V01X07 on, the predicate below is passed to the anteriority test as a
                    // method group.
                    return fSalariePeriodeInactivite.EstAnterieurPremiereActivite(_estPeriodeActiviteAutorisee);
                }
            }
            return true;
        }

        /// <summary>
        /// Rejects activity periods that are isolated sums or prevoyance maintenance and accepts
        /// all others.
        /// </summary>
        private bool _estPeriodeActiviteAutorisee(FSalariePeriodeActivite fSalariePeriodeActivite)
        {
            if (fSalariePeriodeActivite.EstSommeIsolee() || fSalariePeriodeActivite.EstMaintienPrevoyance())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Presence and obligation use the same predicate, so the rubric is either in the message
        /// and required, or neither.
        /// </summary>
        protected override bool EstDansMessageConditionnel(
                L.RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                System.Collections.Generic.List<L.RubriqueBase> rubriquesFiltrees,
                S.SxxBase.Action action,
                bool pourEclatement)
        {
            return EstDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
        }

        protected override bool EstObligatoireConditionnel(
                L.RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                System.Collections.Generic.List<L.RubriqueBase> rubriquesFiltrees,
                S.SxxBase.Action action,
                bool pourEclatement)
        {
            return EstDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
        }

        #region CCH13
        [Serializable]
        class CCH13 : S.SxxControleDonnee
        {
            internal CCH13(S.SxxDonnee rubrique) : base(rubrique) { }

            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 3;
            protected override bool Validation(
                    string valeur,
                    ref L.RubriqueErreur rubriqueErreur,
                    L.RubriqueBase rubrique,
                    MessageDADSU_Cahier message,
                    S.SxxBase.Action action,
                    bool pourEclatement)
            {
                // An empty value passes, so the rule only limits when a value may be filled.
                if (!string.IsNullOrEmpty(valeur))
                {
                    if (rubrique.Dadsu.Version < VersionDADSU_Cahier.V01X07)
                    {
                        // Before V01X07 the whole S30.G01.00 ancestor is searched; a missing
                        // ancestor lets the value pass.
                        L.RubriqueGroupe rubriqueGroupe = rubrique.FindAncetre("S30.G01.00");
                        if (rubriqueGroupe != null && rubriqueGroupe.ExistsGroupeDescendantContenantValeurs("S43.G05.05", "S43.G05.05.001.001", new string[] { "01", "02" }, message, InitRubriquesFiltrees(rubrique), action))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                    else
                    {
                        // From V01X07 on, only activity periods that are neither isolated sums nor
                        // prevoyance maintenance are searched, and the first match fails the
                        // control.
                        FSalarie fSalarie = rubrique.Dadsu.FindSalarie(rubrique);
                        if (fSalarie != null)
                        {
                            foreach (FSalariePeriodeActivite fSalariePeriodeActivite in fSalarie.PeriodesActivite)
                            {
                                if (!fSalariePeriodeActivite.EstSommeIsolee() && !fSalariePeriodeActivite.EstMaintienPrevoyance())
                                {
                                    if (fSalariePeriodeActivite.Groupe.ExistsGroupeDescendantContenantValeurs("S43.G05.05", "S43.G05.05.001.001", new string[] { "01", "02" }, message, InitRubriquesFiltrees(rubrique), action))
                                    {
                                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }
        #endregion
    }
}
