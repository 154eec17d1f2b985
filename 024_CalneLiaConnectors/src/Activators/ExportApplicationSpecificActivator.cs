/*
 * An accounting activator that defaults to three periods instead of two and publishes that count
 * as its periodsCount application option.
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
    public class ExportApplicationSpecificActivator : AccountingApplicationActivator
    {
        public override int PeriodsCount { get; } = 3;

        public ExportApplicationSpecificActivator(Guid applicationId, string applicationName, string applicationType, ICloudConnectorService cloudConnectorService, ILogger logger) : base(applicationId, applicationName, applicationType, cloudConnectorService, logger)
        {
        }

        public override Task<List<ApplicationOption>> GetOptionsAsync()
        {
            return Task.FromResult(new List<ApplicationOption>()
            {
                new ApplicationOption()
                {
                    // Value holds the int PeriodsCount, while GetPeriodsCountFromOptions parses
                    // only string values. An int that reaches it unchanged therefore falls back to
                    // PeriodsCount, which is also 3.
                    Key = ApplicationOptionsKeysEnum.periodsCount,
                    Value = PeriodsCount,
                },
            });
        }
    }
}
