/*
 * Implements ITelemetryClient and IDisposable with empty bodies, so every call does nothing.
 */
using System;

namespace AlteTra.Model.Outils.Telemetrics
{
	public class DummyTelemetryClient : ITelemetryClient, IDisposable
	{
		public void Dispose()
		{
		}

		public void SetProperty(string key, string value)
		{
		}

		public void SetContextUuid(string baseName)
		{
		}
	}
}
