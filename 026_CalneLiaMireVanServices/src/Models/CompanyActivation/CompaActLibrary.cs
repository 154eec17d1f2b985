/*
 * Runs a batch activation or deactivation of one chosen cloud application over a list of
 * companies, and writes a timestamped text report under the site's local connectors folder.
 * ActivateCompanies and DesactivateCompanies share one flow. They reset the counters, create the
 * file logger, and let the user pick and validate an application in a dialog. Then, for each
 * company, they hand over the shared logger, dictionary, error helper, archive library and
 * application, run its checks, and perform the operation only when no check has flagged an error.
 * Between companies the site database is committed and discarded at a set rate, and a label shows
 * progress. At the end the report opens if it is non-empty or is deleted if empty, a final commit
 * runs, and the label is cleared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Gui.Controls.CloudConnector;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Forms.CloudConnector;
using CalneLia.Kernel.Gui.Forms.CloudConnector.Activation;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services.Models.CompanyActivation
{
    /// <summary>
    /// Traitements des dossiers pour l'activation et la désactivation des applications
    /// </summary>
    public class CompaActLibrary
    {
        /// <summary>
        /// Expression 'GED - Application d'un modèle'
        /// </summary>
        public const string exprGEDApplicationModele = "GED - Application d'un modèle";

        /// <summary>
        /// Action sur la grille : cocher les lignes sélectionnées
        /// </summary>
        public const string gridCocherLignesSelectionnees = "Cocher les lignes sélectionnées";

        /// <summary>
        /// Action sur la grille : décocher les lignes sélectionnées
        /// </summary>
        public const string gridDecocherLignesSelectionnees = "Décocher les lignes sélectionnées";

        /// <summary>
        /// Action sur la grille : cocher toutes les lignes
        /// </summary>
        public const string gridCocherToutesLesLignes = "Cocher toutes les lignes";

        /// <summary>
        /// Action sur la grille : décocher toutes les lignes
        /// </summary>
        public const string gridDecocherToutesLesLignes = "Décocher toutes les lignes";

        #region Nom des colonnes pour le datarow

        //Premières colonnes de la grille pour les opérations sur les lignes
        public const string dataPropertyNameSelectionBy = "SelectionBy";
        /// <summary>
        /// Lock-state column names that follow SelectionBy, in the same order as the ordinals
        /// indexLockedColumn through indexLockedByExtColumn below.
        /// </summary>
        public const string dataPropertyNameLocked = "Locked";
        public const string dataPropertyNameLockedBy = "LockedBy";
        public const string dataPropertyNameLockedByMe = "LockedByMe";
        public const string dataPropertyNameLockedByExt = "LockedByExt";

        public const string dataPropertyNameCode = "Code";
        public const string dataPropertyNameName = "Name";
        public const string dataPropertyNameGroup = "Group";

        //Colonnes pour remplir le 'datatable'
        public const string dataPropertyNameInvoicesToProcessVisible = nameof(EnumCompaniesCaractere.InvoicesToProcessVisible);
        /// <summary>
        /// Most names below come from nameof on EnumCompaniesCaractere members, so each string
        /// equals the member identifier, e.g. "InvoicesToProcessInvisible". CountryCode,
        /// CompanyContributor and LeadersNumberOfChildrenInCharge are written as literals instead.
        /// </summary>
        public const string dataPropertyNameInvoicesToProcessInvisible = nameof(EnumCompaniesCaractere.InvoicesToProcessInvisible);
        public const string dataPropertyNameSiren = nameof(EnumCompaniesCaractere.Siren);
        public const string dataPropertyNameFullName = nameof(EnumCompaniesCaractere.FullName);
        public const string dataPropertyNameLogicalPath = nameof(EnumCompaniesCaractere.LogicalPath);
        public const string dataPropertyNameSiret = nameof(EnumCompaniesCaractere.Siret);
        public const string dataPropertyNameClosureMonth = nameof(EnumCompaniesCaractere.ClosureMonth);
        public const string dataPropertyNameLegalForm = nameof(EnumCompaniesCaractere.LegalForm);
        public const string dataPropertyNameType = nameof(EnumCompaniesCaractere.Type);
        public const string dataPropertyNameEmail = nameof(EnumCompaniesCaractere.Email);
        public const string dataPropertyNamePhone = nameof(EnumCompaniesCaractere.Phone);
        public const string dataPropertyNameCellPhone = nameof(EnumCompaniesCaractere.CellPhone);
        public const string dataPropertyNameFax = nameof(EnumCompaniesCaractere.Fax);
        public const string dataPropertyNameEntrepreneur = nameof(EnumCompaniesCaractere.Entrepreneur);
        public const string dataPropertyNameActivity = nameof(EnumCompaniesCaractere.Activity);
        public const string dataPropertyNameSignatoryAccountant = nameof(EnumCompaniesCaractere.SignatoryAccountant);
        public const string dataPropertyNameCountryCode = "CountryCode";
        public const string dataPropertyNameLeadersMatrimonialRegime = nameof(EnumCompaniesCaractere.LeadersMatrimonialRegime);
        public const string dataPropertyNameLeadersStatus = nameof(EnumCompaniesCaractere.LeadersStatus);
        public const string dataPropertyNameAdress1 = nameof(EnumCompaniesCaractere.Adress1);
        public const string dataPropertyNameAdress2 = nameof(EnumCompaniesCaractere.Adress2);
        public const string dataPropertyNameAdress3 = nameof(EnumCompaniesCaractere.Adress3);
        public const string dataPropertyNameZipCode = nameof(EnumCompaniesCaractere.ZipCode);
        public const string dataPropertyNameCity = nameof(EnumCompaniesCaractere.City);
        public const string dataPropertyNameApe = nameof(EnumCompaniesCaractere.Ape);
        public const string dataPropertyNameVatPeriod = nameof(EnumCompaniesCaractere.VatPeriod);
        public const string dataPropertyNameTaxSystem = nameof(EnumCompaniesCaractere.TaxSystem);
        public const string dataPropertyNameVatSystem = nameof(EnumCompaniesCaractere.VatSystem);
        public const string dataPropertyNameTaxStatus = nameof(EnumCompaniesCaractere.TaxStatus);
        public const string dataPropertyNameCompanyContributor = "CompanyContributor";
        public const string dataPropertyNameCompanyManager = nameof(EnumCompaniesCaractere.CompanyManager);
        public const string dataPropertyNameOutsideAdvice = nameof(EnumCompaniesCaractere.OutsideAdvice);
        public const string dataPropertyNameHeadOfService = nameof(EnumCompaniesCaractere.HeadOfService);
        public const string dataPropertyNameLegalRepresentative = nameof(EnumCompaniesCaractere.LegalRepresentative);
        public const string dataPropertyNameItManager = nameof(EnumCompaniesCaractere.ItManager);
        public const string dataPropertyNamePayrollManager = nameof(EnumCompaniesCaractere.PayrollManager);
        public const string dataPropertyNameStaffService = nameof(EnumCompaniesCaractere.StaffService);
        public const string dataPropertyNamePersonInCharge = nameof(EnumCompaniesCaractere.PersonInCharge);
        public const string dataPropertyNameCloudConnectorId = nameof(EnumCompaniesCaractere.CloudConnectorId);
        public const string dataPropertyNameIdEtablissement = nameof(EnumCompaniesCaractere.IdEtablissement);
        public const string dataPropertyNameClosureDate = nameof(EnumCompaniesCaractere.ClosureDate);
        public const string dataPropertyNameLeadersNumberOfChildrenInCharge = "LeadersNumberOfChildrenInCharge";

        /// <summary>
        /// Composite format pattern: formatting it with 3 gives "FreeZone3".
        /// </summary>
        public const string dataPropertyNameFreeZoneAcc = "FreeZone{0}";
        public const string columnNameCodeDossier = "CodeColumn";
        public const string columnNameNameColumn = "NameColumn";
        public const string gridNameWGridCompaActForm = "WGridCompaActForm";
        public const string gridNameWGridCompaniesForm = "WGridCompaniesForm";
        #endregion

        #region Index des ordinaux des colonnes de la grille

        /// <summary>
        /// Ordinal positions of the leading grid columns, following the order of the names
        /// SelectionBy, Locked, LockedBy, LockedByMe, LockedByExt, Code, Name and Group, with Siren
        /// at 8.
        /// </summary>
        public const int indexSelectionByColumn = 0;
        public const int indexLockedColumn = 1;
        public const int indexLockedByColumn = 2;
        public const int indexLockedByMeColumn = 3;
        public const int indexLockedByExtColumn = 4;
        public const int indexCodeColumn = 5;
        public const int indexNameColumn = 6;
        public const int indexGroupColumn = 7;
        public const int indexSirenColumn = 8;

        #endregion

        #region Colonnes du tableau de gestion et vues pour la colonne 'dossier problématique'

        /// <summary>
        /// These belong to the management-table region, not to the grid ordinals above, even though
        /// those ordinals also use 5 and 6 for Code and Name.
        /// </summary>
        public const int indexInvoicesToProcessColumnVisible = 5;
        public const int indexInvoicesToProcessColumnInvisible = 6;
        public const string termLibre = "Libre";
        public const string termPris = "Pris";
        public const string termPortable = "Portable";
        public const string termFichier = "Fichier";
        public const string termInvoicesToProcessValueOui = "Oui";
        public const string termInvoicesToProcessValueNon = "Non";

        #endregion

        /// <summary>
        /// Expression 'Activation dossiers'
        /// </summary>
        public const string exprActivationDossiers = "Activation dossiers";

        /// <summary>
        /// Expression 'Désactivation dossiers'
        /// </summary>
        public const string exprDesactivationDossiers = "Désactivation dossiers";

        public const string exprActiveX = "Activé";

        public const string exprNoActive = "Non activé";

        public const string exprDossierActivation = "Activation dossier : ";

        public const string exprDossierDesactivation = "Désactivation dossier : ";

        /// <summary>
        /// Délai en millisecondes pour l'attente
        /// </summary>
        public const int delayForWaiting = 60;

        private const int frequencyCommitDiscardActivation = 1;

        /// <summary>
        /// Rate passed to RecycleMemory by DesactivateCompanies. The counter is reset to 1 after
        /// each commit, so commits fall after the 13th, 25th and 37th company, and so on.
        /// </summary>
        private const int frequencyCommitDiscardDesactivation = 12;

        #region Propriétés

        /// <summary>
        /// Nested Guid maps handed unchanged to every company, where
        /// ArchivLibra.IsApplicationActivatedOneCompany reads them with the application id and the
        /// company's IdEtablissement.
        /// </summary>
        private Dictionary<Guid, Dictionary<Guid, Guid>> DicoApplicationsIdEtablisstCompanies { get; }

        private ArchivLibrary ArchivLibra { get; set; }

        /// <summary>
        /// Chooses the log file prefix and the progress label text; it is set only by the
        /// four-argument constructor.
        /// </summary>
        private EnumCompaniesTypeActivation TypeOperation { get; set; }

        private Log4NetLogger Logger { get; set; }

        /// <summary>
        /// Full path of the current batch report; InitializeLogger sets it and OpenFileLog reads it
        /// afterwards.
        /// </summary>
        private string PathFileNameLog { get; set; }

        /// <summary>
        /// Application picked in the dialog; every company in the batch receives this same
        /// instance.
        /// </summary>
        private IApplication SelectedApplication { get; set; }

        /// <summary>
        /// Control returned by the dialog and passed to each company, whose activation reads the
        /// CGU text and version from it.
        /// </summary>
        public CloudConnectorApplicationControl ApplicationControl { get; set; }

        /// <summary>
        /// Number of companies counted since the last commit-and-discard; see RecycleMemory.
        /// </summary>
        private int NbRecyclerMemoire { get; set; }

        private int NbLoadCloudConnectorService { get; set; }

        private int NbEntitiesSelected { get; set; }

        /// <summary>
        /// Position of the company now shown, raised before display so the first company reads "1 /
        /// N".
        /// </summary>
        private int CounterCurrentEntity { get; set; }

        private Label CounterLabel { get; set; }

        /// <summary>
        /// One error helper shared by all companies of the batch, so their formatted errors come
        /// from the same object.
        /// </summary>
        private TreatError TreatError { get; set; }

        #endregion

        /// <summary>
        /// The batch methods depend on the label, operation type and error helper set here. The
        /// parameterless constructor leaves them unset.
        /// </summary>
        public CompaActLibrary(Dictionary<Guid, Dictionary<Guid, Guid>> dicoApplicationsIdEtablisstCompanies,
            ArchivLibrary archivLibra, EnumCompaniesTypeActivation typeOperation, Label counterLabel)
        {
            DicoApplicationsIdEtablisstCompanies = dicoApplicationsIdEtablisstCompanies;
            ArchivLibra = archivLibra;
            TypeOperation = typeOperation;
            CounterLabel = counterLabel;
            TreatError = new TreatError();
        }

        public CompaActLibrary()
        {
        }

        /// <summary>
        /// Builds "local\connecteurs" under the site directory and creates it when missing, so the
        /// log file can be written there.
        /// </summary>
        public string PathLocalConnecteurs()
        {
            var pathLocal = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local\\connecteurs");
            if (!Directory.Exists(pathLocal))
            {
                Directory.CreateDirectory(pathLocal);
            }
            return pathLocal;
        }

        /// <summary>
        /// Activation gives "Activation" and Desactivation gives "Desactivation". Any other value
        /// leaves an empty prefix, so the log name starts with "Dossiers_".
        /// </summary>
        private string GetStartFileNameLog()
        {
            string valRetour = string.Empty;

            switch (TypeOperation)
            {
                case EnumCompaniesTypeActivation.Activation:
                    valRetour = "Activation";
                    break;
                case EnumCompaniesTypeActivation.Desactivation:
                    valRetour = "Desactivation";
                    break;
            }
            return valRetour;
        }

        private bool InitializeLogger()
        {
            var valRetour = true;
            try
            {
                // The name is the prefix, then "Dossiers_", the date as yyyyMMdd, an underscore,
                // the time as HHmmss, and ".txt". For example, an activation gives
                // "ActivationDossiers_" followed by those stamps. The seconds in the stamp keep
                // runs in the same minute apart.
                var fileNameLog = GetStartFileNameLog() + "Dossiers_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("HHmmss") + ".txt";
                PathFileNameLog = Path.Combine(PathLocalConnecteurs(), fileNameLog);
                Logger = new Log4NetLogger("FileLogger", PathFileNameLog);
            }
            catch (Exception ex)
            {
                // A failure is shown in a dialog and returns false, so the caller skips the whole
                // batch but still runs its final commit.
                valRetour = false;
                ex.SignalerException(true);
                var exceptionBox = new ExceptionBox(ex);
                exceptionBox.ShowDialog();
            }
            return valRetour;
        }

        private void OpenFileLog()
        {
            try
            {
                // The file may not exist when nothing was logged, hence the existence check.
                if (File.Exists(PathFileNameLog))
                {
                    var infoFile = new FileInfo(PathFileNameLog);
                    if (infoFile.Length > 0)
                    {
                        // A report with content is opened for the user through the archive
                        // library.
                        ArchivLibra.OpenDocument(PathFileNameLog);
                    }
                    else
                    {
                        // An empty report is removed so that no blank file stays in the connectors
                        // folder.
                        infoFile.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.SignalerException(true);
                var exceptionBox = new ExceptionBox(ex);
                exceptionBox.ShowDialog();
            }
        }

        /// <summary>
        /// Flushes pending database work and discards cached objects to free memory during long
        /// batches.
        /// </summary>
        private void CommitAndDiscard()
        {
            try
            {
                // The flag is raised before the call so the commit is not skipped. The ?. makes
                // the call a no-op when no site is loaded.
                DataBaseEs.CommitRequired = true;
                SiteCoala.siteCoalaClass._LeSite()?.Database.CommitAndDiscard();
            }
            catch (OutOfMemoryException ex)
            {
                // Out-of-memory is treated as fatal: it is logged, the user is told that companies
                // already done stay done and that the report is available, and the application is
                // asked to exit.
                Logger.Error($"Erreur OutOfMemory suite au CommitAndDiscard.{Environment.NewLine}{ex}");
                CoalaCommonDialog.MessageInfo_("Erreur, il n'y a plus de mémoire de disponible pour continuer le traitement." + Environment.NewLine +
                    "L'application va se fermer." + Environment.NewLine +
                    "Les dossiers déjà activés le resteront." + Environment.NewLine +
                    "Nous vous conseillons de reprendre le traitement en filtrant sur les dossiers non activés." + Environment.NewLine + Environment.NewLine +
                    "Le rapport en cours sera disponible en cliquant sur le bouton Rapports.");
                Application.Exit();
            }
            catch (Exception ex)
            {
                // Any other failure is only logged, and the batch carries on with the next
                // company.
                Logger.Error($"Erreur suite au CommitAndDiscard.{Environment.NewLine}{ex}.");
            }
        }

        /// <summary>
        /// Counts one call, and once the count exceeds frequency it commits and sets the count back
        /// to 1. With frequency 1, the first call only counts to 1, and every later call reaches 2
        /// and commits.
        /// </summary>
        private void RecycleMemory(int frequency)
        {
            NbRecyclerMemoire++;
            if (NbRecyclerMemoire > frequency)
            {
                CommitAndDiscard();
                NbRecyclerMemoire = 1;
            }
        }

        /// <summary>
        /// First report line of a batch, naming the operation, the application and its editor.
        /// </summary>
        private void WriteApplicationOnFileLog()
        {
            Logger.Info(GetStartFileNameLog() + " multi dossiers. Application choisie '" + SelectedApplication.Name + "' / '" + SelectedApplication.EditorName + "'.");
        }

        /// <summary>
        /// Label text is the operation phrase, the company name and code, then "Progression :
        /// current / total". The 3rd of 10 companies shows "3 / 10". Refresh repaints at once
        /// instead of waiting for the message loop.
        /// </summary>
        private void DisplayCounterCompany(CompanyActivation company)
        {
            var txtOper = string.Empty;
            var valOper = TypeOperation;
            switch (valOper)
            {
                case EnumCompaniesTypeActivation.Activation:
                    txtOper = exprDossierActivation;
                    break;
                case EnumCompaniesTypeActivation.Desactivation:
                    txtOper = exprDossierDesactivation;
                    break;
            }
            CounterCurrentEntity++;
            txtOper += company.Name + " - " + company.Code + " ; Progression : " + CounterCurrentEntity + " / " + NbEntitiesSelected;
            CounterLabel.Text = txtOper;
            CounterLabel.Refresh();
        }

        private void RazCounterCompany()
        {
            CounterLabel.Text = string.Empty;
            CounterLabel.Refresh();
        }

        /// <summary>
        /// Resets per-batch state so a reused instance restarts its progress at 1 and its commit
        /// count at 0.
        /// </summary>
        private void InitializeCounters(List<CompanyActivation> entitiesSelected)
        {
            NbRecyclerMemoire = 0;
            CounterCurrentEntity = 0;
            NbLoadCloudConnectorService = 0;
            NbEntitiesSelected = entitiesSelected.Count;
        }

        /// <summary>
        /// Activation des dossiers.
        /// </summary>
        /// <param name="owner">Parent de la ($window.Form_Selection_Application)</param>
        /// <param name="entitiesSelected">Liste des dossiers à traiter</param>
        public bool ActivateCompanies(IWin32Window owner, List<CompanyActivation> entitiesSelected)
        {
            // Returns true once at least one company reached the activation call, whatever that
            // call's outcome; cancelling the dialog or failing every check returns false.
            var valRetour = false;

            InitializeCounters(entitiesSelected);

            // Without a logger, nothing is processed, because every company writes through it.
            if (InitializeLogger())
            {
                var aal = new ActivationApplicationLib();
                aal.OpenCloudConnectorWindows(EnumActivationApplication.GroupListMono, owner, true);

                // If the user cancels or the application is not validated, no company is touched,
                // and OpenFileLog then finds no report or deletes an empty one.
                if (aal.SelectedApplication != null && aal.IsApplicationValidatedControl)
                {
                    SelectedApplication = aal.SelectedApplication;
                    ApplicationControl = aal.ApplicationControl;
                    WriteApplicationOnFileLog();

                    foreach (var company in entitiesSelected)
                    {
                        // The counter advances before the checks, so companies that fail a check
                        // still count toward the progress.
                        DisplayCounterCompany(company);
                        // Shared state must be handed over before the checks, because they log
                        // through Logger and read the dictionary and application.
                        company.Logger = Logger;
                        company.DicoApplicationsIdEtablisstCompanies = DicoApplicationsIdEtablisstCompanies;
                        company.TreatError = TreatError;
                        company.ArchivLibra = ArchivLibra;
                        company.SelectedApplication = SelectedApplication;
                        company.ApplicationControl = ApplicationControl;

                        //Recherche de chaque dossier / établissement
                        company.TestDatasCompany();
                        // Each step runs only if the previous one flagged no error: first the data
                        // and lock checks, then the already-activated check, then the activation.
                        if (!company.ErrorOnCompany)
                        {
                            company.TestIfApplicationDejaActivee();
                        }
                        if (!company.ErrorOnCompany)
                        {
                            company.ActivationApplication();
                            valRetour = true;
                            // Pauses 60 ms after each activation attempt.
                            System.Threading.Thread.Sleep(delayForWaiting);
                        }
                        // Passes a literal 1, so from the second company on, every company
                        // triggers a commit-and-discard.
                        RecycleMemory(1);
                    }
                }
                // Runs only when a logger was created, showing or deleting that batch's report.
                OpenFileLog();
            }
            // Runs on every path, including a failed logger or a cancelled dialog, and then clears
            // the progress label.
            CommitAndDiscard();
            RazCounterCompany();

            return valRetour;
        }

        /// <summary>
        /// Désactivation des dossiers.
        /// </summary>
        /// <param name="owner">Parent de la ($window.Form_Selection_Application)</param>
        /// <param name="entitiesSelected">Liste des dossiers à traiter</param>
        public bool DesactivateCompanies(IWin32Window owner, List<CompanyActivation> entitiesSelected)
        {
            // Same flow as ActivateCompanies, with the deactivation dialog mode and the opposite
            // activation check.
            var valRetour = false;

            InitializeCounters(entitiesSelected);

            if (InitializeLogger())
            {
                var aal = new ActivationApplicationLib();
                aal.OpenCloudConnectorWindows(EnumActivationApplication.GroupListMonoDesactivate, owner, true);

                // Also asks the user to confirm disabling the application for the given number of
                // companies; declining skips every company.
                if (aal.SelectedApplication != null && aal.IsApplicationValidatedControl && aal.AskUserToConfirmDisablingOneCompanyApplication(aal.SelectedApplication, entitiesSelected.Count))
                {
                    SelectedApplication = aal.SelectedApplication;
                    ApplicationControl = aal.ApplicationControl;
                    WriteApplicationOnFileLog();

                    foreach (var company in entitiesSelected)
                    {
                        DisplayCounterCompany(company);
                        company.Logger = Logger;
                        company.DicoApplicationsIdEtablisstCompanies = DicoApplicationsIdEtablisstCompanies;
                        company.TreatError = TreatError;
                        company.ArchivLibra = ArchivLibra;
                        company.SelectedApplication = SelectedApplication;
                        company.ApplicationControl = ApplicationControl;

                        //Recherche de chaque dossier / établissement
                        company.TestDatasCompany();
                        if (!company.ErrorOnCompany)
                        {
                            company.TestIfApplicationPasActivee();
                        }
                        if (!company.ErrorOnCompany)
                        {
                            company.DesactivationApplication();
                            // True as soon as one company reached the deactivation call, whatever
                            // its result.
                            valRetour = true;
                            System.Threading.Thread.Sleep(delayForWaiting);
                        }
                        // Commits less often than activation: see
                        // frequencyCommitDiscardDesactivation for the resulting 13th, 25th, ...
                        // pattern.
                        RecycleMemory(frequencyCommitDiscardDesactivation);
                    }
                }
                OpenFileLog();
            }
            // As in activation, this final commit and label reset run on every path.
            CommitAndDiscard();
            RazCounterCompany();

            return valRetour;
        }
    }
}
