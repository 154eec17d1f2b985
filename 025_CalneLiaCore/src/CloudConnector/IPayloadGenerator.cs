/*
 * Produces payloads from a context, either writing one into a caller's stream or returning all as
 * byte arrays.
 */
using System.Collections.Generic;
using System.IO;

namespace CalneLia.Core.CloudConnector
{
    public interface IPayloadGenerator
    {
        string Id { get; }
        IPayLoadInfoValue Generate(IContext context, Stream writeStream);
        List<IPayLoadInfoContent> GenerateAll(IContext context, bool importMode);
    }
}
