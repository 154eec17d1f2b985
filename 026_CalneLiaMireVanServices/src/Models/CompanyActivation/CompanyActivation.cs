/*
 * Represents one company in a batch and carries out the checks and the single-application
 * activation or deactivation for it, logging each outcome under a header written once. The batch
 * owner must set Logger, the dictionary, TreatError, ArchivLibra, SelectedApplication and
 * ApplicationControl first. It then calls TestDatasCompany, then the matching activated or
 * not-activated test, then ActivationApplication or DesactivationApplication. Each error passes
 * through AddErrorOnLog, which raises ErrorOnCompany, and the caller reads that flag to skip later
 * steps. The cloud call's outcome is mapped to a notification text, followed by any messages the
 * activation helper and the cloud service collected.
 */
using System;
using System.Text;
using CalneLia.Core.Log;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Gui.Forms.CloudConnector;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.Core.Model.Common;
using System.Collections.Generic;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Services;
using CalneLia.Kernel.Gui.Controls.CloudConnector;
using CalneLia.Kernel.Gui.Forms.CloudConnector.Activation;
using CalneLia.Kernel.Model.Contact;
using CalneLia.Core.Model.Contact;

namespace CalneLia.MireVan.Services.Models.CompanyActivation
{
    /// <summary>
    /// Classe pour chaque dossier
    /// </summary>
    public class CompanyActivation
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public string Siren { get; set; }

        public string Siret { get; set; }

        /// <summary>
        /// Filled by whoever builds the instance; nothing in this class reads it.
        /// </summary>
        public Guid CloudConnectorId { get; set; }

        /// <summary>
        /// Must be non-empty: TestDatasCompany rejects Guid.Empty, and the activation checks look
        /// up the application status with it.
        /// </summary>
        public Guid IdEtablissement { get; set; }

        public string GroupCompany { get; set; }

        public Log4NetLogger Logger { get; set; }

        /// <summary>
        /// Ensures the company header is logged once, before the first message of any level.
        /// </summary>
        private bool IsEnteteCompanyWritten { get; set; }

        /// <summary>
        /// Set by AddErrorOnLog and by TestDatasCompany. Nothing here clears it, so the first error
        /// carries through every later step of this instance.
        /// </summary>
        public bool ErrorOnCompany { get; set; }

        /// <summary>
        /// Raised when a warning, info or debug message from the cloud service is logged; it is not
        /// read in this class.
        /// </summary>
        public bool DebugOnCompany { get; set; }

        /// <summary>
        /// Scratch builder, replaced by a new one before each message.
        /// </summary>
        private StringBuilder Sb { get; set; }

        /// <summary>
        /// Nested Guid maps supplied by the batch and passed as-is to ArchivLibra to tell whether
        /// the application is active for IdEtablissement.
        /// </summary>
        public Dictionary<Guid, Dictionary<Guid, Guid>> DicoApplicationsIdEtablisstCompanies { get; set; }

        public ArchivLibrary ArchivLibra { get; set; }

        public IApplication SelectedApplication { get; set; }

        public CloudConnectorApplicationControl ApplicationControl { get; set; }

        public TreatError TreatError { get; set; }

        /// <summary>
        /// Every flag starts false, so a fresh instance has logged nothing and holds no error.
        /// </summary>
        public CompanyActivation()
        {
            IsEnteteCompanyWritten = false;
            ErrorOnCompany = false;
            DebugOnCompany = false;
        }

        private void WriteEnteteDatasCompanyOnLog()
        {
            if (!IsEnteteCompanyWritten)
            {
                // Produces a blank line, then "****************** Dossier " followed by code /
                // name / group, with " / " and the Siren added only when it is not blank, and a
                // closing period.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine();
                sb.Append("****************** Dossier " + Code + " / " + Name + " / " + GroupCompany);
                if (!string.IsNullOrWhiteSpace(Siren))
                {
                    sb.Append(" / " + Siren);
                }
                sb.Append(".");
                Logger.Info(sb.ToString());
                IsEnteteCompanyWritten = true;
            }
        }

        private void AddDebugOnLog(StringBuilder sb)
        {
            // Sets the flag before logging, so a message at debug level still marks the company.
            DebugOnCompany = true;
            WriteEnteteDatasCompanyOnLog();
            sb.AppendLine();
            Logger.Debug(sb.ToString());
        }

        /// <summary>
        /// The flag is set before logging. A trailing blank line separates the error entry from the
        /// next one.
        /// </summary>
        private void AddErrorOnLog(StringBuilder sb)
        {
            ErrorOnCompany = true;
            WriteEnteteDatasCompanyOnLog();
            sb.AppendLine();
            Logger.Error(sb.ToString());
        }

        /// <summary>
        /// Info leaves the error flag untouched and adds no trailing blank line.
        /// </summary>
        private void AddInfoOnLog(StringBuilder sb)
        {
            WriteEnteteDatasCompanyOnLog();
            Logger.Info(sb.ToString());
        }

        /// <summary>
        /// Check si le dossier est utilisé par un utilisateur
        /// </summary>
        private bool TestIfCompanyIsLocked(Dossier dossierCoala)
        {
            // Returns true when the company cannot be used: either users hold its folder, or the
            // check itself failed. Each case also logs an error.
            var collusers = new System.Collections.ArrayList();
            var valRetour = false;
            try
            {
                var typeFichier = "Le dossier ne peut être pris en compte car bloqué / verrouillé / extrait par : ";
                // A false result means access is refused, and collusers has been filled with the
                // names of the users holding the folder.
                if (!UsersLockUnLock.RightOnClusterCoala(dossierCoala.Repertoire, ref collusers))
                {
                    var first = true;
                    // Joins the names with ", ", so two holders produce "... par : A, B".
                    foreach (string e in collusers)
                    {
                        if (first)
                        {
                            first = false;
                        }
                        else
                        {
                            typeFichier += ", ";
                        }
                        typeFichier += e;
                    }

                    Sb = new StringBuilder();
                    Sb.Append(typeFichier);
                    AddErrorOnLog(Sb);
                    valRetour = true;
                }
            }
            catch (Exception ex)
            {
                var message = "Il n'est pas possible de savoir si le dossier est verrouillé ou pas.";
                // The anonymous object passes the folder and code to TreatError, which builds the
                // text that is logged.
                var msgErr = TreatError.Error(message, ex, () => new { dossierCoala.Repertoire, Code });

                Sb = new StringBuilder();
                Sb.Append(msgErr);
                AddErrorOnLog(Sb);
                // When the lock state is unknown, the company is treated as locked and skipped.
                valRetour = true;
            }
            return valRetour;
        }

        public void TestDatasCompany()
        {
            // Looks the company up on the site by its code; a null result means no such company
            // exists.
            var dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(Code);
            if (dossier == null)
            {
                Sb = new StringBuilder();
                Sb.Append("Ce dossier n'existe pas.");
                AddErrorOnLog(Sb);
            }

            // This guard also keeps a null dossier from reaching the lock check.
            if (!ErrorOnCompany)
            {
                ErrorOnCompany = TestIfCompanyIsLocked(dossier);
            }

            // Checks stop at the first failure, so at most one of these error messages is logged
            // per call.
            if (!ErrorOnCompany && string.IsNullOrWhiteSpace(Siren))
            {
                Sb = new StringBuilder();
                Sb.Append("Ce dossier n'a pas de Siren.");
                AddErrorOnLog(Sb);
            }

            // A company without an establishment id cannot be looked up in the dictionary or
            // activated.
            if (!ErrorOnCompany && IdEtablissement == Guid.Empty)
            {
                Sb = new StringBuilder();
                Sb.Append("L'attribut 'IdEtablissement' de ce dossier n'est pas renseigné.");
                AddErrorOnLog(Sb);
            }
        }

        /// <summary>
        /// Flags an error when the application is already active for this establishment, which
        /// keeps activation from being repeated.
        /// </summary>
        public void TestIfApplicationDejaActivee()
        {
            if (ArchivLibra.IsApplicationActivatedOneCompany(DicoApplicationsIdEtablisstCompanies, SelectedApplication.Id, IdEtablissement))
            {
                Sb = new StringBuilder();
                Sb.Append("L'application '" + SelectedApplication.Name + "' est déjà activée pour ce dossier.");
                AddErrorOnLog(Sb);
            }
        }

        /// <summary>
        /// Flags an error when the application is not active, so deactivation only runs where there
        /// is something to disable.
        /// </summary>
        public void TestIfApplicationPasActivee()
        {
            if (!ArchivLibra.IsApplicationActivatedOneCompany(DicoApplicationsIdEtablisstCompanies, SelectedApplication.Id, IdEtablissement))
            {
                Sb = new StringBuilder();
                Sb.Append("L'application '" + SelectedApplication.Name + "' n'est pas activée pour ce dossier.");
                AddErrorOnLog(Sb);
            }
        }

        private void AddMessCloudConnectorService(ActivationApplicationLib aal, ICloudConnectorService cloudConnectorService)
        {
            // Relays the helper's own error buffer first, then the cloud service's messages by
            // severity.
            if (aal.ActivationApplicationAttrib.ExistsErrorOnSb)
            {
                AddErrorOnLog(aal.ActivationApplicationAttrib.SbError);
            }
            // Fatal and error messages go to the error log and mark the company.
            if (cloudConnectorService.AddTreatError.ExistsTreatFatal)
            {
                AddErrorOnLog(cloudConnectorService.AddTreatError.GetFatal());
            }
            if (cloudConnectorService.AddTreatError.ExistsTreatError)
            {
                AddErrorOnLog(cloudConnectorService.AddTreatError.GetError());
            }
            // Warning, info and debug messages are all written at debug level and do not mark the
            // company.
            if (cloudConnectorService.AddTreatError.ExistsTreatWarn)
            {
                AddDebugOnLog(cloudConnectorService.AddTreatError.GetWarn());
            }
            if (cloudConnectorService.AddTreatError.ExistsTreatInfo)
            {
                AddDebugOnLog(cloudConnectorService.AddTreatError.GetInfo());
            }
            if (cloudConnectorService.AddTreatError.ExistsTreatDebug)
            {
                AddDebugOnLog(cloudConnectorService.AddTreatError.GetDebug());
            }
        }


        /// <summary>
        /// Activation de l'application pour un dossier / établissement.
        /// </summary>
        public void ActivationApplication()
        {
            // Reads the company's contact record through its code: the code gives a company id,
            // and the contact service looks the company up by institution id. The application
            // entity is then found from that institution id.
            var contactService = SiteCoala.siteCoalaClass._LeSite().ContactsService;

            var aal = new ActivationApplicationLib();

            var CompanyId = CoalaManager.Instance.GetCompanyId(Code);

            var company = contactService.GetCompanyByInstitutionId(CompanyId);

            var applicationEntity = aal.GetApplicationEntity(company.InstitutionId, SelectedApplication);

            var cloudConnectorService = SiteCoala.siteCoalaClass._LeSite().CloudConnectorService;

            aal.ActivationApplicationAttrib.CloudConnectorService = cloudConnectorService;
            aal.ActivationApplicationAttrib.ApplicationToApplicate = SelectedApplication;
            aal.ActivationApplicationAttrib.ApplicationEntity = applicationEntity;
            aal.ActivationApplicationAttrib.Entity = aal.GetActivatedEntity();
            aal.ActivationApplicationAttrib.Company = company;
            // The CGU text and version come from the dialog's control, and the ?. leaves them null
            // when there is none.
            aal.ActivationApplicationAttrib.TextCgu = ApplicationControl?.TextCgu;
            aal.ActivationApplicationAttrib.VersionCgu = ApplicationControl?.VersionCgu;

            aal.ActivationApplicationAttrib.IsEntity = EnumActivationApplication.GroupListMono;
            aal.ActivationApplicationAttrib.CompanyCode = Code;

            // Each known outcome logs its notification: success as info, and both failure cases as
            // errors.
            switch (aal.ActivatedApplicationOneCompany())
            {
                case EnumActivatedApplication.Success:
                    Sb = new StringBuilder();
                    Sb.Append(aal.GetNotifyEnableApplicationSucceeded());
                    AddInfoOnLog(Sb);
                    break;

                case EnumActivatedApplication.Failed:
                    Sb = new StringBuilder();
                    Sb.Append(aal.GetNotifyEnableApplicationFailed());
                    AddErrorOnLog(Sb);
                    break;

                case EnumActivatedApplication.FailedWithCompanyCreationError:
                    Sb = new StringBuilder();
                    Sb.Append(aal.GetNotifyEnableApplicationFailedWithCompanyCreationError());
                    AddErrorOnLog(Sb);
                    break;
            }
            // Runs whatever the outcome, so messages gathered by the helper or the service are
            // logged even after success.
            AddMessCloudConnectorService(aal, cloudConnectorService);
        }

        /// <summary>
        /// Désactivation de l'application pour un dossier / établissement.
        /// </summary>
        public void DesactivationApplication()
        {
            // Same lookups as ActivationApplication; deactivation carries no CGU data but sends
            // the institution id explicitly.
            var contactService = SiteCoala.siteCoalaClass._LeSite().ContactsService;

            var aal = new ActivationApplicationLib();

            var CompanyId = CoalaManager.Instance.GetCompanyId(Code);

            var company = contactService.GetCompanyByInstitutionId(CompanyId);

            var applicationEntity = aal.GetApplicationEntity(company.InstitutionId, SelectedApplication);

            var cloudConnectorService = SiteCoala.siteCoalaClass._LeSite().CloudConnectorService;

            aal.ActivationApplicationAttrib.CloudConnectorService = cloudConnectorService;
            aal.ActivationApplicationAttrib.ApplicationToApplicate = SelectedApplication;
            aal.ActivationApplicationAttrib.ApplicationEntity = applicationEntity;
            aal.ActivationApplicationAttrib.Entity = aal.GetActivatedEntity();
            aal.ActivationApplicationAttrib.Company = company;
            // The deactivation mode tells the shared helper which operation this attribute set is
            // for.
            aal.ActivationApplicationAttrib.IsEntity = EnumActivationApplication.GroupListMonoDesactivate;
            aal.ActivationApplicationAttrib.CompanyCode = Code;
            aal.ActivationApplicationAttrib.InstitutionId = company.InstitutionId;

            // Outcomes map as in activation: success is logged as info, and Failed and FailedError
            // as errors.
            switch (aal.DesactivatedApplicationOneCompany())
            {
                case EnumDesactivatedApplication.Success:
                    Sb = new StringBuilder();
                    Sb.Append(aal.GetNotifyDisableApplicationSucceeded());
                    AddInfoOnLog(Sb);
                    break;

                case EnumDesactivatedApplication.Failed:
                    Sb = new StringBuilder();
                    Sb.Append(aal.GetNotifyDisableApplicationFailed());
                    AddErrorOnLog(Sb);
                    break;

                case EnumDesactivatedApplication.FailedError:
                    Sb = new StringBuilder();
                    Sb.Append(aal.GetNotifyDisableApplicationFailedError());
                    AddErrorOnLog(Sb);
                    break;
            }
            // Helper and service messages are appended after the outcome on every path.
            AddMessCloudConnectorService(aal, cloudConnectorService);
        }
    }
}
