/*
 * Handles company activation for CRM-type applications. When the company's "activated"
 * configuration events are set up for the entity context, it supplies an EntityContext built from
 * the company code and the cloud connector id, then runs those events. The context carries a
 * callback that warns and returns false when the site's SFA service is active.
 */
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Model.Invoicing;
using CalneLia.Core.Services;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Model.Site;
using System;
using System.Threading.Tasks;

namespace CalneLia.Connectors.Activators
{
    public class CrmApplicationActivator : BaseApplicationActivator
    {
        public const string ContextName = "entity";

        public CrmApplicationActivator(Guid applicationId, string applicationName, string applicationType, ICloudConnectorService cloudConnectorService, ILogger logger) : base(applicationId, applicationName, applicationType, cloudConnectorService, logger)
        {
        }

        /// <summary>
        /// The work runs synchronously, so the returned task is already completed.
        /// </summary>
        public override Task OnCompanyEnabledAsync(IEntityRole accountancyPractice, ICompanyRole company)
        {
            var companyCode = company.Code;
            CallActivatedEvent(company, companyCode);

            return Task.CompletedTask;
        }

        private void CallActivatedEvent(ICompanyRole company, string companyCode)
        {
            var contextName = CloudConnectorService.GetCompanyApplicationsConfigurationEvents(company.CloudConnectorId, "activated", ApplicationId);
            if (contextName == CrmApplicationActivator.ContextName)
            {
                // The callback runs only when the consumer of the EntityContext invokes it. It
                // returns false, after showing a warning, whenever SFA is activated on the site.
                CloudConnectorService.SetCompanyApplicationsContext(company.CloudConnectorId, contextName, () => new EntityContext(companyCode, company.CloudConnectorId, () =>
                {
                    var site = SiteCoala.siteCoalaClass._LeSite();
                    var sfaService = site.SfaService;
                    if (sfaService.IsSfaActivated())
                    {
                        CoalaCommonDialog.MessageWarning_(Resources.CanNotActivateCrmApplicationInSfaMode, "Erreur");
                        return false;
                    }
                    return true;
                }));

                try
                {
                    CloudConnectorService.ExecuteCompanyApplicationsConfigurationEvents(company.CloudConnectorId, "activated", ApplicationId);
                }
                catch
                {
                    CoalaCommonDialog.MessageExclam_(string.Format(Resources.CrmActivatedEventFailed, ApplicationName));
                }
            }
        }
    }
}
