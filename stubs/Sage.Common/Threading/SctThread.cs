// Stands in for the Sage.Common library (Sage.Common.Tools.Threading), which can't be had.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Sage.Common.Tools.Services;

namespace Sage.Common.Tools.Threading
{
    /// <summary>
    /// A named background thread that runs Run() and stops when asked: Run() tests IsStopRequested,
    /// and Sleep/Wait end early when a stop is requested or Wakeup() is called.
    /// </summary>
    public abstract class SctThread
    {
        private static readonly List<SctThread> _runningThreads = new List<SctThread>();

        private readonly Thread _thread;
        private volatile bool _stopRequested;

        protected SctThread(string name)
        {
            _thread = new Thread(Execute);
            _thread.Name = name;
            _thread.IsBackground = true;
        }

        public abstract void Run();

        public string Name
        {
            get { return _thread.Name; }
            set { _thread.Name = value; }
        }

        public Thread Thread
        {
            get { return _thread; }
        }

        public CultureInfo CurrentCulture
        {
            get { return _thread.CurrentCulture; }
            set { _thread.CurrentCulture = value; }
        }

        public CultureInfo CurrentUICulture
        {
            get { return _thread.CurrentUICulture; }
            set { _thread.CurrentUICulture = value; }
        }

        public bool IsAlive
        {
            get { return _thread.IsAlive; }
        }

        public bool IsStopRequested
        {
            get { return _stopRequested; }
        }

        /// <summary>
        /// The threads started and not yet ended.
        /// </summary>
        public static SctThread[] RunningThreadsArray
        {
            get
            {
                lock (_runningThreads)
                {
                    return _runningThreads.ToArray();
                }
            }
        }

        /// <summary>
        /// Runs the thread in a single-threaded apartment (for COM objects); call it before Start.
        /// </summary>
        public void SetSTAApartmentState()
        {
            _thread.SetApartmentState(ApartmentState.STA);
        }

        public void Start()
        {
            lock (_runningThreads)
            {
                _runningThreads.Add(this);
            }
            _thread.Start();
        }

        /// <summary>
        /// Asks the thread to stop and wakes it.
        /// </summary>
        public void RequestStop()
        {
            _stopRequested = true;
            Wakeup();
        }

        /// <summary>
        /// Ends a Sleep or Wait in progress.
        /// </summary>
        public void Wakeup()
        {
            lock (this)
            {
                Monitor.PulseAll(this);
            }
        }

        /// <summary>
        /// Waits for a Wakeup or the delay; the caller holds lock(this).
        /// </summary>
        protected void Wait(long millis)
        {
            Monitor.Wait(this, TimeSpan.FromMilliseconds(millis));
        }

        /// <summary>
        /// Sleeps for the delay, or less when a stop is requested or Wakeup is called.
        /// </summary>
        protected void Sleep(long millis)
        {
            lock (this)
            {
                if (!_stopRequested)
                    Monitor.Wait(this, TimeSpan.FromMilliseconds(millis));
            }
        }

        /// <summary>
        /// Asks all running threads to stop and waits for them, at most timeoutMillis in all.
        /// </summary>
        public static void StopAll(int timeoutMillis = 10000)
        {
            SctThread[] threads = RunningThreadsArray;
            foreach (SctThread t in threads)
                t.RequestStop();
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMillis);
            foreach (SctThread t in threads)
            {
                TimeSpan left = end - DateTime.UtcNow;
                if (left <= TimeSpan.Zero || !t._thread.Join(left))
                    break;
            }
        }

        private void Execute()
        {
            try
            {
                Run();
            }
            finally
            {
                lock (_runningThreads)
                {
                    _runningThreads.Remove(this);
                }
            }
        }
    }

    /// <summary>
    /// Values describing the task that the current thread works for.
    /// </summary>
    public interface ITaskContext
    {
        object GetValue(string name);
    }

    /// <summary>
    /// Gives the task context of the current thread, null when there is none.
    /// </summary>
    public interface ITaskContextManager : ISctService
    {
        ITaskContext CurrentContext { get; }
    }
}
