/*
 * Creates a payload injector from a logger, name, payload format and configuration; unlike the
 * generator factory, it takes no id.
 */
using CalneLia.Core.Log;
using CalneLia.Core.Services;

namespace CalneLia.Core.CloudConnector
{
    public interface IPayloadInjectorFactory
    {
        IPayloadInjector Create( ILogger logger, string name, IPayloadFormat payloadFormat, ICloudConnectorConfig config);
    }
}
