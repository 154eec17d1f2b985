/*
 * Creates a payload generator from a logger, name, id, payload format and configuration.
 */
using CalneLia.Core.Log;
using CalneLia.Core.Services;

namespace CalneLia.Core.CloudConnector
{
    public interface IPayloadGeneratorFactory
    {
        IPayloadGenerator Create( ILogger logger, string name, string id, IPayloadFormat payloadFormat, ICloudConnectorConfig config);
    }
}
