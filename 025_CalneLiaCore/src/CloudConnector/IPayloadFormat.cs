/*
 * Describes a payload's format, file name and its list of content parts.
 */
using System.Collections.Generic;

namespace CalneLia.Core.CloudConnector
{
    public interface IPayloadFormat
    {
        string Format { get; set; }
        string Filename { get; set; }
        List<IPayloadContent> Contents { get; set; }
    }
}
