/*
 * Keeps a snapshot, refreshed every second, of all system processes and of the current process's
 * threads, with a CPU share for each. It also holds a bounded log buffer and per-managed-thread
 * task stacks. Instance creates the singleton. When DiagnosticsWebApiEnabled is set, creation runs
 * Update once and starts a background thread that repeats it. Update goes in this order: snapshot
 * processes, compute the CPU divisor, update known process descriptors, add new ones, then sync
 * thread descriptors and tie OS thread ids to managed threads through GetNativeThreadId. The
 * static entry points do nothing while the flag is off. Each dictionary mirrors a list and holds
 * the same descriptor objects.
 */
namespace Valdera.Kernel.Diagnostics.SystemManagement
{
   using System;
   using System.Collections;
   using System.Diagnostics;
   using System.Collections.Generic;
   using System.Reflection;
   using System.Runtime.InteropServices;
   using System.Threading;

   using Sage.Common.Tools.Configuration;
   using Sage.Common.Tools.Threading;

   using Valdera.Kernel.Core;

   public class SbfProcessMonitor
   {
      /// <summary>
      /// Read once from configuration when the type initialises, defaulting to false; it gates the
      /// constructor and every static entry point.
      /// </summary>
      public static bool DiagnosticsWebApiEnabled = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.DiagnosticsWebApiEnabled, false);
      public static bool DiagnosticsWebApiUseHttps = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.DiagnosticsWebApiUseHttps, true);

      /// <summary>
      /// Reads "% Processor Time" of the "Idle" process instance. Its value, a percentage summed
      /// over cores (up to 100 × core count), is treated as unused capacity. As with other rate
      /// counters, the first NextValue call returns 0.
      /// </summary>
      private readonly PerformanceCounter _totalCpuUsage = new PerformanceCounter("Process", "% Processor Time", "Idle");
      private float _totalCpuUsageValue = 0f;

      /// <summary>
      /// The divisor computed in UpdateCpuUsagePercent and applied to every process and thread CPU
      /// delta in the same pass.
      /// </summary>
      private double _cpuUsagePercent;

      /// <summary>
      /// Holds the same descriptors as _processList keyed by pid; both are added to and removed
      /// from together.
      /// </summary>
      private readonly Dictionary<int, SbfProcessDescriptor> _processDescByPid = new Dictionary<int, SbfProcessDescriptor>();
      private readonly List<SbfProcessDescriptor> _processList = new List<SbfProcessDescriptor>();
      /// <summary>
      /// Stack order keeps the newest entry on top; LogTask trims it and GetPendingLogs drains it.
      /// </summary>
      private readonly Stack<string> _logBuffer = new Stack<string>();

      /// <summary>
      /// Pids whose TotalProcessorTime threw; nothing in this class removes them, so they are
      /// skipped for the life of the monitor.
      /// </summary>
      private readonly Dictionary<int, bool> _processBlackList = new Dictionary<int, bool>();
      /// <summary>
      /// Stays null until an Update finds the current pid already described. The constructor's
      /// first Update starts with an empty dictionary, so threads are first tracked on the second
      /// pass, about one second later.
      /// </summary>
      private SbfProcessDescriptor _currentProcess;

      /// <summary>
      /// Keyed by ManagedThreadId and locked on itself at every access, since any thread may
      /// register task context.
      /// </summary>
      private readonly Dictionary<int, SbfManageThreadDescriptor> _threadDescByManagerThreadId = new Dictionary<int,SbfManageThreadDescriptor>();
      /// <summary>
      /// Keyed by OS thread id and filled only by the update thread; lookups from other threads
      /// take no lock.
      /// </summary>
      private readonly Dictionary<int, SbfThreadDescriptor> _threadDescBySystemThreadId = new Dictionary<int, SbfThreadDescriptor>();
      private readonly List<SbfThreadDescriptor> _threadList = new List<SbfThreadDescriptor>();

      /// <summary>
      /// Guards only the lazy creation in Instance.
      /// </summary>
      private static readonly UbiLock _initLock = new UbiLock();
      private static SbfProcessMonitor _processMonitor;

      public delegate void LogDelegate(string msg);
      /// <summary>
      /// Sink for DoLog; while it is null, messages are dropped.
      /// </summary>
      public static LogDelegate Log { get; set;}

      #region Internals

      /// <summary>
      /// The first access creates the monitor inside the lock. When the flag is on, that caller
      /// waits for a full process scan, because the constructor runs Update synchronously.
      /// </summary>
      public static SbfProcessMonitor Instance
      {
         get
         {
            lock(_initLock)
            {
               if (_processMonitor == null)
               {
                  _processMonitor = new SbfProcessMonitor();
               }
               return _processMonitor;
            }
         }
      }

      private SbfProcessMonitor()
      {
         // With the flag off, the instance exists, but its lists stay empty and no update thread
         // runs.
         if (!DiagnosticsWebApiEnabled)
         {
            return;
         }
         Update();

         new UpdateThread(this).Start();
      }

      #endregion Internals

      #region Logging

      public static void DoLog(string msg)
      {
         if (Log != null)
         {
            Log(msg);
         }

      }

      public static void LogTask(string msg)
      {
         if (!DiagnosticsWebApiEnabled)
         {
            return;
         }
         Instance.LogTask(Thread.CurrentThread, msg);
      }

      /// <summary>
      /// Each entry is tagged with the thread's name and managed id.
      /// </summary>
      private void LogTask(Thread t, string msg)
      {
         lock(_logBuffer)
         {
            // Pop takes from the top, the newest entries, until at most 1000 remain; after the
            // push there are at most 1001.
            while (_logBuffer.Count > 1000)
            {
               _logBuffer.Pop();
            }
            _logBuffer.Push(string.Format("thread(name={0}, id={1}) : {2}", t.Name, t.ManagedThreadId, msg));
         }
      }

      public string[] GetPendingLogs()
      {
         lock(_logBuffer)
         {
            // Stack.ToArray lists newest first; clearing afterwards means each entry is returned
            // once.
            string[] res = _logBuffer.ToArray();
            _logBuffer.Clear();
            return res;
         }
      }

      #endregion Logging

      #region Public methods

      /// <summary>
      /// Returns the live list that the update thread changes, not a copy.
      /// </summary>
      public IEnumerable<SbfProcessDescriptor> ProcessList
      {
         get
         {
            return _processList;
         }
      }

      public IEnumerable<SbfThreadDescriptor> ThreadList
      {
         get
         {
            return _threadList;
         }
      }

      /// <summary>
      /// Returns null for an unknown id; no lock is taken.
      /// </summary>
      public SbfThreadDescriptor GetThreadDescriptor(int threadId)
      {
         SbfThreadDescriptor res = null;
         _threadDescBySystemThreadId.TryGetValue(threadId, out res);
         return res;
      }

      public SbfManageThreadDescriptor GetManagedThreadDescriptor(int threadId)
      {
         lock(_threadDescByManagerThreadId)
         {
            SbfManageThreadDescriptor res = null;
            _threadDescByManagerThreadId.TryGetValue(threadId, out res);
            return res;
         }
      }

      /// <summary>
      /// Pushes msg onto the calling thread's task stack; each call should be paired with
      /// UnRegisterThreadContext, which pops it.
      /// </summary>
      public static void RegisterThreadContext(string msg)
      {
         if (!DiagnosticsWebApiEnabled)
         {
            return;
         }
         Instance.RegisterThreadContext(Thread.CurrentThread, msg);
      }

      public static void UnRegisterThreadContext()
      {
         if (!DiagnosticsWebApiEnabled)
         {
            return;
         }
         // Passing null makes the instance method pop instead of push.
         Instance.RegisterThreadContext(Thread.CurrentThread, null);
      }

      public static void ClearThreadContext()
      {
         if (!DiagnosticsWebApiEnabled)
         {
            return;
         }
         Instance.ClearThreadContext(Thread.CurrentThread);
      }

      private void RegisterThreadContext(Thread t, string msg)
      {
         SbfManageThreadDescriptor manageThreadDesc = GetManageThreadDescriptor(t);
         if (msg != null)
         {
            manageThreadDesc.PushTask(msg);
         }
         else
         {
            manageThreadDesc.PopTask();
         }
      }

      private void ClearThreadContext(Thread t)
      {
         SbfManageThreadDescriptor manageThreadDesc = GetManageThreadDescriptor(t);
         manageThreadDesc.CleanTask();
      }

      /// <summary>
      /// Creates the descriptor on a thread's first call and reuses it on later calls with the same
      /// ManagedThreadId.
      /// </summary>
      private SbfManageThreadDescriptor GetManageThreadDescriptor(Thread t)
      {
         lock(_threadDescByManagerThreadId)
         {
            SbfManageThreadDescriptor manageThreadDesc;
            if (_threadDescByManagerThreadId.ContainsKey(t.ManagedThreadId))
            {
               manageThreadDesc = _threadDescByManagerThreadId[t.ManagedThreadId];
            }
            else
            {
               manageThreadDesc = new SbfManageThreadDescriptor(t);
               _threadDescByManagerThreadId[t.ManagedThreadId] = manageThreadDesc;
            }
            return manageThreadDesc;
         }
      }

      #endregion // Public methods

      private class UpdateThread : UbiThread
      {
         private readonly SbfProcessMonitor _monitor;
         public UpdateThread(SbfProcessMonitor monitor) : base("ProcessMonitor")
         {
            _monitor = monitor;
         }

         /// <summary>
         /// Refreshes roughly once a second until a stop is requested on this thread.
         /// </summary>
         public override void Run()
         {
            while (!IsStopRequested)
            {
               _monitor.Update();
               UbiCore.Sleep(1000);
            }
         }
      }

      #region Update methods

      /// <summary>
      /// The current-process lookup runs before the process list refresh, so a newly added
      /// descriptor only becomes current on the next pass.
      /// </summary>
      private void Update()
      {
         int currentPid = Process.GetCurrentProcess().Id;
         if (_processDescByPid.ContainsKey(currentPid))
         {
            _currentProcess = _processDescByPid[currentPid];
         }
         UpdateProcessList();
         UpdateThreadList();
      }

      /// <summary>
      /// The snapshot must come first, since later steps look processes up in it; the divisor must
      /// be ready before UpdateExistingProcesses divides by it.
      /// </summary>
      private void UpdateProcessList()
      {
         _systemProcessList = Process.GetProcesses();
         UpdateCpuUsagePercent();
         UpdateExistingProcesses();
         AddNewProcesses();
      }

      private Process[] _systemProcessList;

      /// <summary>
      /// Sums, over readable processes, CPU milliseconds since the last pass, or lifetime
      /// milliseconds for undescribed pids. It divides the sum by non-idle capacity. Example: 4
      /// cores and idle 300 give a divisor of 400 − 300 = 100; a summed delta of 2000 ms gives 20.
      /// OldCpuUsage here still holds the previous pass's value, because UpdateExistingProcesses
      /// runs afterwards.
      /// </summary>
      private void UpdateCpuUsagePercent()
      {
         double processCpu = 0.0;
         _totalCpuUsageValue = _totalCpuUsage.NextValue();

         foreach (Process p in _systemProcessList)
         {
            int pid = p.Id;
            // Pid 0 gets its share from the idle counter in UpdateExistingProcesses instead.
            if (pid == 0 || _processBlackList.ContainsKey(pid))
            {
               continue;
            }
            try
            {
               if (_processDescByPid.ContainsKey(pid))
               {
                  SbfProcessDescriptor desc = _processDescByPid[pid];
                  processCpu += p.TotalProcessorTime.TotalMilliseconds - desc.OldCpuUsage;
               }
               else
               {
                  processCpu += p.TotalProcessorTime.TotalMilliseconds;
               }
            }
            catch (Exception)
            {
               // A process whose times can't be read is blacklisted rather than retried every
               // second.
               _processBlackList[pid] = true;
            }
         }
         // 100 is for percent
         // total is only for cpu that are used by processes in the list
         // _totalCPUUsage is for cpu used by process not referenced in list
         // ProcessorCount is for number of cpu of the computer
         _cpuUsagePercent = processCpu / (100 * Environment.ProcessorCount - _totalCpuUsageValue);
      }

      public SbfProcessDescriptor GetProcessDescriptor(int pid)
      {
         SbfProcessDescriptor ret = null;
         _processDescByPid.TryGetValue(pid, out ret);
         return ret;
      }

      /// <summary>
      /// Linear search of the latest snapshot; returns null before the first update or once the pid
      /// has gone.
      /// </summary>
      public Process GetProcess(int pid)
      {
         if (_systemProcessList == null)
         {
            return null;
         }
         for (int i = 0; i < _systemProcessList.Length; i++)
         {
            if (_systemProcessList[i].Id == pid)
            {
               return _systemProcessList[i];
            }
         }
         return null;
      }

      /// <summary>
      /// Blacklisted descriptors are skipped before the existence check, so they keep their last
      /// values and stay listed.
      /// </summary>
      private void UpdateExistingProcesses()
      {
         ArrayList toBeRemoved = new ArrayList();
         foreach (SbfProcessDescriptor p in _processList)
         {
            if (_processBlackList.ContainsKey(p.ProcessPid))
            {
               continue;
            }
            Process realP = GetProcess(p.ProcessPid);
            if (realP == null) // no more exist
            {
               toBeRemoved.Add(p);
               continue;
            }
            if (p.ProcessPid == 0)
            {
               // Pid 0 gets the idle percentage per core, e.g. 300 / 4 = 75.
               p.ProcessCpu = _totalCpuUsageValue / Environment.ProcessorCount;
            }
            else
            {
               try
               {
                  long totalCpuUsage = (long) realP.TotalProcessorTime.TotalMilliseconds;
                  // Delta divided by divisor × cores; continuing the example, 500 ms / (20 × 4) =
                  // 6.25.
                  p.ProcessCpu = (totalCpuUsage - p.OldCpuUsage) / (_cpuUsagePercent * Environment.ProcessorCount);
                  // Stores the baseline for the next pass's delta.
                  p.OldCpuUsage = totalCpuUsage;
               }
               catch (Exception)
               {
               }
            }
         }
         // Removal waits until after the loop, since changing _processList during its foreach
         // would throw.
         foreach (SbfProcessDescriptor p in toBeRemoved)
         {
            _processDescByPid.Remove(p.ProcessPid);
            _processList.Remove(p);
         }
      }

      private void AddNewProcesses()
      {
         foreach (Process p in _systemProcessList)
         {
            int pid = p.Id;
            if (!_processDescByPid.ContainsKey(pid))
            {
               // New descriptors start with CPU 0.0 and get a value from the next pass.
               AddNewProcess(pid, p);
            }
         }
      }

      private void AddNewProcess(int pId, Process p)
      {
         SbfProcessDescriptor processDesc = new SbfProcessDescriptor(p.ProcessName, pId, 0.0);
         _processDescByPid[pId] = processDesc;
         _processList.Add(processDesc);
      }

      private Process[] FilterNet(Process[] process)
      {
         ArrayList resFilter = new ArrayList();
         foreach (Process p in process)
         {
            bool dotNetProcess = false;
            int i = 0;
            try
            {
               if (p.ProcessName.IndexOf("w3wp") >= 0)
               {
                  dotNetProcess = true;
               }
               for (; i < p.Modules.Count && !dotNetProcess; i++)
               {
                  ProcessModule module = p.Modules[i];
                  if (module.FileName.IndexOf("mscor") >= 0)
                  {
                     dotNetProcess = true;
                  }
               }
               if (dotNetProcess)
               {
                  resFilter.Add(p);
               }
            }
            catch (Exception)
            {
            }
         }
         return (Process[]) resFilter.ToArray(typeof(Process));
      }

      /// <summary>
      /// Needs _currentProcess, so it does nothing on the first Update. It syncs the descriptor
      /// set, recomputes each known thread's CPU share with the process formula, then links managed
      /// threads.
      /// </summary>
      private void UpdateThreadList()
      {
         if (_currentProcess == null)
         {
            return;
         }
         UpdateThreadList2();
         Process systemProc = GetProcess(_currentProcess.ProcessPid);
         int pid = systemProc.Id;

         foreach (ProcessThread thr in systemProc.Threads)
         {
            try
            {
               // Only threads already described get a share; ones added in this pass were added by
               // UpdateThreadList2 just above.
               if (_threadDescBySystemThreadId.ContainsKey(thr.Id) && _processDescByPid.ContainsKey(pid))
               {
                  SbfThreadDescriptor threadDesc = _threadDescBySystemThreadId[thr.Id];
                  long totalCpuUsage = (long) thr.TotalProcessorTime.TotalMilliseconds;
                  threadDesc.ThreadCpu = (totalCpuUsage - threadDesc.OldThreadUsage) / (_cpuUsagePercent * Environment.ProcessorCount);
                  threadDesc.OldThreadUsage = totalCpuUsage;
               }
            }
            catch (Exception)
            {
            }
         }
         UpdateThreadLink();
      }

      /// <summary>
      /// Starts with every known descriptor as a removal candidate and strikes off each one still
      /// present; leftovers belong to exited threads. Any exception abandons the pass silently.
      /// </summary>
      private void UpdateThreadList2()
      {
         try
         {
            Process proc = GetProcess(_currentProcess.ProcessPid);
            if (proc == null)
            {
               return;
            }
            ProcessThreadCollection systemThreadList = proc.Threads;
            List<SbfThreadDescriptor> toBeRemoved = new List<SbfThreadDescriptor>(_threadList);
            foreach (ProcessThread thread in systemThreadList)
            {
               if (!_threadDescBySystemThreadId.ContainsKey(thread.Id))
               {
                  SbfThreadDescriptor threadDesc = new SbfThreadDescriptor(thread);
                  _threadDescBySystemThreadId[thread.Id] = threadDesc;
                  _threadList.Add(threadDesc);
               }
               else
               {
                  SbfThreadDescriptor threadDesc = _threadDescBySystemThreadId[thread.Id];
                  toBeRemoved.Remove(threadDesc);
               }
            }
            foreach (SbfThreadDescriptor p in toBeRemoved)
            {
               _threadDescBySystemThreadId.Remove(p.ThreadPid);
               _threadList.Remove(p);
            }
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Links from two sources: threads listed in SctThread.RunningThreadsArray, which also set
      /// SctThreadManaged, and threads that registered task context.
      /// </summary>
      private void UpdateThreadLink()
      {
         foreach (UbiThread t in SctThread.RunningThreadsArray)
         {
            int nativeId = GetNativeThreadId(t.Thread);
            if (_threadDescBySystemThreadId.ContainsKey(nativeId))
            {
               SbfThreadDescriptor threadDesc = _threadDescBySystemThreadId[nativeId];
               threadDesc.ThreadManageId = t.Thread.ManagedThreadId;
               threadDesc.SctThreadManaged = t;
               threadDesc.ThreadManaged = t.Thread;
            }
         }
         lock(_threadDescByManagerThreadId)
         {
            foreach (SbfManageThreadDescriptor t in _threadDescByManagerThreadId.Values)
            {
               int nativeId = GetNativeThreadId(t.Thread);
               if (_threadDescBySystemThreadId.ContainsKey(nativeId))
               {
                  SbfThreadDescriptor threadDesc = _threadDescBySystemThreadId[nativeId];
                  threadDesc.ThreadManageId = t.Thread.ManagedThreadId;
                  threadDesc.ThreadManaged = t.Thread;
               }
            }
         }
      }

      #endregion Update methods

      #region Native ID workaround

      /// <summary>
      /// Cached after the first lookup; shared by all calls.
      /// </summary>
      private static FieldInfo _threadPointerFieldInfo;
      /// <summary>
      /// -1 means not found yet; once found, the same offset is applied to every thread.
      /// </summary>
      private static int _fieldOffset = -1;

      /// <summary>
      /// Reads the non-public DONT_USE_InternalThread field by reflection to get an IntPtr. It then
      /// searches the memory at that pointer for a 32-bit value equal to an OS thread id of the
      /// current process. Returns -1 if the field is absent or no offset matches.
      /// </summary>
      public static int GetNativeThreadId(Thread st)
      {
         if (_threadPointerFieldInfo == null)
         {
            _threadPointerFieldInfo = typeof(Thread).GetField("DONT_USE_InternalThread", BindingFlags.NonPublic | BindingFlags.Instance);
         }
         if (_threadPointerFieldInfo != null)
         {
            IntPtr nextThread = (IntPtr) _threadPointerFieldInfo.GetValue(st);
            // We have certitude to avoid frame issue, because thread have to be register by ProcessDiagnostic system
            if (_fieldOffset == -1)
            {
               // Collects every OS thread id of this process as the set of values the search
               // accepts.
               Dictionary<int, ProcessThread> allThread = new Dictionary<int, ProcessThread>();
               foreach (ProcessThread thread in Process.GetCurrentProcess().Threads)
               {
                  allThread[thread.Id] = thread;
               }
               // search y brut force offset
               for (int offset = 0 ; offset < 800 && _fieldOffset == -1 ; offset ++)
               {
                  // Every byte offset from 0 to 799 is tried, aligned or not, and the first hit is
                  // kept.
                  int intPointer = Marshal.ReadInt32(nextThread, offset);
                  if (allThread.ContainsKey(intPointer))
                  {
                     _fieldOffset = offset;
                  }
               }
            }
            if (_fieldOffset == -1)
            {
               return -1;
            }
            int id = Marshal.ReadInt32(nextThread, _fieldOffset);
            return id;
         }
         return -1;
      }

      #endregion Native ID workaround
   }
}
