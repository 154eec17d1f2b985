namespace Valdera.Kernel.Core.Log4Net
{
	using log4net;
	using log4net.Util;
	using log4net.Core;
	using log4net.Filter;
	using log4net.Appender;
	using log4net.Config;
	using log4net.Repository.Hierarchy;
	using log4net.Layout;
	using log4net.Layout.Pattern;
	using Sage.Common.Tools.Threading;

	#region SbfLog4NetDataLogFilter

	/// <summary>
	/// the <see cref="SbfLog4NetDataLogFilter"/> class filters <see cref="LoggingEvent"/>'s and accepts only
	/// the ones with event type 'D'
	/// </summary>
	internal sealed class SbfLog4NetDataLogFilter : FilterSkeleton
	{
		#region FilterSkeleton

		public bool Allow { get; set; } 
		
		/// <summary>
		/// to decide wether the event must be filtered or not
		/// </summary>
		/// <param name="loggingEvent">the event to be checked</param>
		/// <returns>a <see cref="FilterDecision"/> value</returns>
		public override FilterDecision Decide(LoggingEvent loggingEvent)
		{
			// The property is boxed as a char by the logger wrapper; any other type or a missing
			// property yields null, which never equals 'D'.
			bool condition = (GetPropertyIgnoreCase(loggingEvent, "eventtype") as char?) == 'D';

			// With Allow true only data events pass; with Allow false every event except data
			// events passes, so one filter class serves both appenders.
			if (condition == Allow )
			{
				return FilterDecision.Accept;
			}
			return FilterDecision.Deny;
		}

		private static object GetPropertyIgnoreCase(LoggingEvent loggingEvent, string key)
		{
			foreach (string name in loggingEvent.Properties.GetKeys())
			{
				if (string.Equals(name, key, System.StringComparison.OrdinalIgnoreCase))
				{
					return loggingEvent.Properties[name];
				}
			}
			return null;
		}
		#endregion // FilterSkeleton

	}
	#endregion // SbfLog4NetDataLogFilter
}
