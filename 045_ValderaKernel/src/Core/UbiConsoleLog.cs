/*
 * Writes log events to the console: Log prints the event and detail joined by ": ", LogException
 * prints the full message and then the full stack trace, and the other members write nothing.
 */
using System;

namespace Valdera.Kernel.Core
{
	public class UbiConsoleLog: UbiLogger
	{

		// UbiLogger member functions. 

		public void Advert(long eventId, string text, int cur, int max, int curTotal, int maxTotal) {}

		// Output the stack trace to the console
		public void LogExceptionHeader(long eventId, Exception e ) { }
		public void LogException(long eventId, Exception ex ) 
		{
			Console.WriteLine( UbiException.GetFullMessage( ex ) );
			Console.WriteLine( UbiException.GetFullStackTrace(  ex ) ); 
		}
		public void Log(long eventId, UbiLog.SeverityEnum severity, string evt, string detail)
		{
			Console.WriteLine( evt + ": " + detail );
		}

		public void DataLog(long eventId, bool addPrefix, string message) { }

		// Return an empty debug filtering mechanism
		public UbiLoggerFilter GetFilter() { return null; }
		/// <summary>
		/// With a null filter and a null sub-logger, UbiLog skips both the filtering and the
		/// forwarding steps.
		/// </summary>
		public UbiLogger GetSubLogger() { return null; }
	}
}
