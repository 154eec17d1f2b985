namespace AlteTra.Model.EtatsDePaie
{
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;
    using AlteTra.Model.Salaries;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Helper des Livres de paie.
    /// Helper to the LivreDePaie module.
    /// </summary>
    public sealed class LivreDePaieHelperObject : PaieHelperObject
    {
        /// <summary>
        /// Liste des constantes des rapports.
        /// </summary>
        public static class CstReport
        {
            /// <summary>Liste des constantes pour le livre de paie.</summary>
            public static class LivreDePaie
            {
                /// <summary>Titre Total</summary>
                public static readonly string TitreTotal = "Total";

                /// <summary>Titre Effectif</summary>
                public static readonly string TitreEffectif = "Eff";
            }
        }

        /// <summary>
        /// Constructeur avec aggregation du livre de paie
        /// Constructor with aggregation of LivreDePaie
        /// </summary>
        /// <param name="livreDePaie"></param>
        public LivreDePaieHelperObject(ILivreDePaie livreDePaie)
            : base(livreDePaie)
        {
        }

        /// <summary>
        /// Recherche dans la liste si il existe déjà une ligne EtatLivreDePaieLigneTemp
        /// Search in the list if an EtatLivreDePaieLigneTemp already exists
        /// </summary>
        /// <param name="liste"></param>
        /// <param name="codeRubrique"></param>
        /// <param name="salarieId"></param>
        /// <returns></returns>
        private EtatLivreDePaieLigneTemp ListEtatLivreDePaieContains(
            List<EtatLivreDePaieLigneTemp> liste,
            string codeRubrique,
            Guid salarieId)
        {
            // Linear scan that returns the first line matching both the employee and the pay item
            // code. It returns null when that employee has no non-zero amount for the item.
            foreach (EtatLivreDePaieLigneTemp etatLivreDePaieLigneTemp in liste)
            {
                if (etatLivreDePaieLigneTemp.SalarieInstanceId.CompareTo(salarieId) == 0
                    && etatLivreDePaieLigneTemp.CodeRubrique.CompareTo(codeRubrique) == 0)
                {
                    return etatLivreDePaieLigneTemp;
                }
            }

            return null;
        }

        /// <summary>
        /// Recherche dans la liste si il existe déjà un salarie
        /// Search in the list if an Salarie already exists
        /// </summary>
        /// <param name="listSalarie"></param>
        /// <param name="guidSalarie"></param>
        /// <returns></returns>
        private bool ListSalarieContains(
            List<SalarieLivrePaie> listSalarie,
            Guid guidSalarie)
        {
            // Linear scan by instance id. It is used so each employee's period cumuls are read and
            // stored only once.
            foreach (SalarieLivrePaie salarieLivrePaie in listSalarie)
            {
                if (salarieLivrePaie.InstanceId.CompareTo(guidSalarie) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Méthode pour calucler le total des montants de la ligne en cours
        /// </summary>
        /// <param name="listLivreDePaie"></param>
        /// <param name="codeRubrique"></param>
        /// <param name="montantSalarial"></param>
        /// <param name="montantPatronal"></param>
        /// <returns></returns>
        private bool GetTotauxUneRubrique(
            List<IEtatLivreDePaie> listLivreDePaie,
            string codeRubrique,
            out decimal montantSalarial,
            out decimal montantPatronal)
        {
            // Sums slots 1 to 4 of every report row carrying this pay item code. Rows are matched
            // only by code, so every batch row for the item counts toward the total.
            bool isAllocated = false;
            montantPatronal = 0.0m;
            montantSalarial = 0.0m;
            foreach (IEtatLivreDePaie livreDePaie in listLivreDePaie)
            {
                if (livreDePaie.CodeRubrique.CompareTo(codeRubrique) == 0)
                {
                    montantPatronal += livreDePaie.MontantPatronal1
                            + livreDePaie.MontantPatronal2
                            + livreDePaie.MontantPatronal3
                            + livreDePaie.MontantPatronal4;
                    montantSalarial += livreDePaie.MontantSalarial1
                        + livreDePaie.MontantSalarial2
                        + livreDePaie.MontantSalarial3
                        + livreDePaie.MontantSalarial4;

                    // Reports whether at least one row matched. The totals are still zero when
                    // nothing matched.
                    isAllocated = true;
                }
            }

            return isAllocated;
        }

        /// <summary>
        /// Recherche dans la liste si il existe déjà une rubrique
        /// Search in the list if an Rubrique already exists
        /// </summary>
        /// <param name="listRubrique"></param>
        /// <param name="codeRubrique"></param>
        /// <returns></returns>
        private RubriqueLivreDePaieTemp ListRubriqueContains(List<RubriqueLivreDePaieTemp> listRubrique, string codeRubrique)
        {
            // Returns the first pay item with this code, or null if there is none. The caller
            // depends on this to keep one entry per code.
            foreach (RubriqueLivreDePaieTemp rubriqueLivreDePaieTemp in listRubrique)
            {
                if (rubriqueLivreDePaieTemp.CodeRubrique.CompareTo(codeRubrique) == 0)
                {
                    return rubriqueLivreDePaieTemp;
                }
            }

            return null;
        }

        /// <summary>
        /// Méthode d'initialisation des données pour l'édition du Livre de paie
        /// </summary>
        /// <param name="listEtatLivreDePaieEntete"></param>
        public void InitialiseEdition(List<IEtatLivreDePaieEntete> listEtatLivreDePaieEntete)
        {
            // Each establishment gets its own header. A header is added to the output list only
            // when its establishment has at least one employee for the period.
            foreach (IEtablissement etablissement in MainManager.DossierManager.GetAllEtablissements())
            {
                IEtatLivreDePaieEntete etatLivreDePaieEntete = PaieDtos.EtatsDePaie.NewEtatLivreDePaieEntete(this, this.MainManager);
                etatLivreDePaieEntete.CodeEtablissement = etablissement.Code;
                etatLivreDePaieEntete.RaisonSocialeEtablissement = etablissement.RaisonSociale;
                if (this.InitialiseEditionUnEtablissement(etatLivreDePaieEntete))
                {
                    listEtatLivreDePaieEntete.Add(etatLivreDePaieEntete);
                }
            }
        }

        /// <summary>
        /// Méthode d'initialisation des données pour l'édition du Livre de paie d'un établissement
        /// </summary>
        /// <param name="etatLivreDePaieEntete"></param>
        private bool InitialiseEditionUnEtablissement(IEtatLivreDePaieEntete etatLivreDePaieEntete)
        {
            // Per-establishment build. Collect every non-zero employee and pay item amount, then
            // lay the amounts out four employees per report row. Each pay item ends with a totals
            // column, and the rows are sorted last.
            var listSalarie = this.LivreDePaie.MainManager.SalariesManager.GetListeSalaries(TraitementsEnum.LivreDePaie, this.LivreDePaie.DebutPeriode, this.LivreDePaie.FinPeriode, etatLivreDePaieEntete.CodeEtablissement);
            var listRubrique = this.LivreDePaie.MainManager.PlanPaieManager.GetAllRubriques();
            List<EtatLivreDePaieLigneTemp> listEtatLivreDePaieLigneTemp = new List<EtatLivreDePaieLigneTemp>();
            List<SalarieLivrePaie> listSalarieLivrePaie = new List<SalarieLivrePaie>();
            List<RubriqueLivreDePaieTemp> listRubriqueLivreDePaieTemp = new List<RubriqueLivreDePaieTemp>();
            decimal brutTotal = 0.0m;
            decimal cotisationsSalariales = 0.0m;
            decimal cotisationsPatronales = 0.0m;
            decimal netAPayer = 0.0m;
            decimal netImposable = 0.0m;
            decimal heuresTravaillees = 0.0m;
            SalarieLivrePaie salarieLivrePaie = null;
            IEtatLivreDePaie etatLivreDePaie = null;
            RubriqueLivreDePaieTemp rubriqueLivreDePaieTemp = null;
            decimal montantPatronal = 0.0m;
            decimal montantSalarial = 0.0m;
            int i = 0;
            ISalariePoste salariePoste = null;
            // With no employees this returns false, so the caller leaves the establishment out of
            // the report.
            if (listSalarie.Count == 0)
            {
                return false;
            }

            i = 0;
            etatLivreDePaieEntete.DebutPeriode = this.LivreDePaie.DebutPeriode;
            etatLivreDePaieEntete.FinPeriode = this.LivreDePaie.FinPeriode;
            etatLivreDePaieEntete.IntituleDossier = this.LivreDePaie.MainManager.DossierManager.Societe.EtablissementPrincipal.RaisonSociale;
            // The row list is recreated here, so this header only ever holds the rows built in
            // this call.
            etatLivreDePaieEntete.ListeEtatLivreDePaie = new List<IEtatLivreDePaie>();
            foreach (ISalarie salarie in listSalarie)
            {
                salariePoste = salarie.SalariePoste;
                montantPatronal = 0.0m;
                montantSalarial = 0.0m;

                foreach (IRubrique rubrique in listRubrique)
                {
                    montantPatronal = salariePoste.SommePeriodeRubrique(RechercheDate.PeriodeTravail, ElementEnum.MontantPatronal, true, rubrique.Code, false, this.LivreDePaie.DebutPeriode, this.LivreDePaie.FinPeriode, TypeMoyenneEnum.Aucune);
                    montantSalarial = salariePoste.SommePeriodeRubrique(RechercheDate.PeriodeTravail, ElementEnum.MontantSalarial, true, rubrique.Code, false, this.LivreDePaie.DebutPeriode, this.LivreDePaie.FinPeriode, TypeMoyenneEnum.Aucune);
                    // Pay items where both amounts are zero are skipped. Because of this, an
                    // employee with no non-zero item never gets a column and is left out of the
                    // footer totals.
                    if (montantPatronal != 0.0m || montantSalarial != 0.0m)
                    {
                        EtatLivreDePaieLigneTemp etatLivreDePaieLigneTemp = new EtatLivreDePaieLigneTemp();
                        etatLivreDePaieLigneTemp.CodeRubrique = rubrique.Code;
                        etatLivreDePaieLigneTemp.MontantPatronal = montantPatronal;
                        etatLivreDePaieLigneTemp.MontantSalarial = montantSalarial;
                        etatLivreDePaieLigneTemp.SalarieInstanceId = salarie.InstanceId;

                        etatLivreDePaieLigneTemp.TypeRubrique = rubrique.TypeRubrique;

                        listEtatLivreDePaieLigneTemp.Add(etatLivreDePaieLigneTemp);

                        // cas de la premiere occurrence d'une rubrique, on crée l'objet technique
                        // first occurrence of the rubric create a technical object.
                        if (!this.ListSalarieContains(listSalarieLivrePaie, salarie.InstanceId))
                        {
                            salarieLivrePaie = new SalarieLivrePaie();
                            salarieLivrePaie.InstanceId = salarie.InstanceId;
                            salarieLivrePaie.NomSalarie = salarie.Nom;
                            salarieLivrePaie.Brut = salariePoste.SommePeriodeCumul(
                                RechercheDate.PeriodeTravail,
                                true,
                                CstDonnees.Instance.Cumul.Brut,
                                false,
                                this.LivreDePaie.DebutPeriode,
                                this.LivreDePaie.FinPeriode,
                                TypeMoyenneEnum.Aucune);
                            salarieLivrePaie.NetAPayer = salariePoste.SommePeriodeCumul(
                                RechercheDate.PeriodeTravail,
                                true,
                                CstDonnees.Instance.Cumul.NetAPayer,
                                false,
                                this.LivreDePaie.DebutPeriode,
                                this.LivreDePaie.FinPeriode,
                                TypeMoyenneEnum.Aucune);
                            salarieLivrePaie.CotisationSalariale = salariePoste.SommePeriodeCumul(
                                RechercheDate.PeriodeTravail,
                                true,
                                CstDonnees.Instance.Cumul.ChargesSalariales,
                                false,
                                this.LivreDePaie.DebutPeriode,
                                this.LivreDePaie.FinPeriode,
                                TypeMoyenneEnum.Aucune);
                            salarieLivrePaie.CotisationPatronale = salariePoste.SommePeriodeCumul(
                                RechercheDate.PeriodeTravail,
                                true,
                                CstDonnees.Instance.Cumul.ChargesPatronales,
                                false,
                                this.LivreDePaie.DebutPeriode,
                                this.LivreDePaie.FinPeriode,
                                TypeMoyenneEnum.Aucune);
                            salarieLivrePaie.NetImposable = salariePoste.SommePeriodeCumul(
                                RechercheDate.PeriodeTravail,
                                true,
                                CstDonnees.Instance.Cumul.NetImposable,
                                false,
                                this.LivreDePaie.DebutPeriode,
                                this.LivreDePaie.FinPeriode,
                                TypeMoyenneEnum.Aucune);

                            salarieLivrePaie.HeuresTravaillees = salariePoste.SommePeriodeVariable(
                                RechercheDate.PeriodeTravail,
                                CstDonnees.Instance.Variable.HeuresTravaillees,
                                false,
                                this.LivreDePaie.DebutPeriode,
                                this.LivreDePaie.FinPeriode,
                                TypeMoyenneEnum.Aucune);

                            listSalarieLivrePaie.Add(salarieLivrePaie);
                        }

                        // Effectif counts the employees with a non-zero amount for this pay item.
                        // Each employee is visited once per item, so nobody is counted twice.
                        rubriqueLivreDePaieTemp = this.ListRubriqueContains(listRubriqueLivreDePaieTemp, rubrique.Code);
                        if (rubriqueLivreDePaieTemp == null)
                        {
                            rubriqueLivreDePaieTemp = new RubriqueLivreDePaieTemp();
                            rubriqueLivreDePaieTemp.CodeRubrique = rubrique.Code;
                            rubriqueLivreDePaieTemp.TypeRubrique = rubrique.TypeRubrique;
                            rubriqueLivreDePaieTemp.LibelleRubrique = rubrique.Libelle;
                            rubriqueLivreDePaieTemp.Effectif = 1;
                            listRubriqueLivreDePaieTemp.Add(rubriqueLivreDePaieTemp);
                        }
                        else
                        {
                            rubriqueLivreDePaieTemp.Effectif = rubriqueLivreDePaieTemp.Effectif + 1;
                        }
                    }
                }
            }

            // The footer totals cover only the employees kept above. The same values are repeated
            // in every pay item's totals column.
            this.GetTotalPiedDePage(listSalarieLivrePaie, out brutTotal, out cotisationsSalariales, out cotisationsPatronales, out netAPayer, out netImposable, out heuresTravaillees);
            foreach (RubriqueLivreDePaieTemp rubriqueLivreDePaie in listRubriqueLivreDePaieTemp)
            {
                foreach (SalarieLivrePaie salarieLivrePaieTemp in listSalarieLivrePaie)
                {
                    // An employee with no line for this pay item still takes a slot, with zero
                    // amounts. This keeps the columns lined up with the same employees on every
                    // pay item.
                    EtatLivreDePaieLigneTemp etatLivreDePaieLigneTemp = this.ListEtatLivreDePaieContains(listEtatLivreDePaieLigneTemp, rubriqueLivreDePaie.CodeRubrique, salarieLivrePaieTemp.InstanceId);
                    montantPatronal = 0.0m;
                    montantSalarial = 0.0m;
                    if (etatLivreDePaieLigneTemp != null)
                    {
                        montantSalarial = etatLivreDePaieLigneTemp.MontantSalarial;
                        montantPatronal = etatLivreDePaieLigneTemp.MontantPatronal;
                    }

                    // The slot is given by the employee's position in the list. For example, the
                    // employee at index 5 goes to row NoLot 2, slot 2 (5 / 4 + 1 = 2; 5 % 4 = 1).
                    i = listSalarieLivrePaie.IndexOf(salarieLivrePaieTemp);
                    // Slot 1 starts a new row for this pay item. Slots 2 to 4 fill the row most
                    // recently created.
                    if (i % 4 == 0)
                    {
                        etatLivreDePaie = PaieDtos.EtatsDePaie.NewEtatLivreDePaie(this, this.MainManager);
                        etatLivreDePaie.NoLot = (i / 4) + 1;
                        etatLivreDePaie.CodeRubrique = rubriqueLivreDePaie.CodeRubrique;
                        etatLivreDePaie.TypeRubrique = rubriqueLivreDePaie.TypeRubrique;
                        etatLivreDePaie.LibelleRubrique = rubriqueLivreDePaie.LibelleRubrique;

                        etatLivreDePaie.NomSalarie1 = salarieLivrePaieTemp.NomSalarie;
                        etatLivreDePaie.MontantSalarial1 = montantSalarial;
                        etatLivreDePaie.MontantPatronal1 = montantPatronal;
                        etatLivreDePaie.Brut1 = salarieLivrePaieTemp.Brut;
                        etatLivreDePaie.CotisationsPatronales1 = salarieLivrePaieTemp.CotisationPatronale;
                        etatLivreDePaie.CotisationsSalariales1 = salarieLivrePaieTemp.CotisationSalariale;
                        etatLivreDePaie.HeuresTravaillees1 = salarieLivrePaieTemp.HeuresTravaillees;
                        etatLivreDePaie.NetAPayer1 = salarieLivrePaieTemp.NetAPayer;
                        etatLivreDePaie.NetImposable1 = salarieLivrePaieTemp.NetImposable;

                        etatLivreDePaieEntete.ListeEtatLivreDePaie.Add(etatLivreDePaie);
                    }
                    else
                    {
                        switch (i % 4)
                        {
                            case 1:
                                etatLivreDePaie.NomSalarie2 = salarieLivrePaieTemp.NomSalarie;
                                etatLivreDePaie.MontantSalarial2 = montantSalarial;
                                etatLivreDePaie.MontantPatronal2 = montantPatronal;
                                etatLivreDePaie.Brut2 = salarieLivrePaieTemp.Brut;
                                etatLivreDePaie.CotisationsPatronales2 = salarieLivrePaieTemp.CotisationPatronale;
                                etatLivreDePaie.CotisationsSalariales2 = salarieLivrePaieTemp.CotisationSalariale;
                                etatLivreDePaie.HeuresTravaillees2 = salarieLivrePaieTemp.HeuresTravaillees;
                                etatLivreDePaie.NetAPayer2 = salarieLivrePaieTemp.NetAPayer;
                                etatLivreDePaie.NetImposable2 = salarieLivrePaieTemp.NetImposable;
                                break;
                            case 2:
                                etatLivreDePaie.NomSalarie3 = salarieLivrePaieTemp.NomSalarie;
                                etatLivreDePaie.MontantSalarial3 = montantSalarial;
                                etatLivreDePaie.MontantPatronal3 = montantPatronal;
                                etatLivreDePaie.Brut3 = salarieLivrePaieTemp.Brut;
                                etatLivreDePaie.CotisationsPatronales3 = salarieLivrePaieTemp.CotisationPatronale;
                                etatLivreDePaie.CotisationsSalariales3 = salarieLivrePaieTemp.CotisationSalariale;
                                etatLivreDePaie.HeuresTravaillees3 = salarieLivrePaieTemp.HeuresTravaillees;
                                etatLivreDePaie.NetAPayer3 = salarieLivrePaieTemp.NetAPayer;
                                etatLivreDePaie.NetImposable3 = salarieLivrePaieTemp.NetImposable;
                                break;
                            case 3:
                                etatLivreDePaie.NomSalarie4 = salarieLivrePaieTemp.NomSalarie;
                                etatLivreDePaie.MontantSalarial4 = montantSalarial;
                                etatLivreDePaie.MontantPatronal4 = montantPatronal;
                                etatLivreDePaie.Brut4 = salarieLivrePaieTemp.Brut;
                                etatLivreDePaie.CotisationsPatronales4 = salarieLivrePaieTemp.CotisationPatronale;
                                etatLivreDePaie.CotisationsSalariales4 = salarieLivrePaieTemp.CotisationSalariale;
                                etatLivreDePaie.HeuresTravaillees4 = salarieLivrePaieTemp.HeuresTravaillees;
                                etatLivreDePaie.NetAPayer4 = salarieLivrePaieTemp.NetAPayer;
                                etatLivreDePaie.NetImposable4 = salarieLivrePaieTemp.NetImposable;
                                break;
                        }
                    }
                }

                // After the inner loop, i is the index of the last employee. That index decides
                // where the totals column goes.
                if (etatLivreDePaie != null)
                {
                    // Totals are summed before slot 4 is overwritten with the totals, so they hold
                    // only employee amounts.
                    this.GetTotauxUneRubrique(etatLivreDePaieEntete.ListeEtatLivreDePaie, rubriqueLivreDePaie.CodeRubrique, out montantSalarial, out montantPatronal);
                    // Slot 4 of the last row holds the totals when that slot is free. If the last
                    // row is full (i % 4 == 3), an extra row is added with NoLot one higher. For
                    // example, with 8 employees i = 7: rows 1 and 2 are full, so the totals go on
                    // row 3.
                    switch (i % 4)
                    {
                        case 1:
                            // With two employees on the last row, slot 3 is blanked so only slot
                            // 4, the totals, follows them.
                            etatLivreDePaie.NomSalarie3 = string.Empty;
                            etatLivreDePaie.MontantSalarial3 = 0;
                            etatLivreDePaie.MontantPatronal3 = 0;
                            break;
                        case 3:
                            etatLivreDePaie = PaieDtos.EtatsDePaie.NewEtatLivreDePaie(this, this.MainManager);
                            etatLivreDePaie.NoLot = (i / 4) + 2;
                            etatLivreDePaie.CodeRubrique = rubriqueLivreDePaie.CodeRubrique;
                            etatLivreDePaie.TypeRubrique = rubriqueLivreDePaie.TypeRubrique;
                            etatLivreDePaie.LibelleRubrique = rubriqueLivreDePaie.LibelleRubrique;

                            etatLivreDePaieEntete.ListeEtatLivreDePaie.Add(etatLivreDePaie);

                            break;
                    }

                    etatLivreDePaie.Effectif = rubriqueLivreDePaie.Effectif;
                    etatLivreDePaie.NomSalarie4 = LivreDePaieHelperObject.CstReport.LivreDePaie.TitreTotal;
                    etatLivreDePaie.TitreEffectif = LivreDePaieHelperObject.CstReport.LivreDePaie.TitreEffectif;
                    etatLivreDePaie.MontantSalarial4 = montantSalarial;
                    etatLivreDePaie.MontantPatronal4 = montantPatronal;
                    etatLivreDePaie.Brut4 = brutTotal;
                    etatLivreDePaie.CotisationsSalariales4 = cotisationsSalariales;
                    etatLivreDePaie.CotisationsPatronales4 = cotisationsPatronales;
                    etatLivreDePaie.NetAPayer4 = netAPayer;
                    etatLivreDePaie.NetImposable4 = netImposable;
                    etatLivreDePaie.HeuresTravaillees4 = heuresTravaillees;
                }
            }

            // Sorting by NoLot, then type, then code groups all pay items for the same batch of
            // four employees together.
            etatLivreDePaieEntete.ListeEtatLivreDePaie.Sort(_compareRubrique);

            return true;
        }

        /// <summary>
        /// Calculer et retourner le total de la ligne en pied de page à partir de la liste des salaries
        /// </summary>
        /// <param name="listSalarie"></param>
        /// <param name="brut"></param>
        /// <param name="cotisationsSalariales"></param>
        /// <param name="cotisationsPatronales"></param>
        /// <param name="netAPayer"></param>
        /// <param name="netImposable"></param>
        /// <param name="heuresTravaillees"></param>
        private void GetTotalPiedDePage(List<SalarieLivrePaie> listSalarie, out decimal brut, out decimal cotisationsSalariales, out decimal cotisationsPatronales, out decimal netAPayer, out decimal netImposable, out decimal heuresTravaillees)
        {
            brut = 0.0m;
            cotisationsSalariales = 0.0m;
            cotisationsPatronales = 0.0m;
            netAPayer = 0.0m;
            netImposable = 0.0m;
            heuresTravaillees = 0.0m;

            foreach (SalarieLivrePaie salarieLivrePaie in listSalarie)
            {
                brut += salarieLivrePaie.Brut;
                cotisationsSalariales += salarieLivrePaie.CotisationSalariale;
                cotisationsPatronales += salarieLivrePaie.CotisationPatronale;
                netAPayer += salarieLivrePaie.NetAPayer;
                netImposable += salarieLivrePaie.NetImposable;
                heuresTravaillees += salarieLivrePaie.HeuresTravaillees;
            }
        }

        /// <summary>
        /// Comparaison de rubriques par type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private static int _compareRubrique(IEtatLivreDePaie x, IEtatLivreDePaie y)
        {
            // NoLot is compared first so the batches stay together. Type and then code order the
            // pay items within a batch.
            int comparaison = x.NoLot.CompareTo(y.NoLot);

            if (comparaison == 0)
            {
                comparaison = x.TypeRubrique.CompareTo(y.TypeRubrique);

                if (comparaison == 0)
                {
                    comparaison = x.CodeRubrique.CompareTo(y.CodeRubrique);
                }
            }

            return comparaison;
        }

        #region SalarieLivrePaie Class

        /// <summary>
        /// Objet utilisé pour la création de l'état du livre de paie
        /// Object used to build the payroll ledger report.
        /// </summary>
        internal class SalarieLivrePaie
        {
            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// Nom du salarié
            /// </summary>
            private string nomSalarie;

            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// instanceid du salarié
            /// </summary>
            private Guid instanceId;

            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// Montant du brut du salarié
            /// </summary>
            private decimal brut;

            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// Montant du net à payer du salarié
            /// </summary>
            private decimal netAPayer;

            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// Montant de la cotisation salarié
            /// </summary>
            private decimal cotisationSalariale;

            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// Montant de la cotisation patronale
            /// </summary>
            private decimal cotisationPatronale;

            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// Montant du Net imposable
            /// </summary>
            private decimal netImposable;

            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// Montant total des heures travaillés
            /// </summary>
            private decimal heuresTravaillees;

            /// <summary>
            /// Nom du salarié
            /// </summary>
            public string NomSalarie
            {
                get
                {
                    return this.nomSalarie;
                }

                set
                {
                    this.nomSalarie = value;
                }
            }

            /// <summary>
            /// instanceid du salarié
            /// </summary>
            public Guid InstanceId
            {
                get
                {
                    return this.instanceId;
                }

                set
                {
                    this.instanceId = value;
                }
            }

            /// <summary>
            /// Montant du brut du salarié
            /// </summary>
            public decimal Brut
            {
                get
                {
                    return this.brut;
                }

                set
                {
                    this.brut = value;
                }
            }

            /// <summary>
            /// Montant du net à payer du salarié
            /// </summary>
            public decimal NetAPayer
            {
                get
                {
                    return this.netAPayer;
                }

                set
                {
                    this.netAPayer = value;
                }
            }

            /// <summary>
            /// Montant de la cotisation salarié
            /// </summary>
            public decimal CotisationSalariale
            {
                get
                {
                    return this.cotisationSalariale;
                }

                set
                {
                    this.cotisationSalariale = value;
                }
            }

            /// <summary>
            /// Montant de la cotisation patronale
            /// </summary>
            public decimal CotisationPatronale
            {
                get
                {
                    return this.cotisationPatronale;
                }

                set
                {
                    this.cotisationPatronale = value;
                }
            }

            /// <summary>
            /// Montant du Net imposable
            /// </summary>
            public decimal NetImposable
            {
                get
                {
                    return this.netImposable;
                }

                set
                {
                    this.netImposable = value;
                }
            }

            /// <summary>
            /// Montant total des heures travaillés
            /// </summary>
            public decimal HeuresTravaillees
            {
                get
                {
                    return this.heuresTravaillees;
                }

                set
                {
                    this.heuresTravaillees = value;
                }
            }
        }
        #endregion

        #region RubriqueLivreDePaieTemp Class

        /// <summary>
        /// Objet utilisé pour la création de l'état du livre de paie
        /// Object used to build the payroll ledger report.
        /// </summary>
        internal class RubriqueLivreDePaieTemp
        {
            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// Code de la rubrique
            /// </summary>
            private string codeRubrique;

            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// Type de la rubrique
            /// </summary>
            private TypeRubriqueEnum typeRubrique;

            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// Libellé de la rubrique
            /// </summary>
            private string libelleRubrique;

            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// Nombre total de la rubrique
            /// </summary>
            private long effectif;

            /// <summary>
            /// Code de la rubrique
            /// </summary>
            public string CodeRubrique
            {
                get
                {
                    return this.codeRubrique;
                }

                set
                {
                    this.codeRubrique = value;
                }
            }

            /// <summary>
            /// Type de la rubrique
            /// </summary>
            public TypeRubriqueEnum TypeRubrique
            {
                get
                {
                    return this.typeRubrique;
                }

                set
                {
                    this.typeRubrique = value;
                }
            }

            /// <summary>
            /// Libellé de la rubrique
            /// </summary>
            public string LibelleRubrique
            {
                get
                {
                    return this.libelleRubrique;
                }

                set
                {
                    this.libelleRubrique = value;
                }
            }

            /// <summary>
            /// Nombre total de la rubrique
            /// </summary>
            public long Effectif
            {
                get
                {
                    return this.effectif;
                }

                set
                {
                    this.effectif = value;
                }
            }
        }
        #endregion

        #region EtatLivreDePaieLigneTemp Class

        /// <summary>
        /// Objet utilisé pour la création de l'état du livre de paie
        /// Object used to build the payroll ledger report.
        /// </summary>
        internal class EtatLivreDePaieLigneTemp
        {
            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// Code de la rubrique
            /// </summary>
            private string codeRubrique;

            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// Montant patronal saisie par le salarié ou cumul d'un salarié pour une rubrique
            /// </summary>
            private decimal montantPatronal;

            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// Montant salarial saisie par le salarié ou cumul d'un salarié pour une rubrique
            /// </summary>
            private decimal montantSalarial;

            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// Instanceid du salarié concerné par la rubrique en cours
            /// </summary>
            private Guid salarieInstanceId;

            /// <summary>
            /// Type technique pour l'état du livre de paie
            /// Type de la rubrique en cours
            /// </summary>
            private TypeRubriqueEnum typeRubrique;

            /// <summary>
            /// Code de la rubrique
            /// </summary>
            public string CodeRubrique
            {
                get
                {
                    return this.codeRubrique;
                }

                set
                {
                    this.codeRubrique = value;
                }
            }

            /// <summary>
            /// Montant patronal saisie par le salarié ou cumul d'un salarié pour une rubrique
            /// </summary>
            public decimal MontantPatronal
            {
                get
                {
                    return this.montantPatronal;
                }

                set
                {
                    this.montantPatronal = value;
                }
            }

            /// <summary>
            /// Montant salarial saisie par le salarié ou cumul d'un salarié pour une rubrique
            /// </summary>
            public decimal MontantSalarial
            {
                get
                {
                    return this.montantSalarial;
                }

                set
                {
                    this.montantSalarial = value;
                }
            }

            /// <summary>
            /// Instanceid du salarié concerné par la rubrique en cours
            /// </summary>
            public Guid SalarieInstanceId
            {
                get
                {
                    return this.salarieInstanceId;
                }

                set
                {
                    this.salarieInstanceId = value;
                }
            }

            /// <summary>
            /// Type de la rubrique en cours
            /// </summary>
            public TypeRubriqueEnum TypeRubrique
            {
                get
                {
                    return this.typeRubrique;
                }

                set
                {
                    this.typeRubrique = value;
                }
            }
        }
        #endregion

        #region Accesseurs

        /// <summary>
        /// Accesseur pour le Livre de paie
        /// </summary>
        public ILivreDePaie LivreDePaie
        {
            get
            {
                return (ILivreDePaie)this.Transactable;
            }
        }
        #endregion
    }
}
