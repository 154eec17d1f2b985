/*
 * Builds the rows of a payroll ledger report for the period DebutPeriode to FinPeriode: one header
 * for each establishment that has employees, and under it rows that put up to four employees side
 * by side for one rubric. InitialiseEdition walks the establishments. For each one,
 * InitialiseEditionUnEtablissement first gathers every employee's amounts for every rubric used in
 * the period into temporary lists. It splits regularized bulletin lines into separate positive and
 * negative entries through CumulerMontantsRubriquesRegulees and GroupeRubriquesRegulees. A second
 * pass lays the amounts out in blocks of four employee columns and adds a Total column for each
 * rubric. Both period bounds must be set before InitialiseEdition runs, because every query uses
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.EtatsDePaie
{
    /// <summary>
    /// Etat livre de paie
    /// </summary>
    [Serializable]
    public sealed class LivreDePaieObject : PaieObject, ILivreDePaie
    {
        /// <summary>
        /// Private: instances are built by the nested Factory's NewInstance, which passes itself as
        /// the model. The user-code hook runs only after the base constructor has finished.
        /// </summary>
        private LivreDePaieObject(LivreDePaieModel model, UbiMainManager mainManager)
            : base(model, mainManager)
        {
            ConstructorUserCode();
        }

        /// <summary>
        /// Start of the report period, stored in the model's property. It is the lower bound for
        /// the employee list, the rubric list and each employee's work periods, so it must be set
        /// before InitialiseEdition.
        /// </summary>
        public UbiDate DebutPeriode
        {
            get { return DatePropertyValue(Model.DebutPeriodeProperty); }
            set { SetDatePropertyValue(Model.DebutPeriodeProperty, value); }
        }

        /// <summary>
        /// End of the report period. Besides bounding the queries, an employee whose last work
        /// period ends before this date triggers the search for a later bulletin in
        /// InitialiseEditionUnEtablissement.
        /// </summary>
        public UbiDate FinPeriode
        {
            get { return DatePropertyValue(Model.FinPeriodeProperty); }
            set { SetDatePropertyValue(Model.FinPeriodeProperty, value); }
        }

        /// <summary>
        /// Byte content kept in the model's property. The edition-building code in this class
        /// neither reads nor writes it.
        /// </summary>
        public byte[] FichierPdf
        {
            get { return BytesPropertyValue(Model.FichierPdfProperty); }
            set { SetBytesPropertyValue(Model.FichierPdfProperty, value); }
        }

        /// <summary>
        /// Appends one filled header to the caller's list for each establishment that has at least
        /// one employee in the period. The list is not cleared first, so entries from an earlier
        /// call stay in it.
        /// </summary>
        public void InitialiseEdition(List<IEtatLivreDePaieEntete> listEtatLivreDePaieEntete)
        {
            InitialiseEditionImplementation(listEtatLivreDePaieEntete);
        }

        /// <summary>
        /// The factory object is itself a LivreDePaieModel (Factory derives from it), so this cast
        /// holds for objects created by Factory.NewInstance.
        /// </summary>
        private LivreDePaieModel Model
        {
            get { return (LivreDePaieModel) GetFactory(); }
        }

        /// <summary>
        /// Hides the base property so callers get the derived context type. The cast holds because
        /// the Factory constructor installs a LivreDePaieObject.Factory.FactoryContext.
        /// </summary>
        private new LivreDePaieObject.Factory.FactoryContext FactoryContext
        {
            get { return (LivreDePaieObject.Factory.FactoryContext) GetFactory().Context; }
        }

        #region ConstructorUserCode

        /// <summary>
        /// Permet d'insérer du code utilisateur lors de l'instanciation de l'objet.
        /// </summary>
        private void ConstructorUserCode()
        {
        }

        #endregion

        /// <summary>
        /// Méthode permettant de vérifier si une rubrique est déjà contenue ou non dans la liste renseignée, 
        /// si le résultat est différent de null c'est que la rubrique est contenue
        /// </summary>
        /// <param name="liste"></param>
        /// <param name="rubrique"></param>
        /// <param name="salarieId"></param>
        /// <returns></returns>
        private EtatLivreDePaieLigneTemp ListEtatLivreDePaieContains(List<EtatLivreDePaieLigneTemp> liste,
            RubriqueLivreDePaieTemp rubrique, Guid salarieId)
        {
            // Linear scan that returns the first matching line. Sens is a nullable value, so a
            // normal rubric entry (sens null) finds only the employee's normal line, and a
            // regularized entry finds only the line that has the same sens.
            foreach (EtatLivreDePaieLigneTemp rubLivrePaie in liste)
            {
                if (rubLivrePaie.SalarieInstanceId.CompareTo(salarieId) == 0 &&
                    rubLivrePaie.CodeRubrique.CompareTo(rubrique.CodeRubrique) == 0 && rubLivrePaie.Sens == rubrique.sens)
                    return rubLivrePaie;
            }
            return null;
        }

        /// <summary>
        /// Employees are identified by InstanceId alone, which keeps one SalarieLivrePaie for each
        /// employee however many rubrics they have.
        /// </summary>
        private bool ListSalarieContains(List<SalarieLivrePaie> listSalarie, Guid guidSalarie)
        {
            foreach (SalarieLivrePaie listeSalLivrePaie in listSalarie)
            {
                if (listeSalLivrePaie.InstanceId.CompareTo(guidSalarie) == 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Permet de calculer le total des montants (patronal et salarial) d'une rubrique
        /// </summary>
        /// <param name="listLivreDePaie">Liste des lignes du livre de paie</param>
        /// <param name="rubrique">Rubrique à totaliser</param>
        /// <param name="montantSalarial">Montant initialisé à zéro</param>
        /// <param name="montantPatronal">Montant initialisé à zéro</param>
        /// <returns>retourne true si la rubrique a été totalisée</returns>
        private bool GetTotauxUneRubrique(List<IEtatLivreDePaie> listLivreDePaie, RubriqueLivreDePaieTemp rubrique,
            out decimal montantSalarial, out decimal montantPatronal)
        {
            // Sums all four columns of every row with the same code and sens. Example: rows
            // holding 10, 20, 0, 5 and 7, 0, 0, 0 give 42. Only rows added so far are seen, so
            // when called just before the Total column is written, the sum covers the employee
            // columns only.
            bool result = false;
            montantPatronal = 0;
            montantSalarial = 0;
            foreach (IEtatLivreDePaie etatLivreDePaie in listLivreDePaie)
            {
                // A row with a null CodeRubrique yields null here, which never equals 0, so that
                // row is skipped.
                if (etatLivreDePaie.CodeRubrique?.CompareTo(rubrique.CodeRubrique) == 0 &&
                    etatLivreDePaie.Sens == rubrique.sens)
                {
                    montantPatronal +=
                        (etatLivreDePaie.MontantPatronal1 + etatLivreDePaie.MontantPatronal2 +
                         etatLivreDePaie.MontantPatronal3 + etatLivreDePaie.MontantPatronal4);
                    montantSalarial += (etatLivreDePaie.MontantSalarial1 + etatLivreDePaie.MontantSalarial2 +
                                        etatLivreDePaie.MontantSalarial3 + etatLivreDePaie.MontantSalarial4);

                                result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Méthode permettant de vérifier si une rubrique est déjà contenue ou non dans la liste renseignée, 
        /// si le résultat est différent de null c'est que la rubrique est contenue
        /// </summary>
        /// <param name="listRubrique"></param>
        /// <param name="codeRubrique"></param>
        /// <returns></returns>
        private RubriqueLivreDePaieTemp ListRubriqueContains(List<RubriqueLivreDePaieTemp> listRubrique,
            string codeRubrique)
        {
            // Only normal entries (no sens) are searched. Regularized entries with the same code
            // are kept separate and are found in GroupeRubriquesRegulees instead.
            foreach (RubriqueLivreDePaieTemp rubLivrePaie in listRubrique.Where(x => !x.sens.HasValue))
            {
                if (rubLivrePaie.CodeRubrique?.CompareTo(codeRubrique) == 0)
                    return rubLivrePaie;
            }
            return null;
        }

        /// <summary>
        /// Returns false without filling any rows when the establishment has no employees for the
        /// period, so the caller drops its header. Otherwise it runs two passes: it collects
        /// amounts per employee and rubric into the three temp lists, then turns them into report
        /// rows of four employees each.
        /// </summary>
        private bool InitialiseEditionUnEtablissement(IEtatLivreDePaieEntete etatLivreDePaieEntete)
        {
            using (PaieLogTemps.NewInstance("OPTIM_LVP", "ALGO"))
            {
                // Employees of this establishment for the report period, selected for the editions
                // treatment.
                UbiList<ISalarie> listSalarie = MainManager.SalariesManager.GetListeSalaries(TraitementsEnum.Editions,
                    this.DebutPeriode, this.FinPeriode, etatLivreDePaieEntete.CodeEtablissement);
                // Rubrics used anywhere in the period, not only by this establishment. Rubrics
                // with no amounts for an employee are dropped later by the non-zero test.
                UbiList<IRubrique> listeRubrique =
                    PaieRequetesHelper.GetRubriquesUtilisees(this.DebutPeriode, this.FinPeriode, this.MainManager);
                UbiList<IRubrique> liste_copy = listeRubrique;
                List<EtatLivreDePaieLigneTemp> listEtatLivreDePaieLigneTemp = new List<EtatLivreDePaieLigneTemp>();
                List<SalarieLivrePaie> listSalarieLivrePaieTemp = new List<SalarieLivrePaie>();
                List<RubriqueLivreDePaieTemp> listRubriqueLivreDePaieTemp = new List<RubriqueLivreDePaieTemp>();
                // Buffer of regularized bulletin lines. It fills across all work periods of one
                // employee and rubric, and it is emptied only after a non-zero normal line has
                // been processed.
                IList<IBulletinRubrique> listBulletinRubrique = new List<IBulletinRubrique>();
                // Set when no regularized lines were found, or when a period has the rubric
                // without regularization. When true, the employee adds one to the count of an
                // already-known rubric.
                bool isFromRegularisation = false;
                decimal totalBrut = 0;
                decimal totalCotisationSalariale = 0;
                decimal totalCotisationPatronale = 0;
                decimal totalNetAPayer = 0;
                decimal totalNetImposable = 0;
                decimal totalHeuresTravaillees = 0;
                SalarieLivrePaie bulletinSalarie = null;
                IEtatLivreDePaie etatLivreDePaie = null;
                RubriqueLivreDePaieTemp bulletinRubriqueLivrePaie = null;
                decimal salarieMontantPatronalNormal = 0;
                decimal salarieMontantSalarialNormal = 0;
                // Set again in the second pass and still read after its inner loop ends, where it
                // gives the column of the last employee.
                int indexSalarie = 0;
                if (listSalarie.Count == 0)
                    return false;
                indexSalarie = 0;
                etatLivreDePaieEntete.DebutPeriode = this.DebutPeriode;
                etatLivreDePaieEntete.FinPeriode = this.FinPeriode;
                // The title always comes from the company's principal establishment, whichever
                // establishment this header is for.
                etatLivreDePaieEntete.IntituleDossier = this.MainManager.DossierManager.Societe.EtablissementPrincipal.RaisonSociale;
                // Fresh row list for this header. GetTotauxUneRubrique later totals over this same
                // list.
                etatLivreDePaieEntete.ListeEtatLivreDePaie = new List<IEtatLivreDePaie>();
                IEtablissement etablissement =
                    this.MainManager.DossierManager.GetEtablissementBySK(etatLivreDePaieEntete.CodeEtablissement);
                foreach (ISalarie salarie in listSalarie)
                {
                    ISalariePoste salariePoste = salarie.SalariePoste;
                    // Work periods of the employee's post inside this establishment, clipped to
                    // the report period.
                    List<DeclarationsHelper.Periode> listPeriodesTravail =
                        salariePoste.GetPeriodesDansEtablissement(etablissement, this.DebutPeriode, this.FinPeriode, null);
                    // Handles an employee with no period here, or whose last period ends before
                    // FinPeriode. A later bulletin may still cover the remaining time.
                    if (listPeriodesTravail.Count() == 0 || listPeriodesTravail.LastOrDefault() != null && listPeriodesTravail.LastOrDefault().FinPeriode < this.FinPeriode)
                    {
                        UbiDate valueFrom = this.DebutPeriode;
                        if (listPeriodesTravail.LastOrDefault() != null)
                            valueFrom = listPeriodesTravail.LastOrDefault().FinPeriode.AddDays(1);
                        // Keeps the last bulletin of this post that has an end-of-attachment date.
                        IBulletin lastPoste = this.MainManager.BulletinsManager.GetBulletins(CstBulletin.ScriptDansPeriodeTravail(valueFrom, this.FinPeriode), null, null)
                            .Where<IBulletin>(x => x.IdSalariePoste == salariePoste.InstanceId && x.DateFinRattachement != null)
                            .LastOrDefault();
                        // The bulletin's own dates are added as an extra period only if its
                        // attachment range overlaps this establishment.
                        if (lastPoste != null && salariePoste.ExisteAuMoinsUnePeriodeDansEtablissement(etablissement, lastPoste.DateDebutRattachement, lastPoste.DateFinRattachement))
                            listPeriodesTravail.Add(new DeclarationsHelper.Periode() { DebutPeriode = lastPoste.DateDebut, FinPeriode = lastPoste.DateFin });
                    }
                    // For each rubric, the amounts are summed over every work period before
                    // deciding whether the employee shows under that rubric.
                    foreach (IRubrique rubrique in liste_copy)
                    {
                        decimal salariePtMontantPatronalNormal = 0;
                        decimal salariePtMontantSalarialNormal = 0;
                        foreach (DeclarationsHelper.Periode periodeTravail in listPeriodesTravail)
                        {
                            // Regularized lines for this rubric and period are added to the shared
                            // buffer. Cumuler and Groupe later split them by sign.
                            foreach (IBulletinRubrique bulletinRubrique in salariePoste.RubriquesRegulees(RechercheDate.Periode,
                                ElementEnum.PresenceProrata, rubrique.Code, false, periodeTravail.DebutPeriode,
                                periodeTravail.FinPeriode, salarie.InstanceId))
                            {
                                listBulletinRubrique.Add(bulletinRubrique);
                            }
                            // An empty buffer means no regularization so far, so the flag is set.
                            // Once lines exist, the flag can only turn true through
                            // EstRubriqueSansRegularisation.
                            if (listBulletinRubrique.Count == 0)
                            {
                                isFromRegularisation = true;
                            }
                            else
                            {
                                isFromRegularisation = isFromRegularisation || salariePoste.EstRubriqueSansRegularisation(RechercheDate.Periode, ElementEnum.PresenceProrata, rubrique.Code, false, periodeTravail.DebutPeriode, periodeTravail.FinPeriode, salarie.InstanceId);
                            }
                            // Employer-side and employee-side totals, each summed over all work
                            // periods for this rubric.
                            salariePtMontantPatronalNormal += salariePoste.SommePeriodeRubrique(RechercheDate.Periode, ElementEnum.PresenceProrata, true, rubrique.Code, false, periodeTravail.DebutPeriode, periodeTravail.FinPeriode, TypeMoyenneEnum.SansMoyenne);
                            salariePtMontantSalarialNormal += salariePoste.SommePeriodeRubrique(RechercheDate.Periode, ElementEnum.Assiette, true, rubrique.Code, false, periodeTravail.DebutPeriode, periodeTravail.FinPeriode, TypeMoyenneEnum.SansMoyenne);
                        }
                        // Only a non-zero total creates a normal line, adds the employee to the
                        // column list and records the rubric.
                        if (salariePtMontantPatronalNormal != 0 || salariePtMontantSalarialNormal != 0)
                        {
                            EtatLivreDePaieLigneTemp etatLivreDePaieLignetemp = new EtatLivreDePaieLigneTemp()
                            {
                                CodeRubrique = rubrique.Code,
                                MontantPatronal = salariePtMontantPatronalNormal,
                                MontantSalarial = salariePtMontantSalarialNormal,
                                SalarieInstanceId = salarie.InstanceId,
                                TypeRubrique = rubrique.TypeRubrique
                            };
                            listEtatLivreDePaieLigneTemp.Add(etatLivreDePaieLignetemp);
                            // Moves the regularized amounts out of the normal line into separate
                            // signed lines, so the same money is not counted twice.
                            CumulerMontantsRubriquesRegulees(listEtatLivreDePaieLigneTemp, listBulletinRubrique, salarie, rubrique, SensEnum.PlusALaCotisation, etatLivreDePaieLignetemp);
                            CumulerMontantsRubriquesRegulees(listEtatLivreDePaieLigneTemp, listBulletinRubrique, salarie, rubrique, SensEnum.MoinsALaCotisation, etatLivreDePaieLignetemp);
                            // The employee's page totals are computed only once, on their first
                            // non-zero rubric, and summed over all their work periods.
                            if (!this.ListSalarieContains(listSalarieLivrePaieTemp, salarie.InstanceId))
                            {
                                // The display name is the last name, a space, then the first name.
                                bulletinSalarie = new SalarieLivrePaie() { InstanceId = salarie.InstanceId, NomSalarie = salarie.Nom + " " + salarie.Prenom };
                                foreach (DeclarationsHelper.Periode periodeTravail in listPeriodesTravail)
                                {
                                    bulletinSalarie.Brut += salariePoste.SommePeriodeCumul(RechercheDate.Periode, true, CstDonnees.Instance.Cumul.Brut, false, periodeTravail.DebutPeriode, periodeTravail.FinPeriode, TypeMoyenneEnum.SansMoyenne);
                                    bulletinSalarie.NetAPayer += salariePoste.SommePeriodeCumul(RechercheDate.Periode, true, CstDonnees.Instance.Cumul.NetAPayer, false, periodeTravail.DebutPeriode, periodeTravail.FinPeriode, TypeMoyenneEnum.SansMoyenne);
                                    bulletinSalarie.CotisationSalariale += salariePoste.SommePeriodeCumul(RechercheDate.Periode, true, CstDonnees.Instance.Cumul.ChargesSalariales, false, periodeTravail.DebutPeriode, periodeTravail.FinPeriode, TypeMoyenneEnum.SansMoyenne);
                                    bulletinSalarie.CotisationPatronale += salariePoste.SommePeriodeCumul(RechercheDate.Periode, true, CstDonnees.Instance.Cumul.ChargesPatronales, false, periodeTravail.DebutPeriode, periodeTravail.FinPeriode, TypeMoyenneEnum.SansMoyenne);
                                    bulletinSalarie.NetImposable += salariePoste.SommePeriodeCumul(RechercheDate.Periode, true, CstDonnees.Instance.Cumul.NetImposable, false, periodeTravail.DebutPeriode, periodeTravail.FinPeriode, TypeMoyenneEnum.SansMoyenne);
                                    bulletinSalarie.HeuresTravaillees += salariePoste.SommePeriodeVariable(RechercheDate.Periode, CstDonnees.Instance.Variable.HeuresTravaillees, false, periodeTravail.DebutPeriode, periodeTravail.FinPeriode, TypeMoyenneEnum.SansMoyenne);
                                }
                                listSalarieLivrePaieTemp.Add(bulletinSalarie);
                            }
                            // Looks only among normal (sens null) entries.
                            RubriqueLivreDePaieTemp bulletinRubriqueLivrePaieTemp = this.ListRubriqueContains(listRubriqueLivreDePaieTemp, rubrique.Code);
                            if (bulletinRubriqueLivrePaieTemp == null)
                            {
                                IElementProfilRub elementProfilRubRubrique = this.MainManager.PlanPaieManager.GetElementProfilRubBySK(this.MainManager.DossierManager.Societe.SocieteProfil.InstanceId, rubrique.InstanceId);
                                bulletinRubriqueLivrePaie = new RubriqueLivreDePaieTemp()
                                {
                                    CodeRubrique = rubrique.Code,
                                    TypeRubrique = rubrique.TypeRubrique,
                                    LibelleRubrique = elementProfilRubRubrique == null || elementProfilRubRubrique.Libelle == null ? rubrique.Libelle : elementProfilRubRubrique.Libelle,
                                    Effectif = 1
                                };
                                listRubriqueLivreDePaieTemp.Add(bulletinRubriqueLivrePaie);
                                // Adds or refreshes the regularized entries for this rubric, one
                                // for each sign. GroupeRubriquesRegulees replaces the entry
                                // argument it is given, so only the list, the buffer and the sens
                                // matter.
                                this.GroupeRubriquesRegulees(listRubriqueLivreDePaieTemp, listBulletinRubrique, bulletinRubriqueLivrePaie, rubrique, SensEnum.PlusALaCotisation);
                                this.GroupeRubriquesRegulees(listRubriqueLivreDePaieTemp, listBulletinRubrique, bulletinRubriqueLivrePaie, rubrique, SensEnum.MoinsALaCotisation);
                            }
                            else
                            {
                                // The rubric's count goes up only when this employee's amounts
                                // were not all regularized (see isFromRegularisation).
                                if (isFromRegularisation)
                                    ++bulletinRubriqueLivrePaieTemp.Effectif;
                                this.GroupeRubriquesRegulees(listRubriqueLivreDePaieTemp, listBulletinRubrique, bulletinRubriqueLivrePaie, rubrique, SensEnum.PlusALaCotisation);
                                this.GroupeRubriquesRegulees(listRubriqueLivreDePaieTemp, listBulletinRubrique, bulletinRubriqueLivrePaie, rubrique, SensEnum.MoinsALaCotisation);
                            }
                            // Reset for the next rubric so that regularized lines do not carry
                            // over.
                            listBulletinRubrique.Clear();
                            isFromRegularisation = false;
                        }
                        else
                        {
                            // With zero normal amounts, regularized lines can still produce signed
                            // lines. There is no normal line to subtract them from.
                            CumulerMontantsRubriquesRegulees(listEtatLivreDePaieLigneTemp, listBulletinRubrique, salarie, rubrique, SensEnum.PlusALaCotisation, null);
                            CumulerMontantsRubriquesRegulees(listEtatLivreDePaieLigneTemp, listBulletinRubrique, salarie, rubrique, SensEnum.MoinsALaCotisation, null);
                        }
                    }
                }
                // Column totals across all employees, written into each rubric's Total column.
                this.GetTotalPiedDePage(listSalarieLivrePaieTemp, out totalBrut, out totalCotisationSalariale, out totalCotisationPatronale, out totalNetAPayer, out totalNetImposable, out totalHeuresTravaillees);
                // Second pass: one block of rows for each rubric entry, normal or regularized,
                // going through the employees in their order of first appearance.
                foreach (RubriqueLivreDePaieTemp rubriqueLivrePaie in listRubriqueLivreDePaieTemp)
                {
                    foreach (SalarieLivrePaie bulletinPaie in listSalarieLivrePaieTemp)
                    {
                        // A missing line means the employee has nothing under this rubric and
                        // sign, so the column shows zero.
                        EtatLivreDePaieLigneTemp ligneSalarie = this.ListEtatLivreDePaieContains(listEtatLivreDePaieLigneTemp, rubriqueLivrePaie, bulletinPaie.InstanceId);
                        salarieMontantPatronalNormal = 0;
                        salarieMontantSalarialNormal = 0;
                        if (ligneSalarie != null)
                        {
                            salarieMontantSalarialNormal = ligneSalarie.MontantSalarial;
                            salarieMontantPatronalNormal = ligneSalarie.MontantPatronal;
                        }
                        // The employee's position, which decides the row and column. Example:
                        // index 6 gives row NoLot 2 and column 3.
                        indexSalarie = listSalarieLivrePaieTemp.IndexOf(bulletinPaie);
                        // Index 0, 4, 8 and so on starts a new row, and that employee fills column
                        // 1.
                        if (indexSalarie % 4 == 0)
                        {
                            etatLivreDePaie = PaieDtos.EtatsDePaie.NewEtatLivreDePaie(this, this.MainManager);
                            // Index 0 gives lot 1 and index 4 gives lot 2, so each lot is one
                            // group of four employees.
                            etatLivreDePaie.NoLot = indexSalarie / 4 + 1;
                            etatLivreDePaie.CodeRubrique = rubriqueLivrePaie.CodeRubrique;
                            etatLivreDePaie.TypeRubrique = rubriqueLivrePaie.TypeRubrique;
                            etatLivreDePaie.LibelleRubrique = rubriqueLivrePaie.LibelleRubrique;
                            etatLivreDePaie.NomSalarie1 = bulletinPaie.NomSalarie;
                            etatLivreDePaie.MontantSalarial1 = salarieMontantSalarialNormal;
                            etatLivreDePaie.MontantPatronal1 = salarieMontantPatronalNormal;
                            // Only regularized entries have an IdBulletinRubrique. A positive
                            // amount marks the row MoinsALaCotisation and a negative one
                            // PlusALaCotisation, matching the filters in GroupeRubriquesRegulees.
                            // A later column with a non-zero amount overrides an earlier one.
                            if (rubriqueLivrePaie.IdBulletinRubrique != Guid.Empty)
                            {
                                if (salarieMontantPatronalNormal > 0 || salarieMontantSalarialNormal > 0)
                                    etatLivreDePaie.Sens = SensEnum.MoinsALaCotisation;
                                else if (salarieMontantPatronalNormal < 0 || salarieMontantSalarialNormal < 0)
                                    etatLivreDePaie.Sens = SensEnum.PlusALaCotisation;
                            }
                            etatLivreDePaie.Brut1 = bulletinPaie.Brut;
                            etatLivreDePaie.CotisationsPatronales1 = bulletinPaie.CotisationPatronale;
                            etatLivreDePaie.CotisationsSalariales1 = bulletinPaie.CotisationSalariale;
                            etatLivreDePaie.HeuresTravaillees1 = bulletinPaie.HeuresTravaillees;
                            etatLivreDePaie.NetAPayer1 = bulletinPaie.NetAPayer;
                            etatLivreDePaie.NetImposable1 = bulletinPaie.NetImposable;
                            etatLivreDePaieEntete.ListeEtatLivreDePaie.Add(etatLivreDePaie);
                        }
                        else
                        {
                            // Columns 2 to 4 of the current row are filled. Cases 1 and 2 continue
                            // with the next employee; case 3 breaks out to the column-4 code below
                            // the switch.
                            int colonneSalarie = indexSalarie % 4;
                            switch (colonneSalarie)
                            {
                                case 1:
                                    etatLivreDePaie.NomSalarie2 = bulletinPaie.NomSalarie;
                                    etatLivreDePaie.MontantSalarial2 = salarieMontantSalarialNormal;
                                    etatLivreDePaie.MontantPatronal2 = salarieMontantPatronalNormal;
                                    if (rubriqueLivrePaie.IdBulletinRubrique != Guid.Empty)
                                    {
                                        if (salarieMontantPatronalNormal > 0 || salarieMontantSalarialNormal > 0)
                                            etatLivreDePaie.Sens = SensEnum.MoinsALaCotisation;
                                        else if (salarieMontantPatronalNormal < 0 || salarieMontantSalarialNormal < 0)
                                            etatLivreDePaie.Sens = SensEnum.PlusALaCotisation;
                                    }
                                    etatLivreDePaie.Brut2 = bulletinPaie.Brut;
                                    etatLivreDePaie.CotisationsPatronales2 = bulletinPaie.CotisationPatronale;
                                    etatLivreDePaie.CotisationsSalariales2 = bulletinPaie.CotisationSalariale;
                                    etatLivreDePaie.HeuresTravaillees2 = bulletinPaie.HeuresTravaillees;
                                    etatLivreDePaie.NetAPayer2 = bulletinPaie.NetAPayer;
                                    etatLivreDePaie.NetImposable2 = bulletinPaie.NetImposable;
                                    continue;
                                case 2:
                                    etatLivreDePaie.NomSalarie3 = bulletinPaie.NomSalarie;
                                    etatLivreDePaie.MontantSalarial3 = salarieMontantSalarialNormal;
                                    etatLivreDePaie.MontantPatronal3 = salarieMontantPatronalNormal;
                                    if (rubriqueLivrePaie.IdBulletinRubrique != Guid.Empty)
                                    {
                                        if (salarieMontantPatronalNormal > 0 || salarieMontantSalarialNormal > 0)
                                            etatLivreDePaie.Sens = SensEnum.MoinsALaCotisation;
                                        else if (salarieMontantPatronalNormal < 0 || salarieMontantSalarialNormal < 0)
                                            etatLivreDePaie.Sens = SensEnum.PlusALaCotisation;
                                    }
                                    etatLivreDePaie.Brut3 = bulletinPaie.Brut;
                                    etatLivreDePaie.CotisationsPatronales3 = bulletinPaie.CotisationPatronale;
                                    etatLivreDePaie.CotisationsSalariales3 = bulletinPaie.CotisationSalariale;
                                    etatLivreDePaie.HeuresTravaillees3 = bulletinPaie.HeuresTravaillees;
                                    etatLivreDePaie.NetAPayer3 = bulletinPaie.NetAPayer;
                                    etatLivreDePaie.NetImposable3 = bulletinPaie.NetImposable;
                                    continue;
                                case 3:
                                    break;
                                default:
                                    continue;
                            }
                            etatLivreDePaie.NomSalarie4 = bulletinPaie.NomSalarie;
                            etatLivreDePaie.MontantSalarial4 = salarieMontantSalarialNormal;
                            etatLivreDePaie.MontantPatronal4 = salarieMontantPatronalNormal;
                            if (rubriqueLivrePaie.IdBulletinRubrique != Guid.Empty)
                            {
                                if (salarieMontantPatronalNormal > 0 || salarieMontantSalarialNormal > 0)
                                    etatLivreDePaie.Sens = SensEnum.MoinsALaCotisation;
                                else if (salarieMontantPatronalNormal < 0 || salarieMontantSalarialNormal < 0)
                                    etatLivreDePaie.Sens = SensEnum.PlusALaCotisation;
                            }
                            etatLivreDePaie.Brut4 = bulletinPaie.Brut;
                            etatLivreDePaie.CotisationsPatronales4 = bulletinPaie.CotisationPatronale;
                            etatLivreDePaie.CotisationsSalariales4 = bulletinPaie.CotisationSalariale;
                            etatLivreDePaie.HeuresTravaillees4 = bulletinPaie.HeuresTravaillees;
                            etatLivreDePaie.NetAPayer4 = bulletinPaie.NetAPayer;
                            etatLivreDePaie.NetImposable4 = bulletinPaie.NetImposable;
                        }
                    }

                    // After the last employee of a rubric, a Total is placed in column 4 of the
                    // rubric's last row, or of a new row if column 4 is taken.
                    if (etatLivreDePaie != null)
                    {
                        // Reuses the per-employee variables to hold the rubric's totals over all
                        // its rows.
                        this.GetTotauxUneRubrique(etatLivreDePaieEntete.ListeEtatLivreDePaie, rubriqueLivrePaie, out salarieMontantSalarialNormal, out salarieMontantPatronalNormal);
                        int colonneDernierSalarie = indexSalarie % 4;
                        // With the last employee in column 1 or 3, column 4 is free. Column 2
                        // clears column 3 first. Column 4 needs a new row. Example: 8 employees
                        // give last index 7, so lot 3 holds only the Total.
                        switch (colonneDernierSalarie)
                        {
                            case 1:
                                // Sets column 3's name and amounts to empty values, so that only
                                // column 4 follows the second employee.
                                etatLivreDePaie.NomSalarie3 = string.Empty;
                                etatLivreDePaie.MontantSalarial3 = new decimal();
                                etatLivreDePaie.MontantPatronal3 = new decimal();
                                break;
                            case 3:
                                // Extra row with NoLot one past the last full lot. It carries only
                                // the rubric identity and the Total.
                                etatLivreDePaie = PaieDtos.EtatsDePaie.NewEtatLivreDePaie(this, this.MainManager);
                                etatLivreDePaie.NoLot = indexSalarie / 4 + 2;
                                etatLivreDePaie.CodeRubrique = rubriqueLivrePaie.CodeRubrique;
                                etatLivreDePaie.TypeRubrique = rubriqueLivrePaie.TypeRubrique;
                                etatLivreDePaie.LibelleRubrique = rubriqueLivrePaie.LibelleRubrique;
                                etatLivreDePaieEntete.ListeEtatLivreDePaie.Add(etatLivreDePaie);
                                break;
                        }
                        // The Total column shows the rubric's employee count together with
                        // report-wide page totals, not amounts for this rubric only.
                        etatLivreDePaie.Effectif = rubriqueLivrePaie.Effectif;
                        // These literals equal CstReport.LivreDePaie.TitreTotal and TitreEffectif.
                        etatLivreDePaie.NomSalarie4 = "Total";
                        etatLivreDePaie.TitreEffectif = "Eff";
                        etatLivreDePaie.MontantSalarial4 = salarieMontantSalarialNormal;
                        etatLivreDePaie.MontantPatronal4 = salarieMontantPatronalNormal;
                        etatLivreDePaie.Brut4 = totalBrut;
                        etatLivreDePaie.CotisationsSalariales4 = totalCotisationSalariale;
                        etatLivreDePaie.CotisationsPatronales4 = totalCotisationPatronale;
                        etatLivreDePaie.NetAPayer4 = totalNetAPayer;
                        etatLivreDePaie.NetImposable4 = totalNetImposable;
                        etatLivreDePaie.HeuresTravaillees4 = totalHeuresTravaillees;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Replaces or adds the entry for this rubric's regularized lines with the given sign. If
        /// an entry with the same code and sens already exists, it is removed and its count plus
        /// one is carried over. Returns at once when the buffer is empty.
        /// </summary>
        private void GroupeRubriquesRegulees(
            List<RubriqueLivreDePaieTemp> listRubriqueTemp,
            IList<IBulletinRubrique> rubriquesRegulees,
            RubriqueLivreDePaieTemp rubriqueLivreDePaieTemp,
            IRubrique rubrique,
            SensEnum sens)
        {
            if (rubriquesRegulees.Count == 0)
                return;
            // The argument passed in is discarded and a fresh entry is always built.
            rubriqueLivreDePaieTemp = new RubriqueLivreDePaieTemp();
            if (sens == SensEnum.PlusALaCotisation)
            {
                // Negative amounts make the plus-to-contribution entry. With several matching
                // lines, the last one's code, label and id are kept.
                foreach (IBulletinRubrique bulletinRubrique in rubriquesRegulees.Where(x => x.MontantPatronal < 0 || x.MontantSalarial < 0))
                {
                    rubriqueLivreDePaieTemp.CodeRubrique = bulletinRubrique.CodeRubrique;
                    rubriqueLivreDePaieTemp.TypeRubrique = bulletinRubrique.Rubrique.TypeRubrique;
                    rubriqueLivreDePaieTemp.LibelleRubrique = bulletinRubrique.Libelle;
                    rubriqueLivreDePaieTemp.IdBulletinRubrique = bulletinRubrique.InstanceId;
                    rubriqueLivreDePaieTemp.sens = new SensEnum?(sens);
                    rubriqueLivreDePaieTemp.Effectif = 1L;
                }
            }
            else if (sens == SensEnum.MoinsALaCotisation)
            {
                foreach (IBulletinRubrique bulletinRubrique in rubriquesRegulees.Where(x => x.MontantPatronal > 0 || x.MontantSalarial > 0))
                {
                    rubriqueLivreDePaieTemp.CodeRubrique = bulletinRubrique.CodeRubrique;
                    rubriqueLivreDePaieTemp.TypeRubrique = bulletinRubrique.Rubrique.TypeRubrique;
                    rubriqueLivreDePaieTemp.LibelleRubrique = bulletinRubrique.Libelle;
                    rubriqueLivreDePaieTemp.IdBulletinRubrique = bulletinRubrique.InstanceId;
                    rubriqueLivreDePaieTemp.sens = new SensEnum?(sens);
                    rubriqueLivreDePaieTemp.Effectif = 1L;
                }
            }
            // Only entries with a sens are matched here, so the normal entry of the same code is
            // never replaced.
            RubriqueLivreDePaieTemp rubriqueExistante = listRubriqueTemp.Where(x =>
            {
                if (x.CodeRubrique == rubriqueLivreDePaieTemp.CodeRubrique)
                {
                    SensEnum? sensExistant = x.sens;
                    SensEnum valueToCompare = sens;
                    return sensExistant.GetValueOrDefault() == valueToCompare && sensExistant.HasValue;
                }
                return false;
            }).FirstOrDefault();
            if (rubriqueExistante != null)
            {
                // Example: an existing entry with count 2 is replaced by one with count 3.
                rubriqueLivreDePaieTemp.Effectif = rubriqueExistante.Effectif + 1L;
                listRubriqueTemp.Remove(rubriqueExistante);
            }
            listRubriqueTemp.Add(rubriqueLivreDePaieTemp);
        }

        /// <summary>
        /// Builds one signed line for this employee and rubric holding the regularized amounts of
        /// the given sign. When a normal line is passed, the same amounts are subtracted from it.
        /// Example: normal employer amount 100 and a regularized +30 give a MoinsALaCotisation line
        /// of 30 and a normal amount of 70.
        /// </summary>
        private static void CumulerMontantsRubriquesRegulees(
            List<EtatLivreDePaieLigneTemp> listTemp,
            IList<IBulletinRubrique> rubriquesRegulees,
            ISalarie salarie,
            IRubrique rubrique,
            SensEnum sens,
            EtatLivreDePaieLigneTemp etatLivreDePaieNormal = null)
        {
            if (rubriquesRegulees.Count == 0)
                return;
            EtatLivreDePaieLigneTemp livreDePaieLigneTemp1 = new EtatLivreDePaieLigneTemp();
            livreDePaieLigneTemp1.CodeRubrique = rubrique.Code;
            livreDePaieLigneTemp1.SalarieInstanceId = salarie.InstanceId;
            livreDePaieLigneTemp1.TypeRubrique = rubrique.TypeRubrique;
            livreDePaieLigneTemp1.Sens = new SensEnum?(sens);
            foreach (IBulletinRubrique bulletinRubrique in (IEnumerable<IBulletinRubrique>) rubriquesRegulees)
            {
                // Lines must have this rubric's code. Plus takes lines with any negative amount
                // and Moins takes lines with any positive amount, so a line with one negative and
                // one positive amount matches both.
                if (bulletinRubrique.CodeRubrique == rubrique.Code && (sens == SensEnum.PlusALaCotisation && (bulletinRubrique.MontantPatronal < 0M || bulletinRubrique.MontantSalarial < 0M) || sens == SensEnum.MoinsALaCotisation && (bulletinRubrique.MontantPatronal > 0M || bulletinRubrique.MontantSalarial > 0M)))
                {
                    livreDePaieLigneTemp1.MontantPatronal += bulletinRubrique.MontantPatronal;
                    livreDePaieLigneTemp1.MontantSalarial += bulletinRubrique.MontantSalarial;
                    if (etatLivreDePaieNormal != null)
                    {
                        etatLivreDePaieNormal.MontantPatronal -= bulletinRubrique.MontantPatronal;
                        etatLivreDePaieNormal.MontantSalarial -= bulletinRubrique.MontantSalarial;
                    }
                }
            }
            // The line is kept only if at least one of its two amounts is non-zero.
            if (!(livreDePaieLigneTemp1.MontantPatronal == 0M) || !(livreDePaieLigneTemp1.MontantSalarial == 0M))
                listTemp.Add(livreDePaieLigneTemp1);
        }

        /// <summary>
        /// Adds up the per-employee page figures. An empty list gives zero for every total.
        /// </summary>
        private void GetTotalPiedDePage(
            List<SalarieLivrePaie> listSalarie,
            out decimal brut,
            out decimal cotisationsSalariales,
            out decimal cotisationsPatronales,
            out decimal netAPayer,
            out decimal netImposable,
            out decimal heuresTravaillees)
        {
            brut = 0.0M;
            cotisationsSalariales = 0.0M;
            cotisationsPatronales = 0.0M;
            netAPayer = 0.0M;
            netImposable = 0.0M;
            heuresTravaillees = 0.0M;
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
        /// Orders rows by lot, then rubric type, then code, so that all rubrics of the first four
        /// employees come before the next four.
        /// </summary>
        private static int CompareRubrique(IEtatLivreDePaie x, IEtatLivreDePaie y)
        {
            int comparaison = x.NoLot.CompareTo(y.NoLot);
            if (comparaison == 0)
            {
                comparaison = x.TypeRubrique.CompareTo(y.TypeRubrique);
                if (comparaison == 0)
                    comparaison = x.CodeRubrique.CompareTo(y.CodeRubrique);
            }
            return comparaison;
        }

        /// <summary>
        /// Each establishment gets a fresh header, filled and kept only when
        /// InitialiseEditionUnEtablissement reports at least one employee.
        /// </summary>
        private void InitialiseEditionImplementation(List<IEtatLivreDePaieEntete> listEtatLivreDePaieEntete)
        {
            foreach (IEtablissement dossierEtablissement in MainManager.DossierManager.GetAllEtablissements())
            {
                IEtatLivreDePaieEntete etatLivreDePaieEntete = PaieDtos.EtatsDePaie.NewEtatLivreDePaieEntete(this, MainManager);
                etatLivreDePaieEntete.CodeEtablissement = dossierEtablissement.Code;
                etatLivreDePaieEntete.RaisonSocialeEtablissement = dossierEtablissement.RaisonSociale;
                if (InitialiseEditionUnEtablissement(etatLivreDePaieEntete))
                    listEtatLivreDePaieEntete.Add(etatLivreDePaieEntete);
            }
        }

        /// <summary>
        /// Per-employee page figures, summed over the employee's work periods. InstanceId is the
        /// unique key.
        /// </summary>
        private class SalarieLivrePaie
        {
            public string NomSalarie { get; set; }

            public Guid InstanceId { get; set; }

            public decimal Brut { get; set; }

            public decimal NetAPayer { get; set; }

            public decimal CotisationSalariale { get; set; }

            public decimal CotisationPatronale { get; set; }

            public decimal NetImposable { get; set; }

            public decimal HeuresTravaillees { get; set; }
        }

        /// <summary>
        /// A rubric line of the report. A null sens marks the normal entry. A regularized entry has
        /// a sens and the id of the last bulletin line it came from. Effectif counts employees.
        /// </summary>
        private class RubriqueLivreDePaieTemp
        {
            public string CodeRubrique { get; set; }

            public TypeRubriqueEnum TypeRubrique { get; set; }

            public string LibelleRubrique { get; set; }

            public long Effectif { get; set; }

            public Guid IdBulletinRubrique { get; set; }

            public SensEnum? sens { get; set; }
        }

        /// <summary>
        /// Amounts of one employee for one rubric. A null Sens marks the normal amounts; otherwise
        /// it holds the regularized amounts of one sign.
        /// </summary>
        private class EtatLivreDePaieLigneTemp
        {
            public string CodeRubrique { get; set; }

            public decimal MontantPatronal { get; set; }

            public decimal MontantSalarial { get; set; }

            public Guid SalarieInstanceId { get; set; }

            public TypeRubriqueEnum TypeRubrique { get; set; }

            public SensEnum? Sens { get; set; }
        }

        /// <summary>
        /// Model and factory in one object: its constructor sets the context, and NewInstance hands
        /// itself to each new report object.
        /// </summary>
        [Serializable]
        public sealed class Factory : LivreDePaieModel
        {
            internal Factory(PaieModel model)
                : base(model, typeof(LivreDePaieObject), nameof(ILivreDePaie))
            {
                // Installing the derived context here is what makes the cast in the outer
                // FactoryContext property hold.
                Context = new FactoryContext(this);
            }

            /// <summary>
            /// The only shown path to the private constructor.
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new LivreDePaieObject(this, mainManager);
            }

            /// <summary>
            /// Hides the base context type and exposes the model as a LivreDePaieModel.
            /// </summary>
            public new sealed class FactoryContext : PaieObject.Factory.FactoryContext
            {
                internal FactoryContext(LivreDePaieModel model)
                    : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                public new LivreDePaieModel Model
                {
                    get { return (LivreDePaieModel) base.Model; }
                }

                #region FactoryContextConstructorUserCode

                /// <summary>
                /// Permet d'insérer du code utilisateur lors de l'instanciation de l'objet Factory.
                /// </summary>
                private void FactoryContextConstructorUserCode()
                {
                }

                #endregion
            }
        }

        /// <summary>
        /// Labels for the Total column. They are the same text as the literals written into
        /// NomSalarie4 and TitreEffectif.
        /// </summary>
        private static class CstReport
        {
            public static class LivreDePaie
            {
                public const string TitreTotal = "Total";

                public const string TitreEffectif = "Eff";
            }
        }
    }
}
