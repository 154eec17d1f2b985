/*
 * Runs the cloud connector's "activated" configuration events once per accounting period of a
 * company, but only when that company's configuration for the application asks for the
 * accountingPeriod context. The number of periods comes from the practice's application options
 * and falls back to PeriodsCount. For each period the context is set to that period before the
 * events are executed, so these two calls must stay in that order.
 */
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Site;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CalneLia.Connectors.Activators
{
    public class AccountingApplicationActivator : BaseApplicationActivator
    {
        /// <summary>
        /// Compared with the context name the cloud connector returns; any other name makes
        /// OnCompanyEnabledAsync do nothing.
        /// </summary>
        public const string ContextName = "accountingPeriod";

        /// <summary>
        /// Default number of periods when the options hold no usable count; it is virtual so a
        /// subclass such as ExportApplicationSpecificActivator can raise it.
        /// </summary>
        public virtual int PeriodsCount { get; } = 2;

        public AccountingApplicationActivator(Guid applicationId, string applicationName, string applicationType, ICloudConnectorService cloudConnectorService, ILogger logger) : base(applicationId, applicationName, applicationType, cloudConnectorService, logger)
        {
        }

        public override async Task OnCompanyEnabledAsync(IEntityRole accountancyPractice, ICompanyRole company)
        {
            var contextName = CloudConnectorService.GetCompanyApplicationsConfigurationEvents(company.CloudConnectorId, "activated", ApplicationId);
            if (contextName == ContextName)
            {
                var options = await CloudConnectorService.GetApplicationsOptions(accountancyPractice.CloudConnectorId, ApplicationId).ConfigureAwait(false);
                // Zero or a negative count skips the loop entirely; for example, an option value
                // of "0" turns the per-period events off.
                var periodsCount = GetPeriodsCountFromOptions(options);
                if (periodsCount > 0)
                {
                    var companyCode = company.Code;
                    var site = SiteCoala.siteCoalaClass._LeSite();
                    var dossier = site.DossierDeNom_(companyCode);
                    foreach (var period in dossier.Comptabilite.GetNombreExercices(periodsCount))
                    {
                        // The context is given as a factory, so the reference is built when the
                        // service reads it. It is replaced on every pass, so each execution below
                        // sees only the current period.
                        CloudConnectorService.SetCompanyApplicationsContext(company.CloudConnectorId, contextName, () => ((ObjectEs)period).AsReference());

                        try
                        {
                            CloudConnectorService.ExecuteCompanyApplicationsConfigurationEvents(company.CloudConnectorId, "activated", ApplicationId);
                        }
                        catch (ArgumentNullException)
                        {
                            CoalaCommonDialog.MessageExclam_(string.Format(Resources.AccountingPeriodActivatedEventFailed, companyCode));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Example: an option periodsCount with the value "4" yields 4. A null list, a missing
        /// option, a non-string value or text such as "abc" yields PeriodsCount, which is 2 here
        /// and 3 in ExportApplicationSpecificActivator.
        /// </summary>
        private int GetPeriodsCountFromOptions(List<ApplicationOption> options)
        {
            if (options != null)
            {
                var option = options.FirstOrDefault(o => o.Key == ApplicationOptionsKeysEnum.periodsCount);
                int periodsCount;
                if (option != null && int.TryParse(option.Value as string, out periodsCount))
                {
                    return periodsCount;
                }
            }

            return PeriodsCount;
        }
    }
}
