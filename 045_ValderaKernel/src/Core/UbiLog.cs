/*
 * Routes log calls to named UbiLogger instances, which are created lazily and cached per name in a
 * shared dictionary. Depending on configuration, each one is a no-op logger, a log4net wrapper or
 * a file logger. Until EndOfInitialization runs, every Advert, Exception, Log and DataLog call is
 * queued as a PendingLog and replayed in order afterwards, while Debug writes at once. When a call
 * is delivered, it resolves its logger by name if none was given, forwards to that logger's
 * sub-logger if there is one, and drops the entry if the logger's filter says so. It then assigns
 * a generated event id that packs the clock, the server id and a rolling counter.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using Valdera.Kernel.Util;
using Valdera.Kernel.Core.Log4Net;
using Valdera.Kernel.Diagnostics;

namespace Valdera.Kernel.Core
{
    public delegate void LogEventDelegate(object context, long id, string info);

    /// <summary>
    /// The default logger, used to wrap log4net/legacy logs.
    /// </summary>
    public sealed class UbiLog : UbiScriptable
    {
        /// <summary>
        /// When false, IsLoggerActive rejects every name, so loggers created afterwards are
        /// UbiDummyLogger. Loggers already cached in _loggers keep working.
        /// </summary>
        public static bool _enableLog = true;
        /// <summary>
        /// Cache of loggers by exact, case-sensitive name. No path in this class removes an entry;
        /// AddLogger only overwrites one. The active or inactive choice made at creation therefore
        /// stays for later lookups.
        /// </summary>
        private static readonly Dictionary<string, UbiLogger> _loggers = new Dictionary<string, UbiLogger>();
        /// <summary>
        /// Upper-cased names already found in the active-logger list. Only matches are cached, so a
        /// name that does not match re-splits the configuration string on every call.
        /// </summary>
        private static readonly List<string> _activeLoggers = new List<string>();
        /// <summary>
        /// Starts true, so every public logging call is buffered in PendingLog until
        /// EndOfInitialization clears it.
        /// </summary>
        private static bool _enqueueLogs = true;

        public static bool UseLog4Net => SbfCoreConfigContainer.UseLog4Net;

        public static bool EnableLog
        {
            get => _enableLog;
            set => _enableLog = value;
        }

        /// <summary>
        /// Utility that wrap log4net log domains and custom log types
        /// </summary>
        public static class LogDomains
        {
            /// <summary>
            /// These values serve as logger names. For example, LogLoadedAssembly passes Assemblies
            /// to Log, so GetLogger looks up or creates the logger named ASSEMBLIES.
            /// </summary>
            internal static string Assemblies = "ASSEMBLIES";
            internal static string DataBaseUpgrade = "bdUpgrade";
            internal static string CacheInvalidation = "cache_invalidate";
            internal static string ClassMaps = "ClassMaps";
            internal static string Memory = "Mem";
            internal static string Config = "Config";
            internal static string Locks = "Locks";
            internal static string LinQ = "Linq";
            internal static string PatchFromDistributedCache = "PatchFromDistributedCache";
            public static string DistributedCache => SbfCoreConfigContainer.DistributedCache;
        }

        /// <summary>
        /// A null or empty ActiveLoggersAsString activates every logger. Otherwise the
        /// comma-separated list is compared ignoring case: with "kernel.server,Locks", the name
        /// "locks" matches and "LOCKS" is cached, while "kernel.debug" returns false.
        /// </summary>
        private static bool IsLoggerActive(string loggerName)
        {
            if (!_enableLog)
                return false;
            if (string.IsNullOrEmpty(SbfCoreConfigContainer.ActiveLoggersAsString))
                return true;
            if (_activeLoggers.Contains(loggerName.ToUpper()))
                return true;

            string[] loggers = SbfCoreConfigContainer.ActiveLoggersAsString.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string logger in loggers)
            {
                if (logger.Equals(loggerName, StringComparison.InvariantCultureIgnoreCase))
                {
                    _activeLoggers.Add(loggerName.ToUpper());
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A null or empty name falls back to the server logger. The lock is the same one AddLogger
        /// takes; Monitor locks are re-entrant, so the nested call does not block. An unknown name
        /// such as "Locks" creates a logger whose file name is "Locks.log".
        /// </summary>
        public static UbiLogger GetLogger(string name)
        {
            lock (_loggers)
            {
                if (string.IsNullOrEmpty(name))
                    return GetLogger(LoggerNameServer);

                return _loggers.ContainsKey(name) ? _loggers[name] : AddLogger(name, name + ".log");
            }
        }

        /// <summary>
        /// Chooses the implementation once. It builds a UbiDummyLogger when the name is inactive, a
        /// log4net wrapper built from the name when log4net is configured, and otherwise a
        /// UbiFileLog writing logName under the log subfolder of the common data folder. It
        /// replaces any logger already stored under that name.
        /// </summary>
        public static UbiLogger AddLogger(string name, string logName)
        {
            lock (_loggers)
            {
                UbiLogger logger;

                if (!IsLoggerActive(name))
                    logger = new UbiDummyLogger();
                else if (SbfCoreConfigContainer.UseLog4Net)
                    logger = new SbfLog4NetLoggerWrapper(name);
                else
                    logger = new UbiFileLog(
                        UbiApplicationData.CommonFolder + "\\" + "log",
                        logName);
                _loggers[name] = logger;
                return logger;
            }
        }

        public static string LoggerNameServer = "kernel.server";
        internal static string LoggerNameDebug = "kernel.debug";
        internal static string LoggerNameDataLog = "kernel.dataLog";
        internal static string LoggerNameException = "kernel.exception";

        /// <summary>
        /// Each of these properties creates its logger on first access through GetLogger.
        /// </summary>
        public static UbiLogger DebugLog => GetLogger(LoggerNameDebug);

        public static UbiLogger Logger => GetLogger(LoggerNameServer);

        public static UbiLogger LoggerException => GetLogger(LoggerNameException);

        public static UbiLogger LoggerDataLog => GetLogger(LoggerNameDataLog);

        public static void Initialize()
        {
            UbiFileLog.Initialize();
        }

        #region Configuration

        /// <summary>
        /// Only acts in log4net mode. Otherwise the same names are created lazily by GetLogger on
        /// first use.
        /// </summary>
        public static void InitLoggers()
        {
            if (SbfCoreConfigContainer.UseLog4Net)
            {
                AddLogger(LoggerNameServer, LoggerNameServer);
                AddLogger(LoggerNameDebug, LoggerNameDebug);
                AddLogger(LoggerNameDataLog, "recover.log");
                AddLogger(LoggerNameException, "exception.log");
            }
        }

        /// <summary>
        /// Rolling counter that feeds the low byte of each generated event id.
        /// </summary>
        private static long _idOffset = 0;
        private static object _idOffsetSyncRoot;

        /// <summary>
        /// Logs every assembly already loaded and then subscribes to later loads; those preload
        /// entries are still queued because _enqueueLogs is true. The flag must be cleared before
        /// Flush. The replay calls back into Advert, Exception, Log and DataLog, and with the flag
        /// still set they would add to the list being enumerated, which makes the List enumeration
        /// throw.
        /// </summary>
        internal static void EndOfInitialization()
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                LogLoadedAssembly(assembly, true);
            }
            AppDomain.CurrentDomain.AssemblyLoad += AssemblyLoadedEventHandler;
            _enqueueLogs = false;
            PendingLog.Flush();
        }

        /// <summary>
        /// One buffered logging call. LogType selects which of the optional fields matter when the
        /// call is replayed.
        /// </summary>
        private class PendingLog
        {
            internal enum LogTypeEnum
            {
                Advert = 0, Exception = 1, DataLog = 2, Log = 3
            }

            private PendingLog(LogTypeEnum logType, UbiLogger logger, string loggerName, long eventId)
            {
                LogType = logType;
                Logger = logger;
                LoggerName = loggerName;
                EventId = eventId;
            }
            private PendingLog(LogTypeEnum logType, UbiLogger logger, UbiLogger loggerException, string loggerName, string loggerNameException, long eventId)
            {
                LogType = logType;
                Logger = logger;
                LoggerException = loggerException;
                LoggerName = loggerName;
                LoggerNameException = loggerNameException;
                EventId = eventId;
            }

            internal string LoggerName { get; }

            internal string LoggerNameException { get; }

            internal UbiLogger Logger { get; }

            internal UbiLogger LoggerException { get; }

            internal long EventId { get; }

            internal SeverityEnum Severity { get; private set; }

            internal string Section { get; private set; }

            internal string Message { get; private set; }

            internal LogTypeEnum LogType { get; }

            internal Exception ExceptionToLog { get; private set; }

            internal int AdvertCur { get; private set; }

            internal int AdvertMax { get; private set; }

            internal int AdvertCurTotal { get; private set; }

            internal int AdvertMaxTotal { get; private set; }

            /// <summary>
            /// Replays entries in enqueue order through the same UbiLog methods, so name
            /// resolution, sub-loggers, filters and perf counters apply at replay time. Each entry
            /// already carries a non-zero event id taken when the call was made, so that id is
            /// kept.
            /// </summary>
            internal static void Flush()
            {
                foreach (PendingLog pendingLog in _pendingLogs)
                {
                    switch (pendingLog.LogType)
                    {
                        case LogTypeEnum.Advert:
                            UbiLog.Advert(pendingLog.Logger, pendingLog.LoggerName, pendingLog.EventId, pendingLog.Message, pendingLog.AdvertCur, pendingLog.AdvertMax, pendingLog.AdvertCurTotal, pendingLog.AdvertMaxTotal);
                            break;
                        case LogTypeEnum.Exception:
                            UbiLog.Exception(pendingLog.Logger, pendingLog.LoggerException, pendingLog.LoggerName, pendingLog.LoggerNameException, pendingLog.EventId, pendingLog.ExceptionToLog);
                            break;
                        case LogTypeEnum.DataLog:
                            UbiLog.DataLog(pendingLog.Logger, pendingLog.LoggerName, pendingLog.EventId, pendingLog.Message);
                            break;
                        case LogTypeEnum.Log:
                            UbiLog.Log(pendingLog.Logger, pendingLog.LoggerName, pendingLog.EventId, pendingLog.Severity, pendingLog.Section, pendingLog.Message);
                            break;
                    }
                }
                _pendingLogs.Clear();
            }

            private static readonly List<PendingLog> _pendingLogs = new List<PendingLog>();

            internal static void Advert(UbiLogger logger, string loggerName, long eventId, string text, int cur, int max, int curTotal, int maxTotal)
            {
                _pendingLogs.Add(new PendingLog(LogTypeEnum.Advert, logger, loggerName, eventId) { Message = text, AdvertCur = cur, AdvertMax = max, AdvertCurTotal = curTotal, AdvertMaxTotal = maxTotal });
            }

            internal static void Exception(UbiLogger logger, UbiLogger loggerException, string loggerName, string loggerNameException, long eventId, Exception exception)
            {
                _pendingLogs.Add(new PendingLog(LogTypeEnum.Exception, logger, loggerException, loggerName, loggerNameException, eventId) { ExceptionToLog = exception });
            }

            internal static void Log(UbiLogger logger, string loggerName, long eventId, SeverityEnum severity, string section, string message)
            {
                _pendingLogs.Add(new PendingLog(LogTypeEnum.Log, logger, loggerName, eventId) { Severity = severity, Section = section, Message = message });
            }

            internal static void DataLog(UbiLogger logger, string loggerName, long eventId, string message)
            {
                _pendingLogs.Add(new PendingLog(LogTypeEnum.DataLog, logger, loggerName, eventId) { Message = message });
            }

            public UbiLoggerFilter GetFilter() => null;

            public UbiLogger GetSubLogger() => null;
        }

        #endregion

        #region Advert

        /// <summary>
        /// Core advert path shared by the public overloads. The sub-logger receives the advert
        /// before the parent's filter is consulted, so it gets the advert even when the parent then
        /// drops it. The forward goes through the public overload with event id 0, so the
        /// sub-logger gets its own id and its own sub-logger chain.
        /// </summary>
        internal static void Advert(UbiLogger logger, string loggerName, long eventId, string text, int cur, int max, int curTotal, int maxTotal)
        {
            if (_enqueueLogs)
            {
                // A fresh id is taken now, so the replayed entry carries the time of the original
                // call.
                PendingLog.Advert(logger, loggerName, GenEventId(), text, cur, max, curTotal, maxTotal);
                return;
            }

            if (logger == null)
            {
                // With both logger and loggerName null, GetLogger falls back to the server logger.
                logger = GetLogger(loggerName);
            }

            if (logger == null) return;

            UbiLogger subLogger = logger.GetSubLogger();

            if (subLogger != null)
                Advert(subLogger, text, cur, max, curTotal, maxTotal);

            UbiLoggerFilter filter = logger.GetFilter();

            if (filter != null && filter.shouldFilter(text))
                return;

            // Zero means no id was supplied; replayed entries arrive with the id generated at
            // enqueue time.
            if (eventId == 0)
                eventId = GenEventId();

            logger.Advert(eventId, text, cur, max, curTotal, maxTotal);
        }

        /// <summary>
        /// Send an advert for a long procedure with a value relative to some global
        /// predefined maximum (ex:reading table 3 of 30 , line 221 of 350)
        /// </summary>
        /// <param name="loggerName"></param>
        /// <param name="text"></param>
        /// <param name="cur"></param>
        /// <param name="max"></param>
        /// <param name="curTotal"></param>
        /// <param name="maxTotal"></param>
        public static void Advert(string loggerName, string text, int cur, int max, int curTotal, int maxTotal)
        {
            Advert(null, loggerName, 0, text, cur, max, curTotal, maxTotal);
        }

        public static void Advert(string text, int cur, int max, int curTotal, int maxTotal)
        {
            Advert(null, null, 0, text, cur, max, curTotal, maxTotal);
        }
        public static void Advert(UbiLogger logger, string text, int cur, int max, int curTotal, int maxTotal)
        {
            Advert(logger, null, 0, text, cur, max, curTotal, maxTotal);
        }

        #endregion

        #region Info

        public static void Info(string loggerName, string section, string message)
        {
            Log(loggerName, SeverityEnum.Info, section, message);
        }

        public static void Info(string section, string message)
        {
            Log(SeverityEnum.Info, section, message);
        }

        public static void Info(UbiLogger logger, string section, string message)
        {
            Log(logger, SeverityEnum.Info, section, message);
        }

        #endregion

        #region Warning

        public static void Warning(string loggerName, string section, string message)
        {
            Log(loggerName, SeverityEnum.Warning, section, message);
        }

        public static void Warning(string section, string message)
        {
            Log(SeverityEnum.Warning, section, message);
        }

        public static void Warning(UbiLogger logger, string section, string message)
        {
            Log(logger, SeverityEnum.Warning, section, message);
        }

        #endregion

        #region Error

        public static void Error(string loggerName, string section, string message)
        {
            Log(loggerName, SeverityEnum.Error, section, message);
        }

        public static void Error(string section, string message)
        {
            Log(SeverityEnum.Error, section, message);
        }

        public static void Error(UbiLogger logger, string section, string message)
        {
            Log(logger, SeverityEnum.Error, section, message);
        }

        #endregion

        #region Exception

        /// <summary>
        /// Writes the short header to logger and the full exception to loggerException, which may
        /// be different loggers. The one-argument public overload uses kernel.server and
        /// kernel.exception.
        /// </summary>
        internal static void Exception(UbiLogger logger, UbiLogger loggerException, string loggerName, string loggerNameException, long eventId, Exception exception)
        {
            if (_enqueueLogs)
            {
                PendingLog.Exception(logger, loggerException, loggerName, loggerNameException, GenEventId(), exception);
                return;
            }

            if (logger == null)
            {
                logger = GetLogger(loggerName);
            }

            if (loggerException == null)
            {
                loggerException = GetLogger(loggerNameException);
            }

            try
            {
                // The counter is bumped before any null check or filter, so filtered exceptions
                // are counted too, and for queued entries this happens at replay. A failure of the
                // counter is swallowed so that logging continues.
                UbiCachePerfMonitor.IncrementNumberOfLoggedExceptionCount();
            }
            catch (Exception) { }

            if (logger == null || loggerException == null) return;

            UbiLogger subLogger = logger.GetSubLogger();
            UbiLogger subLoggerException = loggerException.GetSubLogger();

            // Forwarded only when both loggers have a sub-logger.
            if (subLogger != null && subLoggerException != null)
                Exception(subLogger, subLoggerException, exception);

            UbiLoggerFilter filter = logger.GetFilter();

            if (filter != null && filter.shouldFilter(exception))
                return;

            filter = loggerException.GetFilter();

            if (filter != null && filter.shouldFilter(exception))
                return;


            // Unwrapping runs after both filters, so the filters see the exception as passed in
            // while the loggers receive the unwrapped one.
            exception = UbiException.Unwrap(exception);

            if (eventId == 0)
                eventId = GenEventId();

            logger.LogExceptionHeader(eventId, exception);
            loggerException.LogException(eventId, exception);
        }

        public static void Exception(Exception exception)
        {
            Exception(null, null, LoggerNameServer, LoggerNameException, 0, exception);
        }

        public static void Exception(string loggerName, string loggerNameException, Exception exception)
        {
            Exception(null, null, loggerName, loggerNameException, 0, exception);
        }

        /// <summary>
        /// The header and the full exception both go to the same logger.
        /// </summary>
        public static void Exception(string loggerName, Exception exception)
        {
            Exception(null, null, loggerName, loggerName, 0, exception);
        }

        public static void Exception(UbiLogger logger, UbiLogger loggerException, Exception exception)
        {
            Exception(logger, loggerException, null, null, 0, exception);
        }

        #endregion

        #region Log

        /// <summary>
        /// Severity enum for logged events 
        /// </summary>
        [Serializable]
        public enum SeverityEnum
        {
            /// <summary>
            /// Info
            /// </summary>
            Info = 'I',
            /// <summary>
            /// Warning
            /// </summary>
            Warning = 'W',
            /// <summary>
            /// Error
            /// </summary>
            Error = 'E',
            /// <summary>
            /// Exception
            /// </summary>
            Exception = 'X'
        }

        /// <summary>
        /// Follows the same flow as Advert, except that Error severity also bumps a perf counter
        /// before the null check.
        /// </summary>
        internal static void Log(UbiLogger logger, string loggerName, long eventId, SeverityEnum severity, string section, string message)
        {
            if (_enqueueLogs)
            {
                PendingLog.Log(logger, loggerName, GenEventId(), severity, section, message);
                return;
            }

            if (logger == null)
            {
                logger = GetLogger(loggerName);
            }

            try
            { if (severity == SeverityEnum.Error) UbiCachePerfMonitor.IncrementNumberOfLoggedError(); }
            catch (Exception) { }


            if (logger == null) return;

            UbiLogger subLogger = logger.GetSubLogger();

            if (subLogger != null)
                Log(subLogger, severity, section, message);

            UbiLoggerFilter filter = logger.GetFilter();

            if (filter != null && filter.shouldFilter(section, message))
                return;

            if (eventId == 0)
                eventId = GenEventId();

            logger.Log(eventId, severity, section, message);
        }

        public static void Log(string loggerName, SeverityEnum severity, string section, string message)
        {
            Log(null, loggerName, 0, severity, section, message);
        }


        public static void Log(UbiLogger logger, SeverityEnum severity, string section, string message)
        {
            Log(logger, null, 0, severity, section, message);
        }

        /// <summary>
        /// A null logger and a null name resolve to the server logger through GetLogger.
        /// </summary>
        public static void Log(SeverityEnum severity, string section, string message)
        {
            Log(null, null, 0, severity, section, message);
        }

        #endregion

        #region DataLog

        internal static void DataLog(UbiLogger logger, string loggerName, long eventId, string message)
        {
            if (_enqueueLogs)
            {
                PendingLog.DataLog(logger, loggerName, GenEventId(), message);
                return;
            }

            if (logger == null)
            {
                logger = GetLogger(loggerName);
            }

            if (logger == null) return;

            UbiLogger subLogger = logger.GetSubLogger();

            if (subLogger != null)
                DataLog(subLogger, message);

            UbiLoggerFilter filter = logger.GetFilter();

            if (filter != null && filter.shouldFilter(message))
                return;

            if (eventId == 0)
                eventId = GenEventId();

            // addPrefix is always true on this path.
            logger.DataLog(eventId, true, message);
        }

        public static void DataLog(string loggerName, string message)
        {
            DataLog(null, loggerName, 0, message);
        }

        /// <summary>
        /// The domain gate runs before queuing, so a message it rejects is never buffered.
        /// </summary>
        public static void DataLog(string loggerName, string message, SbfLogDomain logDomain)
        {
            if (logDomain.CanLog(message))
            {
                DataLog(null, loggerName, 0, message);
            }
        }

        /// <summary>
        /// Unlike Log, a call without a logger name goes to kernel.dataLog rather than to the
        /// server logger.
        /// </summary>
        public static void DataLog(string message)
        {
            DataLog(null, LoggerNameDataLog, 0, message);
        }

        public static void DataLog(UbiLogger logger, string message)
        {
            DataLog(logger, null, 0, message);
        }

        #endregion

        #region Debug

        /// <summary>
        /// Debug bypasses the queue, the sub-logger and the filter and writes at once to
        /// kernel.debug, even before EndOfInitialization. The domain check only decides whether
        /// anything is written.
        /// </summary>
        internal static void Debug(string s, SbfLogDomain logDomain)
        {
            if (logDomain.CanLog(s))
            {
                DebugLog.Log(GenEventId(), SeverityEnum.Info, "DEBUG", s);
            }
        }

        public static void Debug(string s)
        {
            DebugLog.Log(GenEventId(), SeverityEnum.Info, "DEBUG", s);
        }

        public static void Debug(Exception e)
        {
            DebugLog.LogException(GenEventId(), e);
        }

        #endregion

        /// <summary>
        /// Takes the next counter value under a lock so concurrent callers get distinct offsets.
        /// Only the low 8 bits are kept later, so offsets 0 and 256 give the same low byte.
        /// </summary>
        private static long GenEventId()
        {
            if (_idOffsetSyncRoot == null)
                _idOffsetSyncRoot = new object();

            long offset;
            lock(_idOffsetSyncRoot)
                offset = _idOffset++;

            return GenerateEventId(offset);
        }


        /// <summary>
        /// Packs three fields with OR. First, ticks &lt;&lt; 15 followed by an arithmetic &gt;&gt;
        /// 1 leaves the tick count shifted left by 14 with the low 14 bits clear and the upper tick
        /// bits dropped. Next, ServerId &lt;&lt; 8 starts at bit 8, and the offset fills bits 0 to
        /// 7. Example: ServerId 3 and offset 300 give 768 and 300 &amp; 0xff = 44, so the low 14
        /// bits hold 812. A ServerId of 64 or more reaches bit 14 and mixes with the tick bits.
        /// </summary>
        internal static long GenerateEventId(long idOffset)
        {
            long ticks = System.DateTime.Now.Ticks;

            // retenue: 1 bit pour le shifting de dates


            long l1 = ticks << 15;
            l1 >>= 1;

            long l2 = SbfCoreConfigContainer.ServerId << 8;
            long l3 = idOffset & 0xff;



            long l = (l1 | l2) | l3;
            return l;
        }

        /// <summary>
        /// Assemblies from the global assembly cache are skipped. In log4net mode the entry goes to
        /// the ASSEMBLIES logger; otherwise Info sends it to the server logger.
        /// </summary>
        private static void LogLoadedAssembly(Assembly assembly, bool preloaded)
        {
            if (assembly.GlobalAssemblyCache) return;
            string evt = preloaded ? "ASSEMBLY_PRELOADED" : "ASSEMBLY_LOADED";
            if (SbfCoreConfigContainer.UseLog4Net)
            {
                Log(LogDomains.Assemblies, SeverityEnum.Info, evt, assembly.FullName);
            }
            else
            {
                Info(evt, assembly.FullName);
            }
        }

        /// <summary>
        /// The runtime raises this for each assembly loaded after EndOfInitialization has
        /// subscribed.
        /// </summary>
        private static void AssemblyLoadedEventHandler(object sender, AssemblyLoadEventArgs args)
        {
            LogLoadedAssembly(args.LoadedAssembly, false);
        }
    }
}
