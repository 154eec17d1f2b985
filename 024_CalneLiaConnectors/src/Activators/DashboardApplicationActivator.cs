/*
 * Sets the dashboard application's number of periods at five and reports that number as its only
 * option. The option list is built synchronously and returned as an already-completed task.
 */
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Services;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CalneLia.Connectors.Activators
{
    public class DashboardApplicationActivator : AccountingApplicationActivator
    {
        /// <summary>
        /// Overrides the base count. GetOptionsAsync reads this property, so changing it also
        /// changes the reported periodsCount option.
        /// </summary>
        public override int PeriodsCount { get; } = 5;

        public DashboardApplicationActivator(Guid applicationId, string applicationName, string applicationType, ICloudConnectorService cloudConnectorService, ILogger logger)
            : base(applicationId, applicationName, applicationType, cloudConnectorService, logger)
        {
        }

        public override Task<List<ApplicationOption>> GetOptionsAsync()
        {
            return Task.FromResult(new List<ApplicationOption>
            {
                new ApplicationOption
                {
                    Key = ApplicationOptionsKeysEnum.periodsCount,
                    Value = PeriodsCount,
                },
            });
        }
    }
}
