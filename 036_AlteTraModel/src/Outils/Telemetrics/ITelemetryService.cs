/*
 * TrackEvent returns a disposable ITelemetryClient for properties; TrackMetric takes a named
 * double.
 */
using Sage.Common.Tools.Services;

namespace AlteTra.Model.Outils.Telemetrics
{
    public interface ITelemetryService : ISctService
    {
        ITelemetryClient TrackEvent(string eventName);

        void TrackMetric(string name, double value);
    }
}
