/*
 * Injects a payload read from a stream and returns that batch's integration report.
 */
using System;
using System.IO;

namespace CalneLia.Core.CloudConnector
{
    public interface IPayloadInjector
    {
        IIntegrationReport Inject( FindContextResult context, Stream inputStream, Guid currentBatchId);
    }
}
