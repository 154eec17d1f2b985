/*
 * Creates connector applications for one company, organization and application, pairing a named
 * generator format with a named injector format; it also exposes both payload factories.
 */
using CalneLia.Core.Log;
using System;

namespace CalneLia.Core.CloudConnector
{
    public interface IConnectorApplicationFactory
    {
        IPayloadGeneratorFactory PayloadGeneratorFactory { get; }
        IPayloadInjectorFactory PayloadInjectorFactory { get; }

        IConnectorApplication CreateApplication(ILogger logger, Guid companyId, Guid organizationId,
            Guid applicationId, string applicationName, Tuple<string, IPayloadFormat> generator, Tuple<string,IPayloadFormat> injector);
    }
}
