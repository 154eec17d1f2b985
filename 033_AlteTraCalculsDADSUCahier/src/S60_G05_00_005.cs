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
    public class S60_G05_00_005 : SxxDonnee
    {
        public S60_G05_00_005(S.SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            Controles.Add(new CCH12(this));
        }

        private bool EstDansMessageEtObligatoire(
                L.RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                List<L.RubriqueBase> rubriquesFiltrees,
                S.SxxBase.Action action,
                bool pourEclatement)
        {
            // For any other message the rubric is neither in the message nor required.
            if ((message == MessageDADSU_Cahier.AttestationEmployeur))
            {
                FSalarie fSalarie = rubrique.Dadsu.FindSalarie(rubrique);
                if (fSalarie != null)
                {
                    foreach (FSalariePeriodeActivite fSalariePeriodeActivite in fSalarie.PeriodesActivite)
                    {
                        // The first activity period with CodeEmploisMultiples "02" or
                        // NatureContratTravailDroitPrive "03" is enough. An employee with no such
                        // period, or no employee at all, gives false.
                        if (fSalariePeriodeActivite.CodeEmploisMultiples == "02" || fSalariePeriodeActivite.NatureContratTravailDroitPrive == "03")
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Both overrides share one predicate, so presence and obligation always agree.
        /// </summary>
        protected override bool EstDansMessageConditionnel(
                L.RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                List<L.RubriqueBase> rubriquesFiltrees,
                S.SxxBase.Action action,
                bool pourEclatement)
        {
            return EstDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
        }

        protected override bool EstObligatoireConditionnel(
                L.RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                List<L.RubriqueBase> rubriquesFiltrees,
                S.SxxBase.Action action,
                bool pourEclatement)
        {
            return EstDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
        }

        #region CCH12
        [Serializable]
        class CCH12 : S.SxxControleDonnee
        {
            internal CCH12(S.SxxDonnee rubrique) : base(rubrique)
            {

            }
            internal override ControleGenerique TypeControle => ControleGenerique.CCH;
            internal override int Gravite => 1;
            protected override int Indice => 2;
            protected override bool Validation(
                    string valeur,
                    ref L.RubriqueErreur rubriqueErreur,
                    L.RubriqueBase rubrique,
                    MessageDADSU_Cahier message,
                    S.SxxBase.Action action,
                    bool pourEclatement)
            {
                // An empty value passes, and so does a value whose employee or employee group
                // cannot be found.
                if (!string.IsNullOrEmpty(valeur))
                {
                    FSalarie fSalarie = rubrique.Dadsu.FindSalarie(rubrique);
                    if ((fSalarie != null) && (fSalarie.Groupe != null))
                    {
                        if (!fSalarie.Groupe.ExistsGroupeDescendantContenantValeur("S40.G01.00", "S40.G10.05.012.005", valeur, message, InitRubriquesFiltrees(rubrique), action))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }
        #endregion
    }
}
