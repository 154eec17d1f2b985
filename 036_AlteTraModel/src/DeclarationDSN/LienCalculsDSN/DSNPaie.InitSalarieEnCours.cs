/*
 * Links the payroll data of one employee to the DSN (French payroll declaration) calculations,
 * inside the partial DSNPaie class. InitSalarieEnCours fills the per-employee payslip caches. Most
 * other methods here read those caches: the fiscal-data pass and the supplementary-contract pass
 * (AttacheContratsComplementairesPeriodeContratTravail) are examples. The chain from
 * ExisteMontantCotisationNotZeroSurRubriques down to EstCalculeValeurNotZeroSurRubriques decides,
 * per contract period, which contribution flags apply. Other helpers keep shared counters and
 * lists on the instance: the end-of-period headcount codes and the affiliation technical id. They
 * also renumber affiliation ids for duplicate employees and compare or intersect periods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
   /// <summary>
    /// Classe permettant de faire le lien entre les objets métiers paie et les modélisations des calculs
    /// pour la DSNMensuelle du logiciel paie
    /// </summary>
    public partial class DSNPaie : DSNBase
    {
        /// <summary>
        /// Affectation des données du salarie trouvé.
        /// </summary>
        /// <param name="dsnNature"></param>
        /// <param name="salarie"></param>
        /// <param name="salariePoste"></param>
        /// <param name="debut"></param>
        /// <param name="fin"></param>
        private void InitSalarieEnCours(NatureDSN dsnNature, ISalarie salarie, ISalariePoste salariePoste,
            UbiDate debut, UbiDate fin, bool avecBulletins)
        {
            // The cache is keyed only on the employee: a second call for the same employee returns
            // at once, even if the nature, dates or avecBulletins differ, so the data loaded by
            // the first call stays in place.
            if (_currentSalarieObjetPaie == salarie)
            {
                return;
            }
            // Every cached payslip list is cleared before any reload. If no reload happens below
            // (Mode is EnvoyeDSN and avecBulletins is false), these fields stay null for this
            // employee rather than keeping the previous employee's data.
            _currentSalarieObjetPaie = salarie;
            _bulletinsEnCours = null;
            _bulletinsRubriquesEnCours = null;
            _contratsBulletinsEnCours = null;
            _caissesSalarieEnCours = null;
            _bulletinsVariablesEnCours = null;
            KeyPayslipCurrentKey = null;
            // The payment-due schedule is computed before the payslip load because the monthly
            // branch uses it to derive the PASRAU shift. At the end of the method,
            // IsSalarieEnCoursSortiApresEcheanceFinDecalage compares only the years of the exit
            // date and DateArretDecalageSocieteApresEcheance. An exit in any month of that same
            // year therefore sets the flag, even if it is earlier than the stop date.
            EcheanceExigibiliteSalarieEnCours = DSNPaieHelper.GetEcheanceExigibiliteSalarie(null,  salarie, fin, MainManager);

            // Bulletins
            if ((Mode != DADSUMode.EnvoyeDSN) || (avecBulletins))
            {
                // Monthly and history-recovery natures use the monthly loader, with the PASRAU
                // shift and the version flag for DSNVersion 2 and above. Every other nature goes
                // to the event-report (signalement) loader.
                if (dsnNature == NatureDSN.DSNMensuelle || dsnNature == NatureDSN.RepriseHistorique)
                {
                    // The out parameters write straight into the instance caches. This includes
                    // ListeBulletinsRubriquesSansFiltrageContratsSalaries, the unfiltered payslip
                    // lines kept next to the contract-filtered ones.
                    MainManager.GetDonneesBulletinPourDSNMensuelle(salariePoste, null
                        , debut
                        , fin
                        , DSNPaieHelper.DecalagePASRAU(EstPASRAU, EcheanceExigibiliteSalarieEnCours)
                        , _elementsCalculsDsnPourRegularisationsSalaries
                        , out _bulletinsEnCours
                        , out _bulletinsRubriquesEnCours
                        , out _bulletinsVariablesEnCours
                        , out _caissesSalarieEnCours
                        , out _contratsBulletinsEnCours
                        , ((int)DSNVersion >= 2)
                        , out ListeBulletinsRubriquesSansFiltrageContratsSalaries
                        , RegularisationsSalarieSaisies);
                }
                else
                    /*Signalement*/
                {
                    //gestion réduisant la période des bulletins pour le FCTU
                    if (dsnNature == NatureDSN.FinContratUnique)
                    {
                        // For a single end-of-contract report, the payslip window is widened so
                        // that the month before the main month is read too.
                        if (DateMoisPrincipalFCTU != null)
                        {
                            // With a main month M, the window runs from the first day of M-1 to
                            // the last day of M. Whatever debut and fin were passed in are
                            // replaced.
                            debut = DateMoisPrincipalFCTU.AddMonths(-1).BegOfMonth;
                            fin = DateMoisPrincipalFCTU.EndOfMonth;
                        }
                        else
                        {
                            // Without a main month, only the start moves back one month and the
                            // given end is kept.
                            debut = debut.AddMonths(-1);
                        }
                    }

                    // The signalement loader takes no PASRAU shift and no version flag, unlike the
                    // monthly loader.
                    MainManager.GetDonneesBulletinPourDSNSignalement(salariePoste, null
                        , debut
                        , fin
                        , _elementsCalculsDsnPourRegularisationsSalaries
                        , out _bulletinsEnCours
                        , out _bulletinsRubriquesEnCours
                        , out _bulletinsVariablesEnCours
                        , out _caissesSalarieEnCours
                        , out _contratsBulletinsEnCours
                        , out ListeBulletinsRubriquesSansFiltrageContratsSalaries
                        , RegularisationsSalarieSaisies);
                }
            }

            //Indicateur de sortie du salarie apres l'echeance de fin de période
            IsSalarieEnCoursSortiApresEcheanceFinDecalage = salariePoste?.DateSortie != null &&
                                                            (salariePoste.DateSortie.Year >=
                                                             DateArretDecalageSocieteApresEcheance.Year);
        }
        
        
        /// <summary>
        /// Calcul des données fiscales de l'établissement pour le salarié en cours
        /// </summary>
        /// <param name="dsnNature"></param>
        /// <param name="salarie"></param>
        private void InitSalarieEnCoursDonneesFiscalesEtablissement(NatureDSN dsnNature, ISalarie salarie)
        {
            // Fiscal data is only computed for a monthly DSN that is also the last of the year
            // (DerniereDSNAnnuelle). Any other call does nothing.
            if (dsnNature != NatureDSN.DSNMensuelle) return;
            if (!DerniereDSNAnnuelle) return;

            // salariePoste feeds the payslip loaders. The amount calculations further down use
            // SalariePosteEnCours.
            var salariePoste = salarie.GetSalariePoste(MainManager);
            // Every amount is derived from the S21.G00.44.002 calculation and its rubrique
            // elements. If that calculation is not defined, nothing is computed.
            var calculAssiette = GetCalculDSN("S21.G00.44.002");
            if (calculAssiette == null) return;

            // A single parameter object, tied to the stored DSN id (or null when there is none),
            // is reused for every CalculeValeur call in this method.
            var parametres = new ParametresLignesCalcul(DSNStockee?.InstanceId);

            // The AA variables hold payslips filtered on the current establishment. The AE
            // variables below hold payslips for all establishments; they are only filled when this
            // establishment is the aggregating one.
            List<KeyBulletin> clesBulletinsAA = null; //clePrincipale du bulletin
            var bulletinsRubriquesAA = (ListeBulletinsRubriques) null; //bulletins des rubriques
            var bulletinsVariablesAA = (ListeBulletinsVariables) null;
            var bulletinsIdContratsAA = (ListeBulletinsIdContrats) null;
            var bulletinsIdCaissesAA = (ListeBulletinsIdCaisses) null;

            // The AE lists stay null when the establishment is not aggregating. They are only read
            // inside branches guarded by that same flag.
            var clesBulletinsAE = (List<KeyBulletin>) null; //clePrincipale du bulletin
            var bulletinsRubriquesAE = (ListeBulletinsRubriques) null; //bulletins des rubriques
            var bulletinsVariablesAE = (ListeBulletinsVariables) null;
            var bulletinsIdContratsAE = (ListeBulletinsIdContrats) null;
            var bulletinsIdCaissesAE = (ListeBulletinsIdCaisses) null;

            // For a mixed establishment, the loaders are restricted to the regime of the stored
            // DSN. Otherwise the null regime applies no regime filter.
            RegimeDeclarationDSN? regimeMixte = null;
            var infoEtablissement = new DSNPaieHelper.InfoEtablissement(EtablissementEnCours, MainManager);
            if (infoEtablissement.EtablissementMixte)
            {
                // Si l'établissement est mixte, on filtre sur le regime de la DSN en cours
                regimeMixte = DSNStockee.Regime;
            }

            // The aggregating establishment is the one returned for the end of the fiscal period.
            // Only that establishment reads the tax-on-salaries codes at rates 1, 2 and 3, so
            // these amounts are not counted once per establishment.
            var isAgglomerantALaFinDonneesFiscales = GetEtablissementAgglomerantSalarieEnCours(FinDonneesFiscales) == EtablissementEnCours.Code;

            // With a single fraction, amounts are totalled per code in DonneesFiscales. With
            // several fractions, each month gets its own DonneeFiscaleSalariePeriode entry in the
            // else branch.
            if (DsnStockeeMensuelle.NombreFractions == 1)
            {
                // This is the establishment-scoped load (EtablissementEnCours.InstanceId), with no
                // PASRAU shift.
                MainManager.GetDonneesBulletinPourDSNMensuelle(salariePoste, EtablissementEnCours.InstanceId, regimeMixte
                    , DebutDonneesFiscales
                    , FinDonneesFiscales
                    , false
                    , _elementsCalculsDsnPourRegularisationsSalaries
                    , out clesBulletinsAA
                    , out bulletinsRubriquesAA
                    , out bulletinsVariablesAA
                    , out bulletinsIdCaissesAA
                    , out bulletinsIdContratsAA
                    , (int)DSNVersion >= 2);
                
                // Calcul à l'agglo si assiette pour prise en compte des déclarations 2 ou 3 à l'agglo
                if (isAgglomerantALaFinDonneesFiscales)
                {
                    // Passing null as the establishment loads payslips from all establishments.
                    // This set is used only for the rate 1, 2 and 3 tax codes.
                    MainManager.GetDonneesBulletinPourDSNMensuelle(salariePoste, null, regimeMixte
                        , DebutDonneesFiscales
                        , FinDonneesFiscales
                        , false
                        , _elementsCalculsDsnPourRegularisationsSalaries
                        , out clesBulletinsAE
                        , out bulletinsRubriquesAE
                        , out bulletinsVariablesAE
                        , out bulletinsIdCaissesAE
                        , out bulletinsIdContratsAE
                        , (int)DSNVersion >= 2);
                }

                // Several elements can share one nature. This list makes sure each nature is
                // calculated only once per pass, so its amount is not added twice.
                var rubriquesCalculees = new List<string>();
                foreach (var element in calculAssiette.GetListeElementsRubriques())
                {
                    //seuls les elements definis comme donnees fiscales sont stockes
                    if (!string.IsNullOrEmpty(element.Nature)
                        && !rubriquesCalculees.Contains(element.Nature))
                    {
                        rubriquesCalculees.Add(element.Nature);

                        // A rate 1, 2 or 3 tax code in a non-aggregating establishment keeps this
                        // zero, and the zero check below then stores nothing for it.
                        var montantCalcule = 0.0M;
                        // Pour les codes assiette de la taxe sur les salaires taux 1, 2 3 on ne prend que le rubrique/code assiette à l'agglo de réalisation
                        if (DSNHelperDonneesFiscales.EstCodeAssieteTaxeSurSalaireTauxUnDeuxOuTrois(element.Nature))
                        {
                            if (isAgglomerantALaFinDonneesFiscales)
                            {
                                // Each calculation gets a fresh empty variables list, so only the
                                // rubrique lines feed the amount.
                                montantCalcule = calculAssiette.CalculeValeur(salarie, SalariePosteEnCours, DebutDonneesFiscales, FinDonneesFiscales, element.Nature, null, false, bulletinsRubriquesAE, new ListeBulletinsVariables(), null, parametres);
                            }
                        }
                        else
                        {
                            montantCalcule = calculAssiette.CalculeValeur(salarie, SalariePosteEnCours, DebutDonneesFiscales, FinDonneesFiscales, element.Nature, null, false, bulletinsRubriquesAA, new ListeBulletinsVariables(), null, parametres);
                        }

                        // Zero results are never stored, which keeps codes without an amount out
                        // of the fiscal data.
                        if (montantCalcule != 0.0M)
                        {
                            // DonneesFiscales lives on the instance, so a code already present,
                            // for example from an earlier employee, has this amount added to it. A
                            // new entry is created only for a code not yet present.
                            var donneeFiscale = DonneesFiscales.Find(X => X.Code == element.Nature);
                            if (donneeFiscale == null)
                            {
                                donneeFiscale = new DonneeFiscale(element.Nature, montantCalcule);
                                DonneesFiscales.Add(donneeFiscale);
                            }
                            else
                            {
                                donneeFiscale.Montant = donneeFiscale.Montant + montantCalcule;
                            }
                        }
                    }
                }
            }
            else
            {
                // The months are walked backwards from FinDonneesFiscales. For a fiscal period
                // from the start of January to the end of March, the loop computes March, then
                // February, then January. It then moves to December, whose first day is before
                // DebutDonneesFiscales, and the loop ends.
                var finMensuelle = FinDonneesFiscales;
                var debutMensuelle = finMensuelle.BegOfMonth;
                // The test uses the first day of the month. When DebutDonneesFiscales is not the
                // first of a month, that partial first month is never visited.
                while (debutMensuelle >= DebutDonneesFiscales)
                {
                    // The payslip lists are requested for the whole fiscal period in each
                    // iteration. Only the month bounds given to CalculeValeur below limit each
                    // amount to that month.
                    MainManager.GetDonneesBulletinPourDSNMensuelle(salariePoste, EtablissementEnCours.InstanceId, regimeMixte
                        , DebutDonneesFiscales
                        , FinDonneesFiscales
                        , false
                        , _elementsCalculsDsnPourRegularisationsSalaries
                        , out clesBulletinsAA
                        , out bulletinsRubriquesAA
                        , out bulletinsVariablesAA
                        , out bulletinsIdCaissesAA
                        , out bulletinsIdContratsAA
                        , (int)DSNVersion >= 2);
                    
                    // Calcul à l'agglo si assiette pour prise en compte des déclarations 2 ou 3 à l'agglo
                    if (isAgglomerantALaFinDonneesFiscales)
                    {
                        MainManager.GetDonneesBulletinPourDSNMensuelle(salariePoste, null, regimeMixte
                            , DebutDonneesFiscales
                            , FinDonneesFiscales
                            , false
                            , _elementsCalculsDsnPourRegularisationsSalaries
                            , out clesBulletinsAE
                            , out bulletinsRubriquesAE
                            , out bulletinsVariablesAE
                            , out bulletinsIdCaissesAE
                            , out bulletinsIdContratsAE
                            , (int)DSNVersion >= 2);
                    }

                    // The set of calculated natures is rebuilt for each month, so every nature is
                    // computed once per month.
                    var rubriquesCalculees = new List<string>();
                    foreach (var element in calculAssiette.GetListeElementsRubriques())
                    {
                        //seuls les elements definis comme donnees fiscales sont stockes
                        if (!string.IsNullOrEmpty(element.Nature)
                            && !rubriquesCalculees.Contains(element.Nature))
                        {
                            rubriquesCalculees.Add(element.Nature);

                            var montantCalcule = 0.0M;
                            // Pour les codes assiette de la taxe sur les salaires taux 1, 2 3 on ne prend que le rubrique/code assiette à l'agglo de réalisation
                            if (DSNHelperDonneesFiscales.EstCodeAssieteTaxeSurSalaireTauxUnDeuxOuTrois(element.Nature))
                            {
                                if (isAgglomerantALaFinDonneesFiscales)
                                {
                                    // The same AE/AA rule as the single-fraction case applies,
                                    // here restricted to debutMensuelle to finMensuelle.
                                    montantCalcule = calculAssiette.CalculeValeur(salarie, SalariePosteEnCours,
                                        debutMensuelle,
                                        finMensuelle, element.Nature, null, false, bulletinsRubriquesAE,
                                        new ListeBulletinsVariables(), null, parametres);
                                }
                            }
                            else
                            {
                                montantCalcule = calculAssiette.CalculeValeur(salarie, SalariePosteEnCours, debutMensuelle,
                                    finMensuelle, element.Nature, null, false, bulletinsRubriquesAA,
                                    new ListeBulletinsVariables(), null, parametres);
                            }

                            // Each non-zero monthly amount adds a separate entry carrying the
                            // employee code and the month bounds. Unlike the single-fraction case,
                            // nothing is merged here.
                            if (montantCalcule != 0.0M)
                            {
                                var donneeFiscale = new DonneeFiscaleSalariePeriode(element.Nature, montantCalcule,
                                    salarie.Code, debutMensuelle, finMensuelle);
                                DonneesFiscalesSalariePeriode.Add(donneeFiscale);
                            }
                        }
                    }

                    // The next month ends the day before the current month starts, and begins on
                    // the first of that month.
                    finMensuelle = debutMensuelle.AddDays(-1);
                    debutMensuelle = finMensuelle.BegOfMonth;
                }
            }
        }
        
        /// <summary>
        /// Affectation des données du salarie trouvé.
        /// </summary>
        /// <param name="salarie"></param>
        /// <param name="salariePoste"></param>
        /// <param name="salarieDadsu"></param>
        public void InitSalarieEnCoursPourEtablissementEffectifFinPeriode(ISalarie salarie, ISalariePoste salariePoste, ISalarieDADSU salarieDadsu)
        {
            // A null employee leaves every current-employee field unchanged.
            if (salarie != null)
            {
                _salarieEnCours = salarie;
                SalariePosteEnCours = salariePoste;
                SalarieDADSUEnCours = salarieDadsu;
                // SalarieDADSUEnCours has to be set on the line above, because the DADSU values
                // are initialised from it.
                ValeursDADSUSalarieEnCours = DADSUPaieHelper.InitValeursDADSUSalarie(SalarieDADSUEnCours, MainManager);
            }
        }

        /// <summary>
        /// Libération des données du salarie en cours.
        /// </summary>
        internal void LibereSalarieEnCoursPourEtablissementEffectifFinPeriode()
        {
            // This is the counterpart of InitSalarieEnCoursPourEtablissementEffectifFinPeriode: it
            // releases the current-employee state once the headcount pass is done.
            LibereSalarieEnCours();
        }
        
        /// <summary>
        /// S'il y a un lien entre le salarié et un (et un seul) lieu de travail, retourne l'objet LieuTravailSalarie correspondant 
        /// sinon retourne null
        /// </summary>
        /// <param name="contratTravail"></param>
        /// <returns></returns>
        public virtual ISalarieContratTravailDSNLieuTravail GetContratTravailLieuTravailSalarie(ISalarieContratTravailDSN contratTravail)
        {
            // The base class never finds a work-place link. Derived classes can override this to
            // return one.
            return null;
        }

        /// <summary>
        /// Retourne le lieu de travail principal du salarié 
        /// sinon retourne null
        /// </summary>
        private ILieuTravail GetLieuTravailSalarie(ISalariePoste salariePoste, UbiList<ISalariePosteHistorique> historiquesSalariePoste, UbiDate dateDemandee)
        {
            // The work-place id is read as of dateDemandee from the current position's history.
            // When the history gives nothing, the current IdLieuTravail is the fallback. The
            // lookup uses SalariePosteEnCours, not the salariePoste argument.
            Guid? idLieuTravail = (Guid?) RubriqueDonneePaie.GetFromPaieAtDateAvecHistoriques(SalariePosteEnCours, historiquesSalariePoste, CstSalariePoste.IdLieuTravail, dateDemandee, SalariePosteEnCours.IdLieuTravail);
            // Without a work-place id, there is no work place to return.
            if (!idLieuTravail.HasValue) return null;
            return idLieuTravail.Value.GetLieuTravail(MainManager);
        }

        
        /// <summary>
        /// Retourne une liste de période où la valeur de l'IdEtablissement du salarié est l'établissement de la déclaration 
        /// et ou l'id pole n'est pas déclarant sur l'établissement establishment.
        /// </summary>
        /// <returns></returns>
        private List<Periode> PeriodesPresenceDansEtablissement()
        {
            // The search runs over the widest possible range, from DateTime.MinValue to
            // DateTime.MaxValue, so every stored period of presence is returned.
            var debutMinPeriode = UbiDate.FromNullableDateTime(DateTime.MinValue);
            var finMaxPeriode = UbiDate.FromNullableDateTime(DateTime.MaxValue);
            // Only history entries about the IdEtablissement property are kept, so changes to
            // other fields do not split the periods.
            var historiquesBulletinNonVides = HistoriquesSalariePosteEnCours.SuchThat(
                CstSalariePosteHistorique.ScriptEgalNomPropriete(CstSalariePoste.IdEtablissement));
            var periodesAvecIdEtablissement = 
                SalariePosteEnCours.GetPeriodesDansEtablissement(EtablissementEnCours, debutMinPeriode, finMaxPeriode
                    , historiquesBulletinNonVides);

            // on ajoute une période pour signaler la présence du salarié dans l'établissement ou pôle en cours
            // Des erreurs seront remontées par le signalement
            // D'où le fait de ne tester cette exception que si on est en dsn mensuelle
            if (periodesAvecIdEtablissement.Count == 0 
                && DSNPaieHelper.SalarieDeclarationForcee(this, _dsnGroupeSalarieEnCours))
            {
                // An employee with no period in the establishment, but whose declaration is forced
                // for the current group, gets one unbounded period. The employee is then still
                // declared, and the resulting errors are reported by the signalement.
                periodesAvecIdEtablissement.Add(new Periode(debutMinPeriode, finMaxPeriode));
            }
            return periodesAvecIdEtablissement;
        }

        /// <summary>
        /// Renvoi la présence d'un chevachement entre deux périodes et renvoi les dates extrêmes (minimum et maximum)
        /// </summary>
        /// <param name="debutPeriode1"></param>
        /// <param name="finPeriode1"></param>
        /// <param name="debutPeriode2"></param>
        /// <param name="finPeriode2"></param>
        /// <param name="debutPeriodeUnion"></param>
        /// <param name="finPeriodeUnion"></param>
        internal static bool GetUnionEntreDeuxPeriodes(
            DateTime? debutPeriode1
            , DateTime? finPeriode1
            , DateTime? debutPeriode2
            , DateTime? finPeriode2
            , out DateTime? debutPeriodeUnion
            , out DateTime? finPeriodeUnion)
        {
            // Both outputs are null whenever the periods do not overlap.
            debutPeriodeUnion = null;
            finPeriodeUnion = null;
            // Two periods overlap when the second starts no later than the first ends and ends no
            // earlier than the first starts, using CompareNullableProperty for possibly null
            // dates.
            if (debutPeriode2.CompareNullableProperty(finPeriode1) <= 0
                && finPeriode2.CompareNullableProperty(debutPeriode1) >= 0)
            {
                // The later of the two starts is kept, and below the earlier of the two ends. For
                // a first period from 1 January to 31 March and a second from 15 February to 31
                // May, the result is 15 February to 31 March. With lifted nullable comparisons, a
                // null on either side makes the test false, so period 1's value is kept.
                debutPeriodeUnion = debutPeriode1;
                if (debutPeriodeUnion < debutPeriode2)
                    debutPeriodeUnion = debutPeriode2;

                finPeriodeUnion = finPeriode1;
                if (finPeriodeUnion > finPeriode2)
                    finPeriodeUnion = finPeriode2;

                return true;
            }
            return false;
        }
        


        /// <summary>
        /// The list is created on the first call. It holds each employee code at most once, so the
        /// same employee added several times counts once.
        /// </summary>
        internal void AddSalariePourCalculEffectifFinPeriode(string codeSalarie)
        {
            if (_codesSalariesPourCalculEffectifFinPeriode == null)
            {
                _codesSalariesPourCalculEffectifFinPeriode = new List<string>();
            }
            if (!_codesSalariesPourCalculEffectifFinPeriode.Contains(codeSalarie))
            {
                _codesSalariesPourCalculEffectifFinPeriode.Add(codeSalarie);
            }
        }

        /// <summary>
        /// Returns 0 when no code has ever been added. It counts every stored code, whereas
        /// _majRubriqueEffectifFinPeriode only counts codes that GetSalarieByCode still resolves.
        /// </summary>
        internal int GetEffectifFinPeriode()
        {
            if (_codesSalariesPourCalculEffectifFinPeriode == null)
            {
                return 0; 
            }
            return _codesSalariesPourCalculEffectifFinPeriode.Count; 
        }
        
        /// <summary>
        /// Met à jour la rubrique S21.G00.11.008. Nombre de salariés dans l'établissement (Effectif)
        /// </summary>
        /// <param name="groupeEtablissement"></param>
        private void _majRubriqueEffectifFinPeriode(DSNRubriqueGroupePaie groupeEtablissement)
        {
            // The headcount rubrique is only maintained for a monthly DSN with DSNVersion 1 or
            // above.
            if ((int) DSNVersion < 1 || DSNNature != NatureDSN.DSNMensuelle)
            {
                return;
            }

            var effectif = 0;
            if (_codesSalariesPourCalculEffectifFinPeriode != null)
            {
                foreach (var codeSalarie in _codesSalariesPourCalculEffectifFinPeriode)
                {
                    // A stored code counts only if GetSalarieByCode finds that employee.
                    // Unresolved codes are dropped from the headcount.
                    if (GetSalarieByCode(codeSalarie) != null)
                    {
                        effectif++;
                    }
                }
            }
            // When the establishment group has no S21.G00.11.008 rubrique, nothing is written.
            DSNRubriqueDonneePaie rubriqueEffectifAFinPeriode = DSNPaieHelper.FindRubriqueDonneeDansGroupe(groupeEtablissement, "S21.G00.11.008");
            if (rubriqueEffectifAFinPeriode != null)
            {
                // The user-modified check is made before ValeurInitiale is overwritten. A value
                // the user changed earlier therefore still differs from the old initial value.
                var modifieeParUtilisateur = rubriqueEffectifAFinPeriode.Valeur != rubriqueEffectifAFinPeriode.ValeurInitiale;
                rubriqueEffectifAFinPeriode.ValeurInitiale = effectif.ToString();
                // An edited value is kept and only the reference value is refreshed. For example,
                // with initial "12", value "15" and a new count of 14, the initial becomes "14"
                // and the value stays "15".
                if (!modifieeParUtilisateur) rubriqueEffectifAFinPeriode.Valeur = rubriqueEffectifAFinPeriode.ValeurInitiale;
            }
        }
        /// <summary>
        /// A null date sorts before any date, and two nulls are equal. So null against a set date
        /// gives -1, and a date against null gives 1.
        /// </summary>
        private int CompareDatePeriode(UbiDate d1, UbiDate d2)
        {
            if (null == d1 && null != d2)
                return -1;
            if (null != d1 && null == d2)
                return 1;
            if (null != d1 && null != d2)
            {
                if (d1 < d2)
                    return -1;
                if (d1 > d2)
                    return 1;
                return 0;
            }
            return 0;
        }
        /// <summary>
        /// Contract periods are ordered by contract start, then contract end, then declared start,
        /// then declared end. Each key is used only when all the previous ones are equal.
        /// </summary>
        private int CompareDatePeriode(DSNPeriodeContrat p1, DSNPeriodeContrat p2)
        {
            int compare = CompareDatePeriode(p1.DebutPeriodeContratUbiDate, p2.DebutPeriodeContratUbiDate);
            if (compare == 0)
                compare = CompareDatePeriode(p1.FinPeriodeContratUbiDate, p2.FinPeriodeContratUbiDate);
            if (compare == 0)
                compare = CompareDatePeriode(p1.DebutPeriodeDeclareeUbiDate, p2.DebutPeriodeDeclareeUbiDate);
            if (compare == 0)
                compare = CompareDatePeriode(p1.FinPeriodeDeclareeUbiDate, p2.FinPeriodeDeclareeUbiDate);
            return compare;
        }


        /// <summary>
        /// Incrément de l'id technique de liaison.
        /// </summary>
        /// <returns></returns>
        internal int GetNextAffiliationIdTechniqueSalarieEnCours()
        {
            // The counter is incremented before it is returned, so each call hands out a new id
            // one above the previous value.
            return ++affiliationIdTechniqueSalarieEnCours;
        }

        /// <summary>
        /// Collects every integer S21.G00.70.012 id found under the given employees' groups. Values
        /// that do not parse are skipped, and repeated ids are kept.
        /// </summary>
        private List<int> GetAffiliationsIdTechniquePourSalaries(List<FDSNSalarie> fSalaries)
        {
            List<int> affiliationsIdTechniquePourSalaries = new List<int>();
            foreach (var fSalarie in fSalaries)
            {
                var rubriquesAffiliationIdTechnique =
                    DSNPaieHelper.FindRubriquesDonneesEnfants(fSalarie.Groupe, "S21.G00.70.012");
                foreach (var rubriqueAffiliationIdTechnique in rubriquesAffiliationIdTechnique)
                {
                    int affiliationIdTechnique;
                    if (int.TryParse(rubriqueAffiliationIdTechnique.ValeurInitiale, out affiliationIdTechnique))
                    {
                        affiliationsIdTechniquePourSalaries.Add(affiliationIdTechnique);
                    }
                }
            }
            return affiliationsIdTechniquePourSalaries;
        }

        /// <summary>
        /// Cas des salariés en doublons 
        /// Si le salarie en cours possède des autres salariés en doublon, on re-incrémente leurs IdTechniques 
        /// par rapport au dernier IdTechnique trouvé en prennant grand soin de mettre à jour le lien avec 
        /// S21.G00.78.005	Identifiant technique de l'Affiliation lié à S21.G00.70.012
        /// </summary>
        /// <param name="fSalarie"></param>
        private void UpdateAffiliationIdTechniquePourSalarieEnCoursDoublon(FDSNSalarie fSalarie)
        {
            // Renumbering only happens when the employee has at least one duplicate.
            if (fSalarie == null
                || fSalarie.AutresSalariesDoublons == null
                || fSalarie.AutresSalariesDoublons.Count == 0)
                return;
            var affiliationsIdTechniquePourSalaries = GetAffiliationsIdTechniquePourSalaries(fSalarie.AutresSalariesDoublons);
            // The first new id is one above the largest id used by the duplicates. When none of
            // them has a readable id, LastOrDefault gives 0, so numbering starts at 1.
            int newAffiliationIdTechnique = affiliationsIdTechniquePourSalaries.OrderBy(x=> x).LastOrDefault() + 1;
            // Maps each renumbered old id to its new id, so the S21.G00.78.005 links can follow
            // the change afterwards.
            Dictionary<int, int> dicoOldIdNew = new Dictionary<int, int>();
            var rubriquesAffiliationIdTechnique = DSNPaieHelper.FindRubriquesDonneesEnfants(fSalarie.Groupe, "S21.G00.70.012");
            foreach (var rubriqueAffiliationIdTechnique in rubriquesAffiliationIdTechnique)
            {
                int affiliationIdTechnique;
                // Only ids that clash with an id of a duplicate are renumbered. For example, if
                // the duplicates use 1, 2 and 3 and this employee has 1, 2 and 7, then 1 becomes
                // 4, 2 becomes 5, and 7 is left alone.
                if (int.TryParse(rubriqueAffiliationIdTechnique.ValeurInitiale, out affiliationIdTechnique) 
                    && affiliationsIdTechniquePourSalaries.Exists(x => x  == affiliationIdTechnique))
                {
                    // A value edited by the user (Valeur different from ValeurInitiale) is kept.
                    // Only an untouched value follows the new id.
                    if (rubriqueAffiliationIdTechnique.Valeur == rubriqueAffiliationIdTechnique.ValeurInitiale)
                    {
                        rubriqueAffiliationIdTechnique.Valeur = newAffiliationIdTechnique.ToString();
                    }
                    // Each new id is also added to the list of used ids, and the counter moves on,
                    // so two renumbered affiliations never receive the same id.
                    rubriqueAffiliationIdTechnique.ValeurInitiale = newAffiliationIdTechnique.ToString();
                
                    //maj dictionnaire pour mettre à jour les S21.G00.78.005	Identifiant technique de l'Affiliation Multi-Actif liés à S21.G00.70.012
                    dicoOldIdNew[affiliationIdTechnique] = newAffiliationIdTechnique;
                    affiliationsIdTechniquePourSalaries.Add(newAffiliationIdTechnique);
                    newAffiliationIdTechnique++;
                }
            }

            // The S21.G00.78.005 rubriques point to a S21.G00.70.012 id. Each one whose old id was
            // renumbered is moved to the new id, with the same protection for user-edited values.
            rubriquesAffiliationIdTechnique = DSNPaieHelper.FindRubriquesDonneesEnfants(fSalarie.Groupe, "S21.G00.78.005");
            foreach (var rubriqueAffiliationIdTechnique in rubriquesAffiliationIdTechnique)
            {
                int affiliationIdTechnique;
                if (int.TryParse(rubriqueAffiliationIdTechnique.ValeurInitiale, out affiliationIdTechnique) 
                    && dicoOldIdNew.ContainsKey(affiliationIdTechnique))
                {
                    if (rubriqueAffiliationIdTechnique.Valeur == rubriqueAffiliationIdTechnique.ValeurInitiale)
                    {
                        rubriqueAffiliationIdTechnique.Valeur =  dicoOldIdNew[affiliationIdTechnique].ToString();
                    }
                    rubriqueAffiliationIdTechnique.ValeurInitiale = dicoOldIdNew[affiliationIdTechnique].ToString();
                }
            }
        }
        /// <summary>
        /// Si setting RUCSUPVersant, on ajoute des CC pour toutes periodes (de contrat) qui ont un bulletin avec cotisations positives
        /// Sinon, on ajoute un CC pour toutes les periodes sans bulletin (le ddm doit rester actif avec des CC vides, donc sans montant et sans dates)
        /// </summary>
        private void AttacheContratsComplementairesPeriodeContratTravail(List<DSNContratCaisse> contrats, List<DSNPeriodeContrat> allPeriodes)
        {
            // Supplementary contracts are only attached when the employee declares them. Otherwise
            // the periods are left without any.
            if (DeclareSalarieContratsComplementaires()) //RUCSUP                     
            {
                foreach (var contratCaisse in contrats)
                {
                    // Only provident-institution funds (EstCaisseIP) are handled, in both passes.
                    if (!DSNPaieUtils.EstCaisseIP(contratCaisse.CaisseExterne)) continue;
                    var idContrat = contratCaisse.ContratExterne.IDContrat;

                    // --- Test présence cotisation sur une période avec bulletin ET bulletin sur la période de contrat
                    var clesBulletin = _contratsBulletinsEnCours.FindAllBulletinByIdContrat(idContrat);
                    // _contratsBulletinsEnCours and _bulletinsRubriquesEnCours are the caches
                    // filled by InitSalarieEnCours, so that method has to run first for this
                    // employee.
                    foreach (var periodeContrat in allPeriodes)
                    {
                        // A period qualifies if it holds a payslip of this contract, or if
                        // payslips are attached to it.
                        if (periodeContrat.ExisteBulletin(clesBulletin, false) ||
                            periodeContrat.ExisteBulletinRattaches())
                        {
                            // From DSNVersion 2, the contract is attached with contribution flags.
                            // Before that, it is attached with every flag false and no per-payslip
                            // data.
                            if ((int) DSNVersion >= 2)
                            {
                                // The per-payslip flags are computed for every qualifying period,
                                // before it is known whether the contract will be attached.
                                var dicoBulletinPresenceMontantCotisation =
                                    GetPresenceMontantCotisation(periodeContrat, _bulletinsRubriquesEnCours, idContrat);

                                // The tuple holds, in order, whether to attach, whether a
                                // contribution amount is present, the exemption flag, and whether
                                // an amount is non-zero. Its rules are in
                                // ExisteMontantCotisationNotZeroSurRubriques.
                                var resultDelaration =  ExisteMontantCotisationNotZeroSurRubriques(periodeContrat, _bulletinsRubriquesEnCours, idContrat);
                                var addCC = resultDelaration.Item1;
                                var presenceMontantCotisation = resultDelaration.Item2;
                                var presenceTypeExonerationTotaleOuPartielle = resultDelaration.Item3;
                                var presenceMontantCotisationNotZero = resultDelaration.Item4;
                                // With nothing to declare, the contract is still attached empty if
                                // EstDeclareAdhesionAndCotisation accepts the period dates and the
                                // contract's validity dates.
                                if (addCC)
                                {
                                    periodeContrat.AddContratComplementaire(
                                        contratCaisse, 
                                        addCC, 
                                        presenceMontantCotisation, 
                                        presenceTypeExonerationTotaleOuPartielle,  
                                        presenceMontantCotisationNotZero,
                                        dicoBulletinPresenceMontantCotisation);
                                }// V7 Edition des CC des AE au premier janvier pour les salarersA si au moins une periode a des cotisation en AE au premier janvier
                                else if (EstDeclareAdhesionAndCotisation(periodeContrat.DebutPeriodeContratUbiDate, periodeContrat.FinPeriodeContratUbiDate, contratCaisse.ContratExterne.DateDebutValidite, contratCaisse.ContratExterne.DateFinValidite))
                                {
                                    // An empty attachment keeps the contract present for the
                                    // period without any amount.
                                    periodeContrat.AddContratComplementaire(contratCaisse, false, false, false, false, null);
                                }
                            }
                            else
                            {
                                // Before DSNVersion 2, every qualifying period gets the contract
                                // with no amounts.
                                periodeContrat.AddContratComplementaire(contratCaisse, false, false, false, false, null);
                            }
                        }
                    }
                }

                // Il faut ajouter les CC aux périodes de contrat sans bulletin (car le ddm reste actif)
                foreach (var periodeContrat in allPeriodes)
                {
                    // This second pass only deals with periods that received no supplementary
                    // contract above, which covers periods without payslips.
                    if (periodeContrat.ExisteContratComplementaire()) continue;
                    // A period can receive several funds here: each IP contract whose dates pass
                    // EstDeclareAdhesionAndCotisation is attached empty.
                    foreach (var contratCaisse in contrats)
                    {
                        if (!DSNPaieUtils.EstCaisseIP(contratCaisse.CaisseExterne)) continue;
                        // V7 Edition des CC des AE au premier janvier pour les salarersA si au moins une periode a des cotisation en AE au premier janvier
                        if (EstDeclareAdhesionAndCotisation(periodeContrat.DebutPeriodeContratUbiDate, periodeContrat.FinPeriodeContratUbiDate, contratCaisse.ContratExterne.DateDebutValidite, contratCaisse.ContratExterne.DateFinValidite))
                        {
                            periodeContrat.AddContratComplementaire(contratCaisse, false, false, false, false, null);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Renvoi un dictionnaire qui à chaque key bulletin associe la présence de montant cotisations sur le bulletin
        /// </summary>
        /// <param name="periodeContrat"></param>
        /// <param name="listeBulletinsRubriques"></param>
        /// <param name="idContrat"></param>
        /// <returns></returns>
        public Dictionary<KeyBulletin, Tuple<bool, bool, bool, bool>> GetPresenceMontantCotisation(DSNPeriodeContrat periodeContrat, ListeBulletinsRubriques listeBulletinsRubriques, string idContrat)
        {
            // Dictionary.Add throws on a repeated key, so each payslip key is expected to appear
            // on only one line of the list.
            var dicoBulletinPresenceMontantCotisation = new Dictionary<KeyBulletin, Tuple<bool, bool, bool, bool>>();
            foreach (var ligneBulletinRubrique in listeBulletinsRubriques)
            {
                // Each line is evaluated alone by wrapping it in a one-line list. The flags then
                // describe that payslip only, not the total over all lines.
                ListeBulletinsRubriques listeBulletinsRubriquesFiltreSurBulletin = new ListeBulletinsRubriques();
                listeBulletinsRubriquesFiltreSurBulletin.Add(ligneBulletinRubrique);
                var resultDelaration = ExisteMontantCotisationNotZeroSurRubriques(periodeContrat, listeBulletinsRubriquesFiltreSurBulletin, idContrat);
                dicoBulletinPresenceMontantCotisation.Add(ligneBulletinRubrique.Key, resultDelaration);
            }
            return dicoBulletinPresenceMontantCotisation;
        }

        /// <summary>
        /// Renvoi un tableau de bool indiquant si calcul S21.G00.79.004 ou S21.G00.81.004 ou S21.G00.81.003 ne renvoie pas 0
        /// </summary>
        /// <param name="periodeContrat"></param>
        /// <param name="listeBulletinsRubriques"></param>
        /// <param name="idContrat"></param>
        /// <returns></returns>
        private Tuple<bool, bool, bool, bool> ExisteMontantCotisationNotZeroSurRubriques(DSNPeriodeContrat periodeContrat, ListeBulletinsRubriques listeBulletinsRubriques, string idContrat)
        {
            // The flags start false, and all four stay false when none of the three calculations
            // gives a non-zero amount.
            var addCC = false;
            var presenceMontantCotisationSurBulletin = false;
            var presenceTypeExonerationTotaleOuPartielle = false;
            var presenceMontantCotisationNotZero = false; 
            // Si présence cotisation
            var calculS21G00791004 = GetCalculDSN("S21.G00.79.004");
            // A non-zero S21.G00.79.004 contribution amount has priority. When it is found, the
            // two S21.G00.81 fallbacks below are not tried.
            if (EstCalculeValeurNotZeroSurRubriques(periodeContrat, listeBulletinsRubriques, calculS21G00791004, idContrat))
            {
                // Quels types d'exonération sont utilisées sur le bulletin
                var calculS211G002181004 = GetCalculDSN("S21.G00.81.004");
                // The S21.G00.81.004 calculation receives the rubrique element list and the
                // parent-nature associations before it is run in this branch.
                calculS211G002181004.SetListeElementsCalculDonneeRubrique(ElementsCalculDonneeRubrique);
                calculS211G002181004.SetAssociationsCalculDonneeRubriqueNatureParent(AssociationsCalculDonneeRubriqueNatureParent);
                // Only a non-zero S21.G00.81.004 amount sets the non-zero flag here. The other
                // three flags are set true below in either case.
                if (EstCalculeValeurNotZeroSurRubriques(periodeContrat, listeBulletinsRubriques, calculS211G002181004, idContrat))
                {
                    addCC = true;
                    presenceMontantCotisationNotZero = true;
                }

                // Whenever a contribution is present, the exemption flag, the attach flag and the
                // presence flag are all set to true.
                presenceTypeExonerationTotaleOuPartielle = true;
                addCC = true;
                presenceMontantCotisationSurBulletin = true;
            }
            else
            {
                // Cas du montant de l'exo totale / Montant de la cessation totale
                var calculS21G00818003 = GetCalculDSN("S21.G00.81.003");
                // Without a contribution, a non-zero S21.G00.81.003 amount (total exemption) still
                // attaches the contract. The presence flag stays false and the non-zero flag
                // becomes true.
                if (EstCalculeValeurNotZeroSurRubriques(periodeContrat, listeBulletinsRubriques, calculS21G00818003, idContrat))
                {
                    addCC = true;
                    presenceMontantCotisationSurBulletin = false;
                    presenceMontantCotisationNotZero = true;
                }
                else
                {
                    // Cas assiette exo partielle
                    var calculS21G00818004 = GetCalculDSN("S21.G00.81.004");
                    // As a last resort, a non-zero S21.G00.81.004 amount (partial exemption base)
                    // gives the same flags as the total-exemption case.
                    if (EstCalculeValeurNotZeroSurRubriques(periodeContrat, listeBulletinsRubriques, calculS21G00818004, idContrat))
                    {
                        addCC = true;
                        presenceMontantCotisationSurBulletin = false;
                        presenceMontantCotisationNotZero = true;
                    }
                }
            }

            // The tuple order is attach, contribution present, exemption, non-zero. Callers read
            // it as Item1 to Item4.
            return new Tuple<bool, bool, bool, bool>(addCC, presenceMontantCotisationSurBulletin,presenceTypeExonerationTotaleOuPartielle, presenceMontantCotisationNotZero);
        }

        /// <summary>
        /// Renvoi si un calculDsn sur un bulletin renvoi un montant différent de zero
        /// </summary>
        /// <param name="periodeContrat"></param>
        /// <param name="listeBulletinsRubriques"></param>
        /// <param name="calculDsn"></param>
        /// <param name="idContrat"></param>
        /// <returns></returns>
        private bool EstCalculeValeurNotZeroSurRubriques(DSNPeriodeContrat periodeContrat, ListeBulletinsRubriques
            listeBulletinsRubriques, ICalculDSN calculDsn, string idContrat)
        {
            var estcalculValeurNotZero = false;
            // A null calculation, a null payslip list or a null period yields false without any
            // calculation being run.
            if (calculDsn != null && listeBulletinsRubriques != null && periodeContrat != null)
            {
                var param = new ParametresLignesCalcul(DSNStockee?.InstanceId);

                // The amount is computed over the period's payslip bounds, for this contract, with
                // the current regularisation period and an empty variables list.
                var calculValeur = calculDsn.CalculeValeur(_salarieEnCours, SalariePosteEnCours,
                    periodeContrat.DebutPeriodeBulletin, periodeContrat.FinPeriodeBulletin, null, idContrat, false,
                    listeBulletinsRubriques, new ListeBulletinsVariables(), PeriodeRegularisation, param);
                // Any non-zero result counts, negative amounts included.
                if (calculValeur != 0.0M)
                {
                    estcalculValeurNotZero = true;
                }
            }
            return estcalculValeurNotZero;
        }
    }
}
