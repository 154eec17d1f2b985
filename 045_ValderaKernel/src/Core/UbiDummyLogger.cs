using System;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// A logger that does nothing. No files, no logger, nothing.
	/// </summary>
	public class UbiDummyLogger: UbiLogger
	{
		// UbiLogger member functions. 

		public void Advert(long eventId, string text, int cur, int max, int curTotal, int maxTotal) {}

		// Silent.
		public void LogExceptionHeader(long eventId, Exception e ) {}
		public void LogException(long eventId, Exception e ) {}
		public void Log(long eventId, UbiLog.SeverityEnum severity, string evt, string detail) {}

		public void DataLog(long eventId, bool addPrefix, string message) { }


		// Return an empty debug filtering mechanism
		public UbiLoggerFilter GetFilter() { return null; }
		public UbiLogger GetSubLogger() { return null; }
	}
}
