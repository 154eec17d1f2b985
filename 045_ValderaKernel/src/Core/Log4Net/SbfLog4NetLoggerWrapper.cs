/*
 * Adapts UbiLogger calls onto a log4net ILog. The static constructor loads the log4net XML
 * configuration once per type and watches it; a missing file fails type initialisation. Every
 * logging call goes through the private Log, which drops events when no appender is reachable or
 * the level is disabled. It then builds a LoggingEvent whose properties carry the values printed
 * by the converters of SbfLog4NetPatternLayout, including the event type character that
 * SbfLog4NetDataLogFilter tests.
 */
namespace Valdera.Kernel.Core.Log4Net
{
	using System;
	using System.IO;
	using System.Diagnostics.CodeAnalysis;
	using System.Web.UI.WebControls;
	using System.Security.Permissions;
	using Sage.Common.Tools.Threading;

	using log4net;
	using log4net.Appender;
	using log4net.Config;
	using log4net.Repository;
	using log4net.Util;
	using log4net.Core;
	using log4net.Filter;
	using log4net.Layout;
	using log4net.Layout.Pattern;
	using log4net.Repository.Hierarchy;
	using Valdera.Kernel.Meta;



	#region SbfLog4NetLoggerWrapper

	/// <summary>
	/// the <see cref="SbfLog4NetLoggerWrapper"/> class represents the UbiLogger wrapper instances around 
	/// log4net external instances
	/// </summary>
	internal sealed class SbfLog4NetLoggerWrapper : UbiLogger
	{
		private readonly ILog _logger;

		static SbfLog4NetLoggerWrapper()
		{
			string o_strFilename = SbfCoreConfigContainer.Log4NetConfigurationFile;
			// Only a leading '~' is treated as an application-relative web path and mapped through
			// the hosting environment; any other path goes to FileInfo as given.
			if ((o_strFilename.StartsWith("~",StringComparison.InvariantCultureIgnoreCase)))
			{
				o_strFilename = System.Web.Hosting.HostingEnvironment.MapPath(o_strFilename);
			}
			FileInfo o_file = new FileInfo(o_strFilename);

			if (!o_file.Exists)
			{
				throw new UbiException("Log4Net : The configuration filename '" + o_file.FullName + "' could not be found");
			}
			// ConfigureAndWatch reloads the configuration whenever the file changes, so edits
			// apply without a restart.
			XmlConfigurator.ConfigureAndWatch(o_file);
		}

		internal SbfLog4NetLoggerWrapper(string loggerName)
		{
			_logger = LogManager.GetLogger(loggerName);
		}

		// log4net creates loggers on demand through LogManager.GetLogger.
		// Without any configured appender nothing would be written, so the code
		// verifies whether the logger or the root logger has an appender

		private bool ContainsAppender()
		{
			var rootint = (Hierarchy)LogManager.GetRepository();

			// Returns false only when the logger has no appenders of its own and the root has none
			// either; a null repository or root counts as having one.
			if (_logger.Logger is IAppenderAttachable && ((IAppenderAttachable)_logger.Logger).Appenders.Count == 0
				&& rootint!=null && rootint.Root!=null && ((IAppenderAttachable)rootint.Root).Appenders.Count==0)
			{
				return false;
			}
			return true;
		}

		private bool Log(long eventId, char eventType, Level level, string section, 
			string message, Exception exception)
		{
			if (!ContainsAppender())
			{
				return false;
			}
			if (!_logger.Logger.IsEnabledFor(level))
			{
				return false;
			}

			// Keeps each event on one line, e.g. "a\r\nb" on Windows becomes "a|b".
			message = message.Replace(Environment.NewLine, "|");

			LoggingEvent e_logEvent = new LoggingEvent(_logger.Logger.GetType(), _logger.Logger.Repository, _logger.Logger.Name, level, message, exception);
			// FixFlags.All captures volatile data at creation time, for appenders that handle the
			// event later.
			if (SbfCoreConfigContainer.LoggerFixVolatileData)
			{
				e_logEvent.Fix = FixFlags.All;
			}
			// These keys match the converter names registered by SbfLog4NetPatternLayout, so a
			// pattern such as %EventId prints the value stored here.
			e_logEvent.Properties[SbfLog4NetPatternLayout.Pattern_DateTimeRoundtrip] = Valdera.Kernel.Util.UbiFileLog.GetDateTimeRoundtrip();
			e_logEvent.Properties[SbfLog4NetPatternLayout.Pattern_DateTime] = Valdera.Kernel.Util.UbiFileLog.GetLogPrefix(false);
			e_logEvent.Properties[SbfLog4NetPatternLayout.Pattern_EventId] = eventId;
			e_logEvent.Properties[SbfLog4NetPatternLayout.Pattern_ThreadId] = UbiCurrentThread.ThreadId;
			var manager = SbfServiceContainer.Instance.GetService<ITaskContextManager>();
			var ctx = manager?.CurrentContext;
			// The task context is stored only when both the service and a current context exist;
			// otherwise the Ctx converter prints nothing.
			if (ctx != null)
			{
				e_logEvent.Properties[SbfLog4NetPatternLayout.Pattern_TaskContext] = ctx;
			}
			e_logEvent.Properties[SbfLog4NetPatternLayout.Pattern_Tab] = "\t";
			if (e_logEvent.ExceptionObject != null)
			{
				e_logEvent.Properties[SbfLog4NetPatternLayout.Pattern_ExceptionFullStackTrace] = UbiException.GetFullStackTrace(e_logEvent.ExceptionObject);
			}
			if (e_logEvent.ExceptionObject != null)
			{
				e_logEvent.Properties[SbfLog4NetPatternLayout.Pattern_ExceptionErrorTrace] = UbiException.GetErrorTrace(e_logEvent.ExceptionObject);
			}
			e_logEvent.Properties[SbfLog4NetPatternLayout.Pattern_EventType] = eventType;
			e_logEvent.Properties[SbfLog4NetPatternLayout.Pattern_Section] = section;

			_logger.Logger.Log(e_logEvent);
			return true;
		}

		/// <summary>
		/// Maps Error to Error, Exception to Fatal and Warning to Warn; every other severity
		/// becomes Info.
		/// </summary>
		static private Level GetLevel(UbiLog.SeverityEnum severity)
		{
			if (severity == UbiLog.SeverityEnum.Error)
			{
				return Level.Error;
			}
			if (severity == UbiLog.SeverityEnum.Exception)
			{
				return Level.Fatal;
			}
			if (severity == UbiLog.SeverityEnum.Warning)
			{
				return Level.Warn;
			}
			return Level.Info;
		}

		#region UbiLogger

		/// <summary>
		/// retrieves the wrapped log4net logger
		/// </summary>
		internal ILog Logger
		{
			get { return _logger;}
		}
		
		public void Advert(long eventId, string text, int cur, int max, int curTotal, int maxTotal)
		{
		}

		public void LogExceptionHeader(long eventId, Exception e)
		{
		}

		public void LogException(long eventId, Exception ex)
		{
			// Uses type 'X', level Fatal and section EXCEPTION; the message is the full type name,
			// a colon, then the full message.
			Log(eventId, 'X', Level.Fatal, "EXCEPTION", ex.GetType().FullName + ": " + UbiException.GetFullMessage(ex), ex);
		}

		public void Log(long eventId, UbiLog.SeverityEnum severity, string evt, string detail)
		{
			// The event type is the first letter of the enum name: Warning gives 'W', while both
			// Error and Exception give 'E'.
			Log(eventId, severity.ToString()[0], GetLevel(severity), evt, detail,null);
		}

		public void DataLog(long eventId, bool addPrefix, string message)
		{
			// Type 'D' is what the data log filter selects on; the null section makes the Section
			// converter print nothing.
			Log(eventId, 'D', Level.Info, null, message, null);
		}

		#endregion // UbiLogger

		/// <summary>
		/// No filter or sub-logger is exposed; both getters return null.
		/// </summary>
		public UbiLoggerFilter GetFilter()
		{
			return null;
		}
		public UbiLogger GetSubLogger()
		{
			return null;
		}

	}
	#endregion // SbfLog4NetLoggerWrapper
}
