/*
 * Picks the activator class for a cloud application. A match on the lower-cased application name
 * wins; otherwise the lower-cased application type decides. When neither matches, a
 * BaseApplicationActivator with no extra behaviour is returned, so the caller always gets a
 * non-null activator. Both lookups pass the same constructor arguments.
 */
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using CalneLia.Core.Services;
using System;

namespace CalneLia.Connectors.Activators
{
    public class ApplicationActivatorFactory : IApplicationActivatorFactory
    {
        public IApplicationActivator CreateApplicationActivator(ILogger logger, ICloudConnectorService cloudConnectorService, Guid applicationId, string applicationName, string applicationType)
        {
            var applicationActivator = CreateApplicationActivatorFromName(logger, cloudConnectorService, applicationId, applicationName, applicationType);
            if (applicationActivator == null)
            {
                applicationActivator = CreateApplicationActivatorFromType(logger, cloudConnectorService, applicationId, applicationName, applicationType);
            }

            return applicationActivator ?? new BaseApplicationActivator(applicationId, applicationName, applicationType, cloudConnectorService, logger);
        }

        private IApplicationActivator CreateApplicationActivatorFromName(ILogger logger, ICloudConnectorService cloudConnectorService, Guid applicationId, string applicationName, string applicationType)
        {
            // Because of the null-conditional operator, a null name falls to the default case and
            // null is returned. Example: "Beeye" becomes "beeye" and gives an
            // InvoicingApplicationActivator, whatever its type is.
            switch (applicationName?.ToLower())
            {
                case "automatisation facture electronique":
                    return new SmartTransactionApplicationActivator(applicationId, applicationName, applicationType, cloudConnectorService, logger);

                case "emasphere":
                case "waibi dashboard":
                    return new DashboardApplicationActivator(applicationId, applicationName, applicationType, cloudConnectorService, logger);

                case "beeye":
                    return new InvoicingApplicationActivator(applicationId, applicationName, applicationType, cloudConnectorService, logger);
                // Name-based activators take precedence over the type: "sesha" gets three periods
                // through ExportApplicationSpecificActivator even if its type alone would have
                // chosen AccountingApplicationActivator.
                case "sesha":
                    return new ExportApplicationSpecificActivator(applicationId, applicationName, applicationType, cloudConnectorService, logger);
                case "autoentry":
                case "altetra":
                    return new SxpApplicationActivator(applicationId, applicationName, applicationType, cloudConnectorService, logger);
                default:
                    return null;
            }
        }

        private IApplicationActivator CreateApplicationActivatorFromType(ILogger logger, ICloudConnectorService cloudConnectorService, Guid applicationId, string applicationName, string applicationType)
        {
            // Reached only when the name matched nothing. Unlike the name, the type is lower-cased
            // without a null check, so it must be non-null here. Example: the type "ImportExport"
            // becomes "importexport" and yields an AccountingApplicationActivator with the default
            // two periods.
            switch (applicationType.ToLower())
            {
                case "export":
                case "import":
                case "importexport":
                    return new AccountingApplicationActivator(applicationId, applicationName, applicationType, cloudConnectorService, logger);

                case "invoicing":
                    return new InvoicingApplicationActivator(applicationId, applicationName, applicationType, cloudConnectorService, logger);

                case "crm":
                    return new CrmApplicationActivator(applicationId, applicationName, applicationType, cloudConnectorService, logger);

                default:
                    return null;
            }
        }
    }
}
