/*
 * Disposable handle on which callers set key/value properties and a context uuid.
 */
using System;

namespace AlteTra.Model.Outils.Telemetrics
{
    public interface ITelemetryClient : IDisposable
    {
        void SetProperty(string key, string value);

        void SetContextUuid(string baseName);
    }
}
