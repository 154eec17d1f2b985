/*
 * Defines the S40.G01.00.001 data item, whose value is parsed as a date and used as the start of
 * an activity period, and attaches four date-coherence controls to it. Whenever the value changes,
 * the item is stored on its enclosing S40.G01.00 group with MemoriseValeur. Each control returns
 * true when it does not apply; otherwise it fills rubriqueErreur with CreateRubriqueErreur and
 * returns false. CCH11 and CCH12 split the periods by pay offset code ("03"/"04" or not).
 * CCH13_14_V01X06 runs only up to version V01X06 and CCH14 only above it.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;


namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G01_00_001 : SxxDonnee
    {
        #region Constructeurs

        public S40_G01_00_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            // The controls are added in the same order as their Indice values, 1 to 4, all with
            // gravity 1 and type CCH.
            Controles.Add(new CCH11(this));
            Controles.Add(new CCH12(this));
            Controles.Add(new CCH13_14_V01X06(this));
            Controles.Add(new CCH14(this));
        }

        #endregion

        #region "Méthodes associées à des Controles"

        /// <summary>
        /// Only the nearest S40.G01.00 ancestor is notified; if the item has no such ancestor, the
        /// change is not memorised anywhere.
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

        /// <summary>
        /// Checks that a non-empty date lies inside the declaration dates, or else inside the
        /// attachment dates, for periods whose CodeDecalagePaie is neither "03" nor "04".
        /// </summary>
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
                // CCH11 :  DSN, l'information doit être incluse dans la période DADS du rattachement
                if (!string.IsNullOrEmpty(valeur))
                {
                    FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // With no activity period found, or with offset code 03 or 04 (those are
                    // checked by CCH12), the control passes.
                    if (periodeActivite != null && periodeActivite.CodeDecalagePaie != "03" && periodeActivite.CodeDecalagePaie != "04")  // Pas les M-1
                    {
                        FDeclaration declaration = rubrique.Dadsu.FindDeclaration(rubrique);
                        if (declaration != null)
                        {
                            DateTime? date = DADSUDateHelper.StringToNullableDateTime(valeur);
                            DateTime? debut = DADSUDateHelper.StringToNullableDateTime(declaration.DateDebut);
                            DateTime? fin = DADSUDateHelper.StringToNullableDateTime(declaration.DateFin);
                            // A value that does not parse, or a missing bound, never triggers the
                            // error. For example, 15 March against DateDebut 1 April is before the
                            // start, so it moves on to the attachment check.
                            if (date.HasValue && ((debut.HasValue && date < debut) || (fin.HasValue && date > fin)))
                            {
                                // The error is raised only if the date is also before
                                // DateDebutRattachement or after DateFinRattachement, so a date
                                // outside the declaration but inside the attachment window is
                                // accepted.
                                if ((DADSUDateHelper.CompareStringDateTime(valeur, declaration.DateDebutRattachement) < 0) || (DADSUDateHelper.CompareStringDateTime(valeur, declaration.DateFinRattachement) > 0))
                                {
                                    rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                                    return (false);
                                }
                            }
                        }
                    }
                }
                return true;
            }

            #endregion Méthodes surchargées
        }

        /// <summary>
        /// For periods with offset code 03 or 04, rejects a start date earlier than one month
        /// before the attachment start.
        /// </summary>
        [Serializable]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique)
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
                get { return 2; }
            }

            #endregion SurCharge

            #region Méthodes surchargées

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, Main.MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // CCH12 :  Pour M-1, la date de début d'activité ne peut pas être antérieure au 1er mois du rattachement - 1
                if (!string.IsNullOrEmpty(valeur))
                {
                    DateTime? dateDebutActivite = DADSUDateHelper.StringToNullableDateTime(valeur);
                    if (dateDebutActivite.HasValue)
                    {
                        FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                        if (periodeActivite != null && (periodeActivite.CodeDecalagePaie == "03" || periodeActivite.CodeDecalagePaie == "04"))
                        {
                            // Dates on or after one month before DebutPeriode pass without the
                            // declaration being read. With DebutPeriode 1 February, any date from
                            // 1 January on is accepted here.
                            if (dateDebutActivite < rubrique.Dadsu.DebutPeriode.AddMonths(-1))
                            {
                                FDeclaration declaration = rubrique.Dadsu.FindDeclaration(rubrique);
                                // If no declaration is found, the control passes even though the
                                // date failed the first test.
                                if (declaration != null)
                                {
                                    DateTime? debutRattachement = DADSUDateHelper.StringToNullableDateTime(declaration.DateDebutRattachement);
                                    if (debutRattachement.HasValue)
                                        debutRattachement = debutRattachement.Value.AddMonths(-1);
                                    // An attachment start that cannot be parsed leaves no limit,
                                    // and the date is then rejected.
                                    if (debutRattachement == null || dateDebutActivite < debutRattachement)
                                    {
                                        rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                                        return (false);
                                    }
                                }
                            }
                        }
                    }
                }
                return (true);
            }

            #endregion Méthodes surchargées
        }

        /// <summary>
        /// Up to version V01X06, checks that the activity period starting on this date is the only
        /// one that FindActivitesPourPeriode finds over its dates within the enclosing payment
        /// period.
        /// </summary>
        [Serializable]
        private class CCH13_14_V01X06 : SxxControleDonnee
        {
            internal CCH13_14_V01X06(SxxDonnee rubrique)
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
                // Versions above V01X06 skip this control; CCH14 uses the opposite test, so
                // exactly one of the two runs for any version.
                if (rubrique.Dadsu.Version > VersionDADSU_Cahier.V01X06)
                {
                    // Contrôles concernant la DADS-U uniquement
                    return true;
                }

                if (string.IsNullOrEmpty(valeur))
                {
                    return true;
                }

                // CCH13 :  si plusieurs périodes d'activités se rapportent à la même période de versement,
                //          c'est que le contrat de travail a changé pour l'un des motifs suivants :
                //          - prolongation exceptionnelle du CDD (NATURE-CONTRAT-TRAVAIL = 07) ;
                //          - changement du motif de fin d'activité (MOTIF-FIN = 098) ;
                //          en conséquence, dans ce cas, NIR, NATURE-CONTRAT-TRAVAIL et CODE-EMPLOIS-MULTIPLES doivent être identiques.
                RubriqueGroupe groupe = rubrique.FindAncetre("S40.G01.00");
                if (groupe == null)
                {
                    return true;
                }
                // The start is this item's own value; the end date, both motifs and the
                // multiple-jobs code are read from descendants of the same S40.G01.00 group.
                DateTime? debut = DADSUDateHelper.StringToNullableDateTime(valeur);
                DateTime? fin = groupe.FindValeurDonneeDescendant_AsDateTime("S40.G01.00.003", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                string motifDebut = groupe.FindValeurDonneeDescendant_AsString("S40.G01.00.002.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                string motifFin = groupe.FindValeurDonneeDescendant_AsString("S40.G01.00.004.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                if (((motifDebut == "95") && (motifFin == "96")) && (debut == fin))
                {
                    // Période d'activité d'un jour
                    return true;
                }

                string codeEmploisMultiples = groupe.FindValeurDonneeDescendant_AsString("S40.G10.00.008.002", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                if (codeEmploisMultiples == "02")
                {
                    // 'L’établissement a déclaré le salarié sur 2 établissements ou plus au cours de la période de versement' : Cela ne veut pas forcément dire 2 contrats différents
                    // <=> Impossible de contrôler
                    return true;
                }
                
                // The enclosing S30.G01.00 payment period supplies the activities to compare with;
                // without it the control passes.
                RubriqueGroupe periodeVersement = rubrique.FindAncetre("S30.G01.00");
                if (periodeVersement == null)
                {
                    return true;
                }

                // If the end date is missing or cannot be parsed, no interval can be formed and
                // the control passes.
                if (debut != null && fin != null)
                {
                    // A count above one for this start and end inside the payment period raises
                    // the error.
                    if (((S30_G01_00)periodeVersement.RubriqueCahierTechnique).FindActivitesPourPeriode(periodeVersement, debut.Value, fin.Value, message, InitRubriquesFiltrees(rubrique), action).Count > 1)
                    {
                        rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }

            #endregion Méthodes surchargées
        }

        /// <summary>
        /// Above version V01X06, rejects an activity period whose dates overlap any other activity
        /// period of the same employee.
        /// </summary>
        [Serializable]
        private class CCH14 : SxxControleDonnee
        {
            internal CCH14(SxxDonnee rubrique)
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
                get { return 4; }
            }

            #endregion SurCharge

            #region Méthodes surchargées

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, Main.MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Versions up to V01X06 skip this control; CCH13_14_V01X06 handles them.
                if (rubrique.Dadsu.Version <= VersionDADSU_Cahier.V01X06)
                {
                    // Contrôles concernant la DSN uniquement
                    return true;
                }

                if (string.IsNullOrEmpty(valeur))
                {
                    return true;
                }

                // CCH14 :  si plusieurs périodes d'activités se rapportent à la même période de versement, (pas forcément des entrées-sorties : voir le cahier technique)
                //          Les dates de première et dernière période d'activité pour un salarié ne peuvent pas se chevaucher.
                //          On pourrait ajouter qu'elles ne peuvent pas non plus être égales mais on ne le teste pas ici
                FSalariePeriodeActivite FpactMois = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                // The dates are compared as strings here, so the one-day exemption below needs
                // DateDebut and DateFin written identically.
                if (FpactMois == null || string.IsNullOrEmpty(FpactMois.DateDebut) || string.IsNullOrEmpty(FpactMois.DateFin))
                {
                    // Le contrôle ne s'applique pas
                    return true;
                }

                if ((FpactMois.DateDebut == FpactMois.DateFin) && (FpactMois.MotifDebut == "95") && (FpactMois.MotifFin == "96"))
                {
                    // Période d'un jour
                    return true;
                }
                if (FpactMois.CodeEmploisMultiples == "02")
                {
                    // 'L’établissement a déclaré le salarié sur 2 établissements ou plus au cours de la période de versement' : Cela ne veut pas forcément dire 2 contrats différents
                    // <=> Impossible de contrôler
                    return true;
                }
                if (FpactMois.CodePopulation == "11")
                {
                    // dirigeant non-salarié
                    return true;
                }
                if (FpactMois.NatureContratTravailDroitPrive == "03")
                {
                    // extra
                    return true;
                }

                // Both strings are non-empty at this point, but either may still fail to parse and
                // become null.
                DateTime? dateDebutCol = DADSUDateHelper.StringToNullableDateTime(FpactMois.DateDebut);
                DateTime? dateFinCol = DADSUDateHelper.StringToNullableDateTime(FpactMois.DateFin);

                // Each other period of the same employee is compared with this one as a closed
                // interval.
                foreach (FSalariePeriodeActivite fpactCour in FpactMois.Salarie.PeriodesActivite)
                {
                    // The current period is skipped by reference, so it is never compared with
                    // itself.
                    if (fpactCour != FpactMois)
                    {
                        DateTime? dateDebutCour = DADSUDateHelper.StringToNullableDateTime(fpactCour.DateDebut);
                        DateTime? dateFinCour = DADSUDateHelper.StringToNullableDateTime(fpactCour.DateFin);
                        // Two closed intervals overlap when each starts on or before the other
                        // ends. For example, 1–15 March and 15–31 March overlap on the 15th, while
                        // 1–14 and 15–31 do not. A comparison involving a null date is false, so a
                        // period with an unparseable date is never counted as overlapping.
                        if (dateDebutCour <= dateFinCol && dateFinCour >= dateDebutCol)
                        {
                            rubriqueErreur = this.CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
            #endregion Méthodes surchargées
        }
        #endregion
    }
}
