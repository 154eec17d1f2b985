/*
 * Creates the connector application object for an application name, matched case-insensitively,
 * and returns null for any name other than the two it knows.
 */
using System;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using CalneLia.Core.Services;

namespace CalneLia.Connectors
{
    public class ConnectorApplicationFactory : IConnectorApplicationFactory
    {
        public ConnectorApplicationFactory(IPayloadGeneratorFactory payloadGeneratorFactory, IPayloadInjectorFactory payloadInjectorFactory, ICloudConnectorConfig config)
        {
            PayloadGeneratorFactory = payloadGeneratorFactory;
            PayloadInjectorFactory = payloadInjectorFactory;
            Config = config;
        }

        public IPayloadGeneratorFactory PayloadGeneratorFactory { get; }
        public IPayloadInjectorFactory PayloadInjectorFactory { get; }

        private ICloudConnectorConfig Config { get; }
        public IConnectorApplication CreateApplication(ILogger logger, Guid companyId, Guid organizationId, Guid applicationId, string applicationName, Tuple<string, IPayloadFormat> generator, Tuple<string, IPayloadFormat> injector)
        {
            // A null name throws here. For "supervizor" a generator tuple is needed: without one,
            // null is passed on and the SupervizorConnectorApplication constructor throws
            // ArgumentNullException. Item1 and Item2 go to the generator factory together with
            // "main" and the shared config.
            switch (applicationName.ToLowerInvariant())
            {
                case "supervizor":
                    return new SupervizorConnectorApplication(companyId, organizationId, applicationId, generator != null ? PayloadGeneratorFactory.Create(logger, generator.Item1, "main", generator.Item2, Config) : null);

                case "mdp100":
                    // This application is built from the three ids alone, with no generator or
                    // injector.
                    return new Mdp100ConnectorApplication(companyId, organizationId, applicationId);

                default:
                    return null;
            }
        }
    }
}
