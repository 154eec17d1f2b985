using log4net.Appender;
using log4net.Core;

namespace AlteTra.HelperSystem.Model
{
	/// <summary>
	/// NullAppender is a log4net Appender which discards all information sent by the rest of
	/// the application.
	/// </summary>
	/// <remarks>
	/// Intended entirely for bug tracking, so that we can conditionally enable logging in
	/// the code by setting log4net's level from Off to All. 
	/// </remarks>
	public class NullAppender : AppenderSkeleton
	{
		/// <summary>
		/// Events are dropped after the level filtering done by AppenderSkeleton, so raising the
		/// level costs only formatting, with no output.
		/// </summary>
		protected override void Append(LoggingEvent loggingEvent)
		{
			// No body. Do nothing.
		}
	}
}
