/*
 * An accounting activator that blocks both site and company activation unless the site's SFA
 * service is active, showing a message with the application name when it refuses. Once a company
 * is enabled, the inherited per-period event logic runs with the default two periods.
 */
using System;
using System.Threading.Tasks;
using CalneLia.Core.Log;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Connectors.Activators
{
    public class SxpApplicationActivator : AccountingApplicationActivator
    {
        public SxpApplicationActivator(Guid applicationId, string applicationName, string applicationType, ICloudConnectorService cloudConnectorService, ILogger logger) : base(applicationId, applicationName, applicationType, cloudConnectorService, logger)
        {
        }

        /// <summary>
        /// Repeats the check in OnSiteEnablingAsync, so a company cannot be enabled if the SFA
        /// service stopped after the site was enabled.
        /// </summary>
        public override Task<bool> OnCompanyEnablingAsync(IEntityRole accountancyPractice, ICompanyRole company)
        {
            if (!SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaActivated())
            {
                CoalaCommonDialog.MessageExclam_(string.Format(Resources.NoSfaActivatedMessage, ApplicationName));

                return Task.FromResult(false);
            }

            return Task.FromResult(true);
        }

        public override Task<bool> OnSiteEnablingAsync(IEntityRole accountancyPractice)
        {
            if (!SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaActivated())
            {
                CoalaCommonDialog.MessageExclam_(string.Format(Resources.NoSfaActivatedMessage, ApplicationName));

                return Task.FromResult(false);
            }

            return Task.FromResult(true);
        }
    }
}
