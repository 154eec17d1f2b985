using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G01_00_002_001 : SxxDonnee
    {
        public S40_G01_00_002_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH13(this));
        }

        #region "Méthodes associées à des Controles"

        /// <summary>
        /// Only the nearest S40.G01.00 ancestor is notified; without one the change is not
        /// memorised.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S40.G01.00");
            if (groupe != null)
            {
                groupe.MemoriseValeur(rubrique);
            }
        }
        #endregion

        #region Contrôles

        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #region SurCharge

            internal override int Gravite
            {
                get { return 1; }
            }

            internal override Cahier.ControleGenerique TypeControle
            {
                get { return Cahier.ControleGenerique.CCH; }
            }

            protected override int Indice
            {
                get { return 1; }
            }

            #endregion SurCharge

            #region Méthodes surchargées

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, Main.MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Skipped for the AttestationEmployeur message. Otherwise the value "40" must be
                // found at S10.G01.00.009 under the S10.G01.00 ancestor before the periods are
                // inspected.
                if (valeur == "097" && message != Main.MessageDADSU_Cahier.AttestationEmployeur)
                {
                    // CCH11 :  Pour la rupture : contrôle de la présence d'un emploi multiple dans l'établissement sur la période de versement
                    RubriqueGroupe periodeVersement = rubrique.FindAncetre("S10.G01.00");
                    if (periodeVersement != null && periodeVersement.FindValeurDonneeDescendant_AsString("S10.G01.00.009", message, InitRubriquesFiltrees(rubrique), action) == "40")
                    {
                        FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        FSalariePeriodeActivite periodeActivitePrecedente = null;
                        if (periodeActivite != null)
                        {
                            // The previous period is the one just before this one in
                            // PeriodesActivite order; the loop stops on reaching this period, so
                            // the first period has no predecessor and passes.
                            foreach (FSalariePeriodeActivite fpact in periodeActivite.Salarie.PeriodesActivite)
                            {
                                if (fpact == periodeActivite)
                                    break;
                                periodeActivitePrecedente = fpact;
                            }
                        }
                        // Only a predecessor closed with motif "098" is checked; periodeActivite
                        // is non-null here because a predecessor can only be found when it is.
                        if (periodeActivitePrecedente != null && periodeActivitePrecedente.MotifFin == "098")
                        {
                            // Both periods must carry multiple-jobs code "02". For example,
                            // previous "02" and current "01" raises the error, and so does
                            // previous "01" with current "02".
                            if (periodeActivite.CodeEmploisMultiples != "02" || periodeActivitePrecedente.CodeEmploisMultiples != "02")
                            {
                                rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                                return (false);
                            }
                        }
                    }
                }
                return (true);
            }

            #endregion Méthodes surchargées
        }

        [Serializable]
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #region SurCharge

            internal override int Gravite
            {
                get { return 1; }
            }

            internal override Cahier.ControleGenerique TypeControle
            {
                get { return Cahier.ControleGenerique.CCH; }
            }

            protected override int Indice
            {
                get { return 3; }
            }

            #endregion SurCharge

            #region Méthodes surchargées

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, Main.MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (valeur == "111" || valeur == "113")
                {
                    FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // Only the first character of CodePopulation is tested, so any code starting
                    // with '4' triggers the error; a null or empty code, or a missing period,
                    // passes.
                    if (periodeActivite != null && !string.IsNullOrEmpty(periodeActivite.CodePopulation) && periodeActivite.CodePopulation[0] == '4')
                    {
                        rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                        return (false);
                    }
                }
                return (true);
            }

            #endregion Méthodes surchargées
        }
        #endregion
    }

}
