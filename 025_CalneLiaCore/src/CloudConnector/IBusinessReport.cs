/*
 * Describes a business report: its type, integration status, an emptiness check and text rendering
 * driven by caller flags.
 */
using System;
using CalneLia.Core.Log;

namespace CalneLia.Core.CloudConnector
{
    public interface IBusinessReport
    {
        string Type { get; }
        IntegrationStatus Status { get; }
        bool IsEmpty();
        string ToString(bool technical, string importType, ILogger logger);
    }
}
