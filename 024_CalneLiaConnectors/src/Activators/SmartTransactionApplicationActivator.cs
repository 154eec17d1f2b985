/*
 * Enables the smart transaction application at site level and at company level. Site enabling is
 * refused unless the current localisation is one of six accepted codes. Once the site is enabled
 * or disabled, the site's electronic invoicing automation flag is toggled and two scheduled tasks
 * are added or removed. Company enabling registers the company with the authentication service
 * only when no company information is stored yet. During that registration, the company's country
 * name is mapped to an ISO 3166-1 alpha-3 code.
 */
using CalneLia.AuthService.Models.Auth;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Exceptions.AuthService;
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.Core.Services.Auth;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.DataLayer.Impl;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Model.Site;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using PlannerTask = LanvaFen.EspaceExpert.TasksPlanner.Task;
using TaskTools = LanvaFen.EspaceExpert.TasksPlanner.TaskTools;

namespace CalneLia.Connectors.Activators
{
    public class SmartTransactionApplicationActivator : BaseApplicationActivator
    {
        /// <summary>
        /// These are the accepted localisation codes. IsFrLocalisation matches them with
        /// List.Contains, so a code differing in case or spacing is rejected.
        /// </summary>
        private static readonly List<string> Localisation = new List<string>
        {
            "FR",
            "RE",
            "GF",
            "MQ",
            "GP",
            "YT"
        };

        public SmartTransactionApplicationActivator(Guid applicationId, string applicationName, string applicationType, ICloudConnectorService cloudConnectorService, ILogger logger)
           : base(applicationId, applicationName, applicationType, cloudConnectorService, logger)
        {
            // The service is taken from the site once, at construction, so every company
            // registration done by this activator goes through that same instance.
            AuthService = SiteCoala.siteCoalaClass._LeSite().AuthService;
        }

        private IAuthService AuthService { get; }

        public override async Task<bool> OnSiteEnablingAsync(IEntityRole accountancyPractice)
        {
            // Returning false is the only refusal path. The user sees a stop dialog, and the error
            // is logged only if a logger exists.
            if (!IsFrLocalisation())
            {
                CoalaCommonDialog.MessageStop_("L'application est disponible uniquement pour les localisations suivantes :\nFrance (FR), Guadeloupe (GP), Martinique (MQ), Guyane (GF), Réunion (RE), Mayotte (YT)", null, null);
                Logger?.Error("The localization must be French.");
                return false;
            }

            return true;
        }

        public override Task OnSiteEnabledAsync(IEntityRole accountancyPractice)
        {
            // Enable automatisation facture electronique
            var siteService = SiteCoala.siteCoalaClass._LeSite().SiteService;
            var site = siteService.GetSite();

            // With no site record, the flag update is skipped but the two scheduled tasks are
            // still added.
            if (site != null)
            {
                site.IsAutomatisationFactureElectroniqueEnabled = true;
                siteService.UpdateSite(site);
            }

            AddOrRemoveEinvoicingTask(true);

            return Task.CompletedTask;
        }

        public override Task OnSiteDisabledAsync()
        {
            // Disable automatisation facture electronique
            var siteService = SiteCoala.siteCoalaClass._LeSite().SiteService;
            var site = siteService.GetSite();

            if (site != null)
            {
                site.IsAutomatisationFactureElectroniqueEnabled = false;
                siteService.UpdateSite(site);
            }

            // The tasks are removed even when no site record exists, mirroring OnSiteEnabledAsync.
            AddOrRemoveEinvoicingTask(false);

            return Task.CompletedTask;
        }

        private void AddOrRemoveEinvoicingTask(bool add)
        {
            var sharedTasks = TaskTools.GetSharedTasks();
            var tasks = TaskTools.GetTasks(sharedTasks);
            // One task object is set up for the first add and then reconfigured for the second.
            // The two schedules differ only in the hour: 7 for posting, 8 for the external import.
            var task = new PlannerTask();

            if (add)
            {
                task.DayOfMonth = "*";
                task.DayOfWeek = "Tous les jours";
                task.Hour = "7";
                task.Minute = "*";
                task.Month = "Tous les mois";
                TaskTools.AddTask("Comptabilisation Factures électroniques", sharedTasks, tasks, task);

                task.DayOfMonth = "*";
                task.DayOfWeek = "Tous les jours";
                task.Hour = "8";
                task.Minute = "*";
                task.Month = "Tous les mois";
                TaskTools.AddTask("Import des factures externes", sharedTasks, tasks, task);
                return;
            }

            // Removal matches tasks by name in the current list, so these two names must stay
            // identical to the ones used when adding.
            TaskTools.RemoveTask("Comptabilisation Factures électroniques", tasks);
            TaskTools.RemoveTask("Import des factures externes", tasks);
        }

        private bool IsFrLocalisation()
        {
            var localisationManager = new LocalisationManager();
            // A missing current localisation becomes an empty code, which is not in the list, so
            // the check returns false.
            var localisationCode = localisationManager.GetCurrentLocalisation() == null ? "" : localisationManager.GetCurrentLocalisation().Code;
            return Localisation.Contains(localisationCode);
        }

        public override async Task<bool> OnCompanyEnablingAsync(IEntityRole accountancyPractice, ICompanyRole company)
        {
            var companyInfosStorage = new CompanyInfosStorage(CloudConnectorService.ContactsService, company);
            // This read happens outside the try, so a failure while reading the stored information
            // propagates instead of returning false.
            var companyInfos = await companyInfosStorage.ReadAsync().ConfigureAwait(false);

            // When company information is already stored, no creation is attempted and enabling
            // succeeds.
            if (companyInfos == null)
            {
                try
                {
                    string countryIsoCode = null;
                    // Country stays null when the person's country is blank or not found. The
                    // lookup needs an exact match on the country name, so a value with different
                    // case or spacing finds nothing.
                    if (!string.IsNullOrWhiteSpace(company.CompanyPerson.Country))
                    {
                        var pays = new ContactsService()
                            .GetPaysIsoCollection()?
                            .FirstOrDefault(p => p.Pays == company.CompanyPerson.Country);
                        if (pays != null)
                        {
                            countryIsoCode = pays.PayCodePaysISO_3166_1_Alpha_3;
                        }
                    }

                    var createCompanyCommand = new CreateCompany
                    {
                        ExternalId = company.InstitutionId,
                        Name = company.DisplayName,
                        ContactTelNo = company.CompanyPerson.Phone1,
                        ContactEmail = company.CompanyPerson.Email,
                        Address = new Address
                        {
                            AddressLine1 = company.CompanyPerson.Address1,
                            AddressLine2 = company.CompanyPerson.Address2,
                            PostalCode = company.CompanyPerson.ZipCode,
                            Country = countryIsoCode
                        }
                    };

                    await AuthService.CreateCompanyAsync(createCompanyCommand, companyInfosStorage).ConfigureAwait(false);
                }
                catch (AuthServiceException exception)
                {
                    // Only AuthServiceException is turned into a logged false result. Any other
                    // exception propagates to the caller.
                    Logger?.Error("Create company failed", exception);
                    return false;
                }
            }

            return true;
        }
    }
}
