/*
 * Keeps the OPS payment records (IVersementOpsDSN) of an establishment's stored monthly DSN in
 * line with its contributions, then turns them into cached contributions to declare.
 * Establishment-level contributions go through MajVersementsOpsEtablissement. That method finds or
 * creates one payment per contribution, commits each one, and deletes the payments whose
 * contribution no longer exists. Per-employee contributions go through
 * MajVersementsOpsEtablissementPourSalarie. It computes each bulletin line's amount with
 * ICalculDSN, adds it onto a matching payment, and removes that payment from an obsolete list
 * owned by the caller. Updated payments add the new amount to the stored one, so
 * ReinitialiserMontantsVersementsOpsGeneresParDSNDeclarante zeroes them first when totals must not
 * pile up. Every method reads the DSN context copied from DSNPaie at construction and resolves
 * organisms against the shared listeOps.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using System;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Works on one establishment and one stored monthly DSN, both taken from a DSNPaie. The OPS
    /// list passed in is the only set of organisms a payment can be attached to.
    /// </summary>
    public class DSNCotisationsEtablissement
    {
        private readonly DSNPaie dsnPaie;
        private readonly IPaieMainManager mainManager;
        private readonly IEtablissement etablissement;
        private readonly IDSNMensuelle dsnMensuelle;
        /// <summary>
        /// Date of the stored monthly DSN, or null when there is none. It sets period ends, due
        /// dates and the date at which contract data is read.
        /// </summary>
        private readonly UbiDate dateDeclaration;
        /// <summary>
        /// Falls back to General when there is no monthly DSN. It selects the contributions and
        /// payments queried, and the delegate code read for OC contracts.
        /// </summary>
        private readonly RegimeDeclarationDSN regime;
        /// <summary>
        /// Fraction number used in the queries; it falls back to 1 when there is no monthly DSN.
        /// </summary>
        private readonly int numeroFraction;
        /// <summary>
        /// Candidate OPS. They are searched by the InfosOps.FindOps helpers, and their
        /// caisse/contract couples are flattened when a specific contract id must be resolved.
        /// </summary>
        private readonly List<InfosOps> listeOps;

        /// <summary>
        /// Reads all context from dsnPaie once, so later changes to dsnPaie are not seen here. With
        /// no stored monthly DSN the date stays null and the two update methods return without
        /// doing anything.
        /// </summary>
        public DSNCotisationsEtablissement(DSNPaie dsnPaie, List<InfosOps> listeOps)
        {
            this.dsnPaie = dsnPaie;
            this.mainManager = dsnPaie.MainManager;

            this.dsnMensuelle = dsnPaie.DsnStockeeMensuelle;
            this.etablissement = dsnPaie.GetEtablissement();

            // The null-conditional operators keep construction from failing when
            // DsnStockeeMensuelle is null.
            this.dateDeclaration = dsnMensuelle?.Date;
            this.regime = dsnMensuelle?.Regime ?? RegimeDeclarationDSN.General;
            this.numeroFraction = dsnMensuelle?.NumeroFraction ?? 1;

            this.listeOps = listeOps;
        }

        /// <summary>
        /// Converts the DSN payment periodicity into the periodicity stored on a payment. Any value
        /// other than the four handled ones becomes Aucune.
        /// </summary>
        public static PeriodiciteEnum GetPeriodiciteEnumFromPeriodiciteDSN(PeriodiciteDSN periodicite)
        {
            switch (periodicite)
            {
                case PeriodiciteDSN.Mensuel:
                    return PeriodiciteEnum.Mensuelle;
                case PeriodiciteDSN.Trimestriel:
                    return PeriodiciteEnum.Trimestrielle;
                case PeriodiciteDSN.Semestriel:
                    return PeriodiciteEnum.Semestrielle;
                case PeriodiciteDSN.Annuel:
                    return PeriodiciteEnum.Annuelle;
                default:
                    return PeriodiciteEnum.Aucune;
            }
        }

        #region OpsEtablissements

        /// <summary>
        /// For each establishment-level contribution of the declaration, it resolves the caisse,
        /// the establishment contract and then the OPS. Contributions with no OPS are skipped. It
        /// then looks up a payment by organism type, OPS, period, contribution id and contribution
        /// code, creates one if none is found, refreshes its fields and commits it in its own
        /// transaction. Declared payments left unmatched at the end are deleted in one final
        /// transaction.
        /// </summary>
        public void MajVersementsOpsEtablissement(UbiErrorContainer errorContainer)
        {
            // Without a monthly DSN there are no declared payments to match and no declaration
            // date to work with.
            if (dsnMensuelle == null)
            {
                return;
            }

            // Deletion candidates are payments tied to an establishment contribution that have no
            // declaring establishment. Per-employee payments are created with
            // IdCotisationEtablissementDSN null, so they never land in this list.
            List<IVersementOpsDSN> listversementsObsoletes = dsnMensuelle.VersementOpsDSNDeclares.Where(x => x.IdCotisationEtablissementDSN.HasValue && !x.IdEtablissementDeclarant.HasValue).ToList();

            // Reads contributions for this establishment, date, declaration field, regime and
            // fraction; pourModification is false.
            UbiList<ICotisationEtablissementDSN> listeCotisationsEtab = PaieQueriesHelper.GetCotisationsEtablissement(etablissement.InstanceId,
                                                                                                     this.dateDeclaration,
                                                                                                     dsnMensuelle.ChampDeclaration,
                                                                                                     this.regime,
                                                                                                     this.numeroFraction,
                                                                                                     mainManager,
                                                                                                     pourModification: false);
            foreach (ICotisationEtablissementDSN cotisEtab in listeCotisationsEtab)
            {
                ICaisseExterne caisse = PaieQueriesHelper.GetCaisseExterne(cotisEtab.IdCaisse, mainManager);
                IEtablissementContratExterne contrat = PaieQueriesHelper.GetontratEtablissement(cotisEtab.IdContratExterne, mainManager);
                // Contribution amount. If a payment already exists it is added to that payment's
                // stored amount further down.
                decimal montant = cotisEtab.MontantCotisation;

                string referenceContrat = null;
                string codeDelegataireGestion = null;
                string intituleContrat = null;

                //déterminer l'OPS et le contrat associé à la cotisation
                InfosOps infosOps = null;
                // Fills the OPS and contract strings through ref parameters. infosOps stays null
                // when the caisse or contract is missing or no OPS matches. For non-OC organisms
                // the three strings stay null.
                ResolutionInfoOpsSurContratEtablissement(caisse, contrat, ref infosOps, ref referenceContrat, ref codeDelegataireGestion, ref intituleContrat);

                // Parameters for this caisse/contract pair; only the payer establishment is read
                // from them in this method.
                var param = VersementOpsParametres.GetParametres(caisse, contrat);

                //si le versement est valide
                if (infosOps != null)
                {
                    using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
                    {
                        //On cherche le versement existant.
                        IVersementOpsDSN versement = dsnMensuelle.GetFromVersementOpsDSNDeclares(caisse.TypeOrganisme, infosOps.IdOps, cotisEtab.DateDebutPeriode, cotisEtab.DateFinPeriode, idDSNGroupeAncetreOrigine: null, null, cotisEtab.InstanceId, idSalarie: null, codeCotisation: cotisEtab.CodeCotisation);

                        //s'il n'est pas déjà existant on le créé
                        if (versement == null)
                        {
                            // Fields that identify the payment are set only on creation. The
                            // fields below the if/else are refreshed on every run.
                            versement = mainManager.DeclarationDSNManager.CreateVersementOpsDSN();
                            versement.IdDsnOrigine = dsnMensuelle.InstanceId;
                            versement.IdDSNGroupeAncetreOrigine = null;
                            versement.TypeOrganisme = caisse.TypeOrganisme;
                            versement.IdOps = infosOps.IdOps;
                            versement.DebutPeriodeRattachement = cotisEtab.DateDebutPeriode;
                            versement.FinPeriodeRattachement = cotisEtab.DateFinPeriode;
                            versement.EntiteAffectation = null;
                            versement.IdSalarie = null;
                            versement.CodeCotisation = cotisEtab.CodeCotisation;
                            versement.DateDeclarationCotisation = dateDeclaration;
                            versement.IdCotisationEtablissementDSN = cotisEtab.InstanceId;
                        }
                        //s'il existe déjà on cumule son montant
                        else
                        {
                            // Existing payment: the new amount is added to the stored one. For
                            // example, a stored 100 and a contribution of 40 give 140.
                            montant = versement.Montant + montant;
                        }

                        versement.IdEtablissementOrigine = this.etablissement.InstanceId;
                        versement.DateDsnOrigine = dateDeclaration;
                        versement.CodeDelegataireGestion = codeDelegataireGestion;
                        versement.CodePopulation = null;
                        versement.TypePopulation = null;
                        versement.Periodicite = GetPeriodiciteEnumFromPeriodiciteDSN(cotisEtab.PeriodicitePaiement);
                        // The due date is the end of the civil period containing the declaration
                        // date, for the periodicity just set on the payment.
                        versement.DateEcheancePaiement = this.dateDeclaration.GetDateFinPeriodeCivile(versement.Periodicite);
                        // The payer falls back to the current establishment when the parameters
                        // name none.
                        versement.IdEtablissementPayeur = param.IdEtablissementPayeur ?? this.etablissement.InstanceId;
                        versement.ReferenceContrat = referenceContrat;
                        versement.IntituleContrat = intituleContrat;
                        versement.Montant = montant;

                        //La cotisation existe toujours, le versement n'est donc pas obsolète
                        if (listversementsObsoletes.Contains(versement))
                        {
                            listversementsObsoletes.Remove(versement);
                        }

                        scope.Commit(errorContainer, true);
                    }
                }
            }

            // What is left belongs to contributions no longer returned by the query; all of them
            // are deleted and committed together.
            if (listversementsObsoletes.Count > 0)
            {
                //Cas où une cotisation est supprimée il faut détruire les versements associés
                using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
                {
                    foreach (IVersementOpsDSN versement in listversementsObsoletes)
                    {
                        versement.Delete();
                    }

                    scope.Commit(errorContainer, true);
                }
            }
        }


        /// <summary>
        /// Loads the caisse when an id is given. With a contract id as well, the contract is looked
        /// up among the caisse/contract couples of every OPS in listeOps. Without a contract id, it
        /// takes the establishment's first non-disabled contract for that caisse. No caisse id
        /// gives null for both outputs. A contract id with no matching couple leaves contrat null,
        /// with no fallback to the default contract.
        /// </summary>
        private void ResolutionReferencesCaisseEtContratExternes(Guid? IDCaisse,
                                                                 string IDContrat,
                                                                 IPaieMainManager dsnPaieMainManager,
                                                                 out ICaisseExterne caisse,
                                                                 out IContratExterne contrat)
        {

            caisse = null;
            contrat = null;

            if (IDCaisse.HasValue)
            {
                caisse = PaieQueriesHelper.GetCaisseExterne(IDCaisse.Value, dsnPaie.MainManager);
            }


            //cas où on a un contrat particulier
            if (!string.IsNullOrEmpty(IDContrat) && IDCaisse.HasValue)
            {

                //On cherche le contrat associé (en récupérant la liste des contrats référençant la caisse concernée au préalable)
                List<InfosOps.InfoCoupleCaisseContrat> listeCouples = new List<InfosOps.InfoCoupleCaisseContrat>();
                foreach (InfosOps infosOps in listeOps)
                {
                    listeCouples.AddRange(infosOps.CouplesCaisseContrat);
                }
                // Find returns the first couple whose caisse instance and contract id both match;
                // when several OPS share a couple, list order decides.
                InfosOps.InfoCoupleCaisseContrat couple = listeCouples.Find(x => x.Caisse.InstanceId == IDCaisse.Value && x.Contrat.IDContrat == IDContrat);
                if (couple != null)
                {
                    contrat = couple.Contrat;
                }
            }
            //cas où on a pas de contrat particulier on prend le contrat par défaut associé à l'établissement pour cet organisme
            else if (IDCaisse.HasValue)
            {
                // First contract of the establishment for this caisse that is not disabled.
                contrat = this.etablissement.EtablissementContratsExternes.ToList().Find(x => x.IdCaisseExterne == IDCaisse.Value && !x.Desactive);
            }
        }

        /// <summary>
        /// Chooses the payment's attachment period for one bulletin line. Each bound is taken from
        /// the rubric value if set, otherwise from the bulletin key, otherwise from the DSN send
        /// group's period. It also reports whether the bulletin may use the payroll shift, which
        /// the caller uses to compute the due date.
        /// </summary>
        private void ResolutionDatesRattachementEtExigibiliteDecalage(ValeursBulletinRubrique valeurBulletinRubrique,
                                                                    KeyBulletin keyBulletin,
                                                                    InfosOps infosOps,
                                                                    out UbiDate debutRattachement,
                                                                    out UbiDate finRattachement,
                                                                    out bool decalagePaieExigibilite)
        {
            debutRattachement = null;
            finRattachement = null;
            decalagePaieExigibilite = false;

            // Any null input leaves both dates null, and the caller then skips the line.
            if (valeurBulletinRubrique == null || keyBulletin == null || infosOps == null)
            {
                return;
            }

            UbiDate dateSelected = (valeurBulletinRubrique.DateDebutRattachement != null) ? valeurBulletinRubrique.DateDebutRattachement : keyBulletin.DateDebutRattachement;
            dateSelected = (dateSelected != null) ? dateSelected : this.dsnMensuelle.DSNGroupeEnvoi.DebutPeriode;

            UbiDate dateFinPeriodeSelected = (valeurBulletinRubrique.DateFinRattachement != null) ? valeurBulletinRubrique.DateFinRattachement : keyBulletin.DateFinRattachement;
            dateFinPeriodeSelected = (dateFinPeriodeSelected != null) ? dateFinPeriodeSelected : this.dsnMensuelle.DSNGroupeEnvoi.FinPeriode;

            // Asks whether this bulletin is allowed the payroll-to-due-date shift. The result is
            // returned to the caller whichever branch is taken below.
            decalagePaieExigibilite = DSNRubriqueDonneeBaseAssujettie.AutoriseBulletinSalarieAuDecalagePaie(dsnPaie, keyBulletin);

            // The helpers return dates as strings, which are parsed into nullable DateTime values
            // and then into UbiDate.
            UbiDate debutPeriodeRattachementEndOfMonth = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(
                DSNRubriqueDonneeBaseAssujettie.GetDateDebutPeriodeRattachementFromDate(dsnPaie, dateSelected, keyBulletin)));
            UbiDate finPeriodeRattachementEndOfMonth = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(DSNRubriqueDonneeBaseAssujettie.GetDateFinPeriodeRattachementFromDate(dsnPaie, debutPeriodeRattachementEndOfMonth, dateFinPeriodeSelected, keyBulletin)));


            // When the bulletin allows the shift, the caisse check on InterditDecalage is true and
            // the bulletin is not a regularisation, the period becomes the whole calendar month of
            // the selected end date. An end date on the 15th of a month gives the 1st to the last
            // day of that month.
            if (decalagePaieExigibilite && dsnPaie.DecalagePaieCaisseInterdit(DecalagePaieCaisseEnum.InterditDecalage, infosOps) && !keyBulletin.Regularisation)
            {
                if (dateFinPeriodeSelected != null)
                {
                    debutRattachement = dateFinPeriodeSelected.BegOfMonth;
                    finRattachement = dateFinPeriodeSelected.EndOfMonth;
                }
                else
                {
                    // With no end date, the month of the bulletin's payment date is used. If that
                    // is null too, both dates stay null.
                    UbiDate datePaiement = keyBulletin.DatePaiement;
                    if (datePaiement != null)
                    {
                        debutRattachement = datePaiement.BegOfMonth;
                        finRattachement = datePaiement.EndOfMonth;
                    }
                }
            }
            else
            {
                // Otherwise, the dates computed by the DSNRubriqueDonneeBaseAssujettie helpers are
                // used.
                debutRattachement = debutPeriodeRattachementEndOfMonth;
                finRattachement = finPeriodeRattachementEndOfMonth;
            }
        }

        /// <summary>
        /// Finds the OPS for a caisse and contract, read at the end of the declaration month. OC
        /// organisms are matched on contract reference, organism code, delegate code and organism
        /// type. Other organisms are matched on an OPS id derived from caisse, contract, date and
        /// regime. If the caisse or contract is null, every ref parameter keeps the value the
        /// caller passed.
        /// </summary>
        private void ResolutionInfoOpsSurContratEtablissement(ICaisseExterne caisse,
                                                              IEtablissementContratExterne contrat,
                                                              ref InfosOps infosOps,
                                                              ref string referenceContrat,
                                                              ref string codeDelegataireGestion,
                                                              ref string intituleContrat)
        {
            if (caisse == null || contrat == null)
            {
                return;
            }

            UbiDate date = this.dateDeclaration.EndOfMonth;

            // Only the OC branch fills the contract reference, label and delegate code; the other
            // branch leaves them as they were.
            if(DSNPaieHelper.EstOrganismeOC(caisse.TypeOrganisme))
            {
                referenceContrat = DSNPaieHelper.GetContratReference(contrat, date);
                intituleContrat = DSNPaieHelper.GetContratIntitule(contrat, date);
                string codeOrganismeContrat = DSNPaieHelper.GetContratCodeOrganisme(contrat, date);
                codeDelegataireGestion = DSNPaieHelper.GetCodeDelegataireGestion(regime, contrat, date);

                infosOps = InfosOps.FindOpsOC(this.listeOps,
                                                       referenceContrat,
                                                       codeOrganismeContrat,
                                                       codeDelegataireGestion,
                                                       caisse.TypeOrganisme);



                // The search above sees a null delegate code, but the caller gets an empty string
                // instead of null.
                codeDelegataireGestion = codeDelegataireGestion == null ? string.Empty : codeDelegataireGestion;
            }
            else
            {
                // The regime is read from the stored monthly DSN on dsnPaie rather than from the
                // field copied at construction.
                string idOps = DSNPaieHelper.GetIdOps(caisse, contrat, date, dsnPaie.DsnStockeeMensuelle.Regime);

                infosOps = InfosOps.FindOpsNonOC(this.listeOps, idOps, caisse.TypeOrganisme);
            }
        }

        /// <summary>
        /// Creates an unsaved-amount per-employee payment with Montant at zero; the caller sets the
        /// real amount afterwards. IdCotisationEtablissementDSN is null and IdSalarie is set, which
        /// is what the other methods use to tell per-employee payments from establishment ones.
        /// Returns null when any required input is null.
        /// </summary>
        private IVersementOpsDSN GenererNouveauVersementCotisationEtablissementPourSalarie(ICaisseExterne caisse,
                                                             IContratExterne contrat,
                                                             string referenceContrat,
                                                             string codeDelegataireGestion,
                                                             UbiDate debutRattachement,
                                                             UbiDate finRattachement,
                                                             InfosOps infosOps,
                                                             ISalarie salarie,
                                                             Guid? idEtablissementDeclarant,
                                                             string codeCotisation,
                                                             bool forcerDecalagePaie,
                                                             ValeursBulletinRubrique valeurBulletinRubrique,
                                                             VersementOpsParametres param,
                                                             string intituleContrat)
        {
            if (salarie == null || caisse == null || dsnMensuelle == null || etablissement == null || param == null
                || dateDeclaration == null || valeurBulletinRubrique == null || infosOps == null)
            {
                return null;
            }

            //Nouvelle ligne
            IVersementOpsDSN versement = dsnPaie.MainManager.DeclarationDSNManager.CreateVersementOpsDSN();
            versement.IdDsnOrigine = dsnMensuelle.InstanceId;
            versement.TypeOrganisme = caisse.TypeOrganisme;
            versement.IdOps = infosOps.IdOps;
            versement.DebutPeriodeRattachement = debutRattachement;
            versement.FinPeriodeRattachement = finRattachement;
            versement.IdSalarie = salarie.InstanceId;
            versement.CodeCotisation = codeCotisation;
            versement.IdEtablissementDeclarant = idEtablissementDeclarant;
            versement.IdDSNGroupeAncetreOrigine = null;
            versement.EntiteAffectation = null;
            versement.IdCotisationEtablissementDSN = null;
            versement.CodePopulation = null;
            versement.TypePopulation = null;
            versement.DateDeclarationCotisation = dateDeclaration;
            versement.IdEtablissementOrigine = etablissement.InstanceId;
            versement.DateDsnOrigine = dateDeclaration;
            versement.CodeDelegataireGestion = codeDelegataireGestion;
            // A rubric periodicity of 0 means unset, so the caisse/contract parameter periodicity
            // is used instead.
            versement.Periodicite = (valeurBulletinRubrique.Periodicite != 0) ? valeurBulletinRubrique.Periodicite : param.Periodicite;
            // forcerDecalagePaie is passed on to the due-date computation, so the shift allowed
            // for the bulletin can move the due date.
            versement.DateEcheancePaiement = this.dateDeclaration.GetDateFinPeriodeCivile(versement.Periodicite, forcerDecalagePaie);
            versement.IdEtablissementPayeur = param.IdEtablissementPayeur ?? this.etablissement.InstanceId;
            versement.ReferenceContrat = referenceContrat;
            versement.IntituleContrat = intituleContrat;
            versement.Montant = decimal.Zero;

            return versement;
        }

        /// <summary>
        /// For one employee and one rubric id, it walks every bulletin line and keeps only values
        /// of that rubric. Each value gets its own amount, computed over a single-line list. A
        /// non-zero amount is added onto a payment keyed by organism type, OPS, period, employee,
        /// contribution code and declaring establishment. Matched payments are removed from the
        /// caller's listversementsObsoletes. This method opens no transaction scope of its own.
        /// </summary>
        public void MajVersementsOpsEtablissementPourSalarie(ISalarie salarie, List<KeyBulletin> bulletins,
                                                             ListeBulletinsRubriques bulletinsRubriques,
                                                             string codeCotisation, string codeRubrique,
                                                             ICalculDSN calculDsn, List<IVersementOpsDSN> listversementsObsoletes,
                                                             Guid idRubrique, UbiErrorContainer errorContainer)
        {

            if (dsnMensuelle == null || calculDsn == null || salarie == null || bulletins == null || bulletinsRubriques == null)
            {
                return;
            }

            // Calculation parameters carry the stored DSN id, which may be null.
            ParametresLignesCalcul parametresCalcul = new ParametresLignesCalcul(dsnPaie.DSNStockee?.InstanceId);

            //Parcours des bulletins-rubriques obtenu pour le salarié
            foreach (LigneBulletinRubrique ligneBulrub in bulletinsRubriques)
            {
                KeyBulletin key = ligneBulrub.Key;

                foreach (ValeursBulletinRubrique valeurBulletinRubrique in ligneBulrub.Valeurs)
                {
                    if (valeurBulletinRubrique.IdRubrique != idRubrique)
                    {
                        continue;
                    }

                    //Infos sur la caisse et le contrat
                    ICaisseExterne caisse = null;
                    IContratExterne contrat = null;


                    // The unused manager argument aside, the caisse and contract come from the
                    // rubric value's ids. Lines with either one unresolved are skipped.
                    ResolutionReferencesCaisseEtContratExternes(valeurBulletinRubrique.IdCaisse, valeurBulletinRubrique.IDContrat, dsnPaie.MainManager, out caisse, out contrat);

                    if (caisse == null || contrat == null)
                    {
                        continue;
                    }

                    decimal montant = decimal.Zero;

                    // Wrapping only the current line makes CalculeValeur cover this bulletin
                    // alone, not all of the employee's bulletins.
                    ListeBulletinsRubriques bulletinsRubriquesADeclarer = new ListeBulletinsRubriques();
                    bulletinsRubriquesADeclarer.Add(ligneBulrub);

                    // OC organisms need the contract id in the calculation; other organisms are
                    // computed with a null contract id.
                    if (DSNPaieHelper.EstOrganismeOC(caisse.TypeOrganisme))
                    {
                        montant = calculDsn.CalculeValeur(salarie: salarie,
                                                          salariePoste: salarie.SalariePoste,
                                                          dateDebutPeriodeDSN: this.dsnMensuelle.DSNGroupeEnvoi.DebutPeriode,
                                                          dateFinPeriodeDSN: this.dsnMensuelle.DSNGroupeEnvoi.FinPeriode,
                                                          codeCotisation: codeCotisation,
                                                          idContrat: contrat.IDContrat, //Specificité OC où il faut spécifier l'ID du contrat
                                                          codeRubriqueDSN: codeRubrique,
                                                          queIntegralite: false,
                                                          bulletinsRubriques: bulletinsRubriquesADeclarer,
                                                          bulletinsVariables: null,
                                                          dateReference: null,
                                                          parametresCalcul: parametresCalcul);
                    }
                    else
                    {
                        montant = calculDsn.CalculeValeur(salarie: salarie,
                                                          salariePoste: salarie.SalariePoste,
                                                          dateDebutPeriodeDSN: this.dsnMensuelle.DSNGroupeEnvoi.DebutPeriode,
                                                          dateFinPeriodeDSN: this.dsnMensuelle.DSNGroupeEnvoi.FinPeriode,
                                                          codeCotisation: codeCotisation,
                                                          idContrat: null,
                                                          codeRubriqueDSN: codeRubrique,
                                                          queIntegralite: false,
                                                          bulletinsRubriques: bulletinsRubriquesADeclarer,
                                                          bulletinsVariables: null,
                                                          dateReference: null,
                                                          parametresCalcul: parametresCalcul);
                    }

                    // A zero amount neither creates nor updates a payment. An existing payment
                    // then keeps its amount and stays in the obsolete list.
                    if (montant != decimal.Zero)
                    {
                        string referenceContrat = null;
                        string codeDelegataireGestion = null;
                        string intituleContrat = null;
                        InfosOps infosOps = null;
                        UbiDate debutRattachement;
                        UbiDate finRattachement;
                        bool decalagePaieExigibilite;

                        // When no OPS matches, infosOps stays null.
                        // ResolutionDatesRattachementEtExigibiliteDecalage then returns null
                        // dates, and the line is skipped by the check below.
                        ResolutionInfoOpsSurContratEtablissement(caisse, (IEtablissementContratExterne)contrat, ref infosOps, ref referenceContrat, ref codeDelegataireGestion, ref intituleContrat);
                        ResolutionDatesRattachementEtExigibiliteDecalage(valeurBulletinRubrique, key, infosOps, out debutRattachement, out finRattachement, out decalagePaieExigibilite);

                        if (debutRattachement != null && finRattachement != null)
                        {
                            // The contract's declaring establishment wins; otherwise it is the
                            // current one. The value is part of the lookup key, so payments for
                            // different declaring establishments stay apart.
                            Guid? idEtablissementDeclarant = contrat.IdEtablissementDeclarant ?? etablissement.InstanceId;
                            // The shift applied to the due date needs both the bulletin's
                            // permission and a false result from the caisse check. This is the
                            // opposite caisse condition from the one that forces whole-month
                            // dates.
                            bool decalagePaie = decalagePaieExigibilite && !dsnPaie.DecalagePaieCaisseInterdit(DecalagePaieCaisseEnum.InterditDecalage, infosOps);

                            var param = VersementOpsParametres.GetParametres(caisse, contrat);

                            if (param != null)
                            {
                                IVersementOpsDSN versement = dsnMensuelle.GetFromVersementOpsDSNDeclares(caisse.TypeOrganisme, infosOps.IdOps, debutRattachement, finRattachement, idDSNGroupeAncetreOrigine: null, entiteAffectation: null, idCotisationEtablissementDSN: null, idSalarie: salarie.InstanceId, codeCotisation: codeCotisation, idEtablissementDeclarant: idEtablissementDeclarant);

                                // The creation helper returns null only when a required input is
                                // null; all of them were checked before this point.
                                if (versement == null)
                                {
                                    versement = GenererNouveauVersementCotisationEtablissementPourSalarie(caisse: caisse,
                                                          contrat: contrat,
                                                          referenceContrat: referenceContrat,
                                                          codeDelegataireGestion: codeDelegataireGestion,
                                                          debutRattachement: debutRattachement,
                                                          finRattachement: finRattachement,
                                                          infosOps: infosOps,
                                                          salarie: salarie,
                                                          idEtablissementDeclarant: idEtablissementDeclarant,
                                                          codeCotisation: codeCotisation,
                                                          forcerDecalagePaie: decalagePaie,
                                                          valeurBulletinRubrique: valeurBulletinRubrique,
                                                          param: param,
                                                          intituleContrat: intituleContrat);
                                }
                                else
                                {
                                    //Mise à jour
                                    versement.DateDeclarationCotisation = dateDeclaration;
                                    versement.IdEtablissementOrigine = etablissement.InstanceId;
                                    versement.DateDsnOrigine = dateDeclaration;
                                    versement.CodeDelegataireGestion = codeDelegataireGestion;
                                    versement.Periodicite = (valeurBulletinRubrique.Periodicite != 0) ? valeurBulletinRubrique.Periodicite : param.Periodicite;
                                    versement.DateEcheancePaiement = this.dateDeclaration.GetDateFinPeriodeCivile(versement.Periodicite, decalagePaie);
                                    versement.IdEtablissementPayeur = param.IdEtablissementPayeur ?? this.etablissement.InstanceId;
                                    versement.ReferenceContrat = referenceContrat;
                                    versement.IntituleContrat = intituleContrat;
                                    // Adds onto the stored amount. After a reset to zero, two
                                    // lines of 30 and 20 on the same key give 50.
                                    montant = versement.Montant + montant;
                                }

                                versement.Montant = montant;

                                // Matched by InstanceId, because the caller's list may hold other
                                // object instances for the same payment.
                                IVersementOpsDSN versementToRemove = listversementsObsoletes.Find(x => x.InstanceId == versement.InstanceId);
                                if (versementToRemove != null)
                                {
                                    listversementsObsoletes.Remove(versementToRemove);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the payments generated by declaring DSN idDSN for this establishment, date,
        /// regime and fraction. A null or empty idSalaries keeps all of them. Otherwise it keeps
        /// establishment-contribution payments plus the payments of the listed employees. The flag
        /// then drops payments tied to an establishment contribution, which the existing comment
        /// calls manually entered ones.
        /// </summary>
        public List<IVersementOpsDSN> ListeVersementsOpsCotisationsEtablissementSalariesSurDSNDeclarante(Guid[] idSalaries, Guid idDSN, bool exclureVersementsCotisationsSaisiesManuelles = false)
        {
            UbiList<IVersementOpsDSN> listversements = PaieQueriesHelper.GetVersementsOpsCotisationsEtablissementGeneresParDSNDeclarante(this.etablissement.InstanceId,
                                                                                                                                  dateDeclaration,
                                                                                                                                  this.regime,
                                                                                                                                  this.numeroFraction,
                                                                                                                                  idDSN,
                                                                                                                                  mainManager,
                                                                                                                                  pourModification: false);

            List<IVersementOpsDSN> lesVersements = new List<IVersementOpsDSN>();
            // Copied into a plain List so that FindAll can replace it with filtered results.
            lesVersements.AddRange(listversements.ToList());

            //On ne s'occupe pas des versements concernant des salariés non collectés
            if (idSalaries?.Count() > 0)
            {
                lesVersements = lesVersements.FindAll(x => x.IdCotisationEtablissementDSN.HasValue || idSalaries.Contains(x.IdSalarie.Value));
            }

            //On retire les cotisations saisies manuellement
            if (exclureVersementsCotisationsSaisiesManuelles)
            {
                lesVersements = lesVersements.FindAll(x => !x.IdCotisationEtablissementDSN.HasValue);
            }
            return lesVersements;
        }

        /// <summary>
        /// Remet à zéro les montants des versements OPS générés par la DSN déclarante pour les salariés donnés
        /// </summary>
        /// <param name="idSalaries"></param>
        /// <param name="idDSN"></param>
        /// <param name="errorContainer"></param>
        public void ReinitialiserMontantsVersementsOpsGeneresParDSNDeclarante(Guid[] idSalaries, Guid idDSN, UbiErrorContainer errorContainer)
        {
            // Called with the exclusion flag false, so establishment-contribution payments are
            // zeroed too, not only the employees' own ones.
            List<IVersementOpsDSN> lesVersements = ListeVersementsOpsCotisationsEtablissementSalariesSurDSNDeclarante(idSalaries, idDSN, false);
            foreach (IVersementOpsDSN varsement in lesVersements)
            {
                // Each payment is zeroed and committed in its own transaction scope, so earlier
                // resets stay committed even when a later commit reports an error.
                using (UbiTransactionScope scope = new UbiTransactionScope(mainManager))
                {
                    varsement.Montant = decimal.Zero;

                    scope.Commit(errorContainer, true);
                }
            }
        }

        /// <summary>
        /// Combines payments generated by declaring DSN idDSN with those generated by the origin
        /// DSN for the same establishment, date, regime and fraction. The second set is merged
        /// after the first through AddOrReplaceFromCollection, and the result is then filtered by
        /// VersementOpsDSNHelper.
        /// </summary>
        private UbiList<IVersementOpsDSN> GetVersementsOpsADeclarer(Guid idDSN)
        {
            UbiList<IVersementOpsDSN> versementsCotisationsEtablissementPourSalaries = PaieQueriesHelper.GetVersementsOpsCotisationsEtablissementGeneresParDSNDeclarante(this.etablissement.InstanceId,
                                                                                                                                                                    dateDeclaration,
                                                                                                                                                                    this.regime,
                                                                                                                                                                    this.numeroFraction,
                                                                                                                                                                    idDSN,
                                                                                                                                                                    mainManager,
                                                                                                                                                                    pourModification: false);

            UbiList<IVersementOpsDSN> versementsCotisationsEtablissementPourEtablissement = PaieQueriesHelper.GetVersementsOpsCotisationsEtablissementGeneresParDSNOrigine(this.etablissement.InstanceId,
                                                                                                                                                                          dateDeclaration,
                                                                                                                                                                          this.regime,
                                                                                                                                                                          this.numeroFraction,
                                                                                                                                                                          mainManager,
                                                                                                                                                                          pourModification: false);
            UbiList<IVersementOpsDSN> lesVersements = new UbiList<IVersementOpsDSN>();
            lesVersements.AddOrReplaceFromCollection(versementsCotisationsEtablissementPourSalaries.ToArray());
            lesVersements.AddOrReplaceFromCollection(versementsCotisationsEtablissementPourEtablissement.ToArray());
            //On supprime les versements cotisation qui ont été annulé et remplacé par une autre DSN
            lesVersements = VersementOpsDSNHelper.FiltreVersementsPourAnnuleEtRemplace(dsnPaie, lesVersements);

            return lesVersements;
        }

        /// <summary>
        /// Turns each payment to declare into a DSNCotisationEtablissementCached. Payments that
        /// EstMemeCotisation considers the same contribution are folded into one entry, and Update
        /// is applied to it for each of them. Order follows the first payment of each group.
        /// </summary>
        public List<DSNCotisationEtablissementCached> GetCotisationsADeclarer(Guid idDSN)
        {
            UbiList<IVersementOpsDSN> lesVersements = GetVersementsOpsADeclarer(idDSN);

            List<DSNCotisationEtablissementCached> lescotisations = new List<DSNCotisationEtablissementCached>();
            foreach (IVersementOpsDSN versement in lesVersements)
            {
                string idTechniqueAdhesion = null;
                string cle = null;
                // For OC organisms the adhesion id and key come from the OPS matched to the
                // payment; with no match both stay null.
                if (DSNPaieHelper.EstOrganismeOC(versement.TypeOrganisme))
                {
                    InfosOps infosOps = InfosOps.FindOpsFromVersement(this.listeOps, versement);
                    if (infosOps != null)
                    {
                        idTechniqueAdhesion = infosOps.IdTechniqueAdhesion.ToString();
                        cle = infosOps.Cle;
                    }
                }
                else
                {
                    // For other organisms the OPS id serves as both the adhesion id and the key.
                    idTechniqueAdhesion = versement.IdOps;
                    cle = idTechniqueAdhesion;
                }

                DSNCotisationEtablissementCached cotisationVersement = new DSNCotisationEtablissementCached(versement,
                                                                                                            idTechniqueAdhesion,
                                                                                                            cle);


                // Linear search over the entries built so far; the first entry that
                // EstMemeCotisation accepts collects this payment.
                DSNCotisationEtablissementCached cotisationCached = lescotisations.Where(c => c.EstMemeCotisation(cotisationVersement)).FirstOrDefault();

                if (cotisationCached == null)
                {
                    cotisationCached = cotisationVersement;
                    lescotisations.Add(cotisationCached);
                }

                // Update is also called for the payment that just created the entry, not only for
                // later payments merged into it.
                cotisationCached.Update(versement);

            }

            return lescotisations;
        }


        #endregion

    }
}
