/*
 * Builds an application activator from a logger, a cloud connector service and the application's
 * id, name and type.
 */
using CalneLia.Core.Log;
using CalneLia.Core.Services;
using System;

namespace CalneLia.Core.CloudConnector
{
    public interface IApplicationActivatorFactory
    {
        IApplicationActivator CreateApplicationActivator( ILogger logger, ICloudConnectorService cloudConnectorService, Guid applicationId, string applicationName, string applicationType);
    }
}
