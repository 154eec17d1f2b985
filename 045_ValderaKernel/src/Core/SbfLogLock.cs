/*
 * Keeps a registry of currently held locks so that long holds get logged while they are still
 * held. AddLock stores the message, local time, request URL and an optional stack under a new
 * Guid, and RemoveLock drops the entry. A background thread, started on the first registry access,
 * scans every second. It logs each entry once when it passes the threshold and once more when it
 * passes the reminder time. An entry's LoggedLevel moves only from 0 to 1 to 2.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Web;

namespace Valdera.Kernel.Core
{
    public static class SbfLogLock
    {
        private static ConcurrentDictionary<Guid, SbfLogLockItem> _dictionaryLock;
        private static Thread _threadLog;

        /// <summary>
        /// The first access, from AddLock, RemoveLock or Run, creates the dictionary and starts the
        /// scanning thread.
        /// </summary>
        private static ConcurrentDictionary<Guid, SbfLogLockItem> DictionaryLock
        {
            get { if (_dictionaryLock == null) { Init(); } return _dictionaryLock; }
        }

        /// <summary>
        /// SbfLocker registrations are gated by LogSbfLockerTimeEnabled and other callers by
        /// LogProductLockTimeEnabled. Example: with only the first flag on, AddLock("x") returns
        /// Guid.Empty while AddLock("x", true) registers.
        /// </summary>
        private static Boolean ActiveLog(Boolean sbfLocker)
        {
            return (SbfCoreConfigContainer.LogProductLockTimeEnabled && (sbfLocker == false)) ||
                    (SbfCoreConfigContainer.LogSbfLockerTimeEnabled && (sbfLocker == true));
        }

        private static void Init()
        {
            _dictionaryLock = new ConcurrentDictionary<Guid, SbfLogLockItem>();
            _threadLog = new Thread(new ThreadStart(Run));
            // As a background thread, it does not keep the process alive at shutdown.
            _threadLog.IsBackground = true;
            _threadLog.Start();
        }

        public static Guid AddLock(string message, bool sbfLocker = false)
        {
            // Guid.Empty stands for "not registered". RemoveLock returns at once for it, so
            // callers can pass the result through unconditionally.
            if(ActiveLog(sbfLocker) == false) return Guid.Empty;

            Guid id = Guid.NewGuid();
            SbfLogLockItem item = new SbfLogLockItem();
            item.Message = message;
            item.DateLock = System.DateTime.Now;
            item.LoggedLevel = 0;
            try
            {
                // There may be no usable HTTP context outside a request, so any exception is
                // swallowed and UrlRequest stays null.
                item.UrlRequest = HttpContext.Current?.Request?.RawUrl;
            }
            catch(Exception ex)
            {
                //if log lock is activated, without check we doesn't have the HttpContext
                var message2 = ex?.Message;
            }

            if (SbfCoreConfigContainer.LogLockerTimeStackTraceEnabled == true)
            {
                item.StackTrace = Environment.StackTrace;
            }

            DictionaryLock[id] = item;
            return id;
        }

        public static void RemoveLock(Guid id)
        {
            if (id == Guid.Empty) return;
            if (DictionaryLock.ContainsKey(id) == false) return;
            SbfLogLockItem item = null;
            if (DictionaryLock.TryRemove(id, out item) == false) return;
            if (item == null) return;
            // Only entries the watchdog already reported get a removal line, so short holds leave
            // no log at all.
            if (item.LoggedLevel == 0) return;
            System.DateTime DateNow = System.DateTime.Now;

            UbiLog.Info("SbfLocktime", "", "GuidLock:" + id + ";RemoveLock;" + item.Message +
                    ";CountLocks:" + DictionaryLock.Count +
                    ";totalTime:" + (DateNow - item.DateLock).TotalMilliseconds +
                    ";DateLock:" + item.DateLock);
        }

        /// <summary>
        /// Runs for the life of the process. Enumerating a ConcurrentDictionary while other threads
        /// add and remove entries does not throw, though the enumeration is not a snapshot.
        /// </summary>
        private static void Run()
        {
            while (_threadLog.IsAlive)
            {
                System.DateTime DateNow = System.DateTime.Now;
                // Example: threshold 5000 ms and reminder 30000 ms. A lock held for 6 s is logged
                // and set to level 1, it gets the reminder at 31 s and level 2, and nothing more
                // after that. The reminder time counts from DateLock, not from the first report.
                var lockDetected = from x in DictionaryLock
                                   where (DateNow - x.Value.DateLock).TotalMilliseconds >
                                    SbfCoreConfigContainer.LogLockerTimeThresholdInMilliSecond
                                   select x;

                foreach (var item in lockDetected)
                {
                    if (item.Value.LoggedLevel == 0)
                    {
                        UbiLog.Info("SbfLocktime", "", "GuidLock:" + item.Key + ";" + item.Value.Message +
                            ";CountLocks:" + DictionaryLock.Count +
                            ";totalTime:" + (DateNow - item.Value.DateLock).TotalMilliseconds +
                            ";DateLock:" + item.Value.DateLock +
                            ";Request:" + item.Value.UrlRequest +
                            ";" + item.Value.StackTrace);

                        item.Value.LoggedLevel = 1;
                    }
                    else if ((item.Value.LoggedLevel == 1) &&
                        (DateNow - item.Value.DateLock).TotalMilliseconds >
                        SbfCoreConfigContainer.LogLockerTimeReminderInMilliSecond)
                    {
                        UbiLog.Info("SbfLocktime", "", "GuidLock:" + item.Key + ";Reminder;" + item.Value.Message +
                            ";CountLocks:" + DictionaryLock.Count +
                            ";totalTime:" + (System.DateTime.Now - item.Value.DateLock).TotalMilliseconds +
                            ";DateLock:" + item.Value.DateLock);

                        item.Value.LoggedLevel = 2;
                    }
                }

                // Scans once a second, so a report can come up to about a second after the
                // threshold is crossed.
                Thread.Sleep(1000);
            }
        }
    }

    /// <summary>
    /// Mutable entry that the registering thread creates and the watchdog thread updates through
    /// LoggedLevel.
    /// </summary>
    public class SbfLogLockItem
    {
        public string Message{get; set;}
        public string StackTrace { get; set; }
        public System.DateTime DateLock { get; set; }
        public int LoggedLevel { get; set; }// 0 = no log, 1 = log warn, 2 = already log reminder
        public string UrlRequest { get; set; }
    }


}
