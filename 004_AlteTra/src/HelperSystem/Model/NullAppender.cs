/*
 * Appender that accepts logging events and discards them without writing anything.
 */
using log4net.Appender;
using log4net.Core;

namespace AlteTra.HelperSystem.Model
{
	public class NullAppender : AppenderSkeleton
	{
		protected override void Append(LoggingEvent loggingEvent)
		{

		}
	}
}
