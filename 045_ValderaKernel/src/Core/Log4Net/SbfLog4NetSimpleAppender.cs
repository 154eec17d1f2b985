namespace Valdera.Kernel.Core.Log4Net
{
	using System.Collections.Generic;
	using log4net.Appender;
	using log4net.Core;
	using Valdera.Kernel.Util;

	/// <summary>
	/// One file per logger name, written to the common log folder as "&lt;loggerName&gt;.log", so
	/// every logger attached to this appender gets its own file.
	/// </summary>
	public sealed class SbfLogDynamicallyNamedFileAppender : SbfLogFileAppender
	{
		private readonly Dictionary<string, UbiFileLog> _fileLogs = new Dictionary<string, UbiFileLog>();

		private UbiFileLog GetFileLog(string loggerName)
		{
			// The lock keeps concurrent appends from creating two UbiFileLog instances for the
			// same logger name.
			lock (_fileLogs)
			{
				if (!_fileLogs.TryGetValue(loggerName, out UbiFileLog fileLog))
				{
					var filename = loggerName + ".log";
					fileLog = new UbiFileLog(UbiApplicationData.CommonFolder + "\\log", filename);

					_fileLogs[loggerName] = fileLog;
				}

				return fileLog;
			}
		}
		protected override void Append(LoggingEvent loggingEvent)
		{
			var log = GetFileLog(loggingEvent.LoggerName);
			log.DirectWrite(this.RenderLoggingEvent(loggingEvent));
		}
	}

	public class SbfLogFileAppender : AppenderSkeleton
	{
		private UbiFileLog _fileLogger;

		public string FileName { get; set; }

		/// <summary>
		/// Called by the <c>AppenderSkeleton.DoAppend(LoggingEvent)</c> method to
		/// do the actual logging.
		/// </summary>
		/// <param name="loggingEvent">The event to log.</param>
		/// <remarks>
		/// <para>A subclass must implement this method to perform
		/// logging of the <paramref name="loggingEvent"/>.</para>
		/// <para>This method will be called by <see cref="AppenderSkeleton.DoAppend(LoggingEvent)"/>
		/// if all the conditions listed for that method are met.</para>
		/// <para>To restrict the logging of events in the appender
		/// override the <see cref="AppenderSkeleton.PreAppendCheck()"/> method.
		/// </para>
		/// </remarks>
		protected override void Append(LoggingEvent loggingEvent)
		{
			// The file is chosen on the first event and kept; without FileName, every later logger
			// using this appender writes into the first logger's file.
			if (_fileLogger == null)
			{
				var filename = this.FileName;
				if (string.IsNullOrEmpty(filename))
				{
					filename = loggingEvent.LoggerName + ".log";
				}
				_fileLogger = new UbiFileLog(UbiApplicationData.CommonFolder + "\\log", filename);
			}
			_fileLogger.DirectWrite(this.RenderLoggingEvent(loggingEvent));
		}
	}
}
