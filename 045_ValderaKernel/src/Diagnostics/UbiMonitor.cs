/*
 * Profiles code by timing named sections and tasks per thread, and writes the results to a log
 * file from a background thread. GetMonitor keeps one monitor per name and thread id in a static
 * table. StartMonitor or ResetMonitor creates a root section, StartMonitorSection and
 * StopMonitorSection move down and up a tree of sections through a stack, and StartTask/EndTask
 * time named tasks inside the current section; stopping a section adds its tasks to the parent as
 * summed entries. DumpPerf queues a section on a static stack that the monitor thread's Run loop
 * empties. The start, stop, task and dump calls return at once unless monitoring is enabled.
 */
using System;
using System.Text;
using System.Threading;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Util;

namespace Valdera.Kernel.Diagnostics
{
  //--------------------------------------------------------------------------
  public sealed  class UbiMonitor : UbiThread
  {
    //------------------------------------------------------------------------
    /// <summary>
    /// The monitor lock
    /// </summary>
    private static readonly UbiLock _monitorLock = new UbiLock();
    //------------------------------------------------------------------------
    #region instance variables
    //------------------------------------------------------------------------
    /// <summary>
    /// The concat monitoring thread (+monitorName+)
    /// </summary>
    /// <param name="monitorName"></param>
    private UbiMonitor(string monitorName)
      : base("Monitoring thread ( " +  monitorName +  " )")
    {
      // The stored name already carries the thread id suffix added by GetMonitor, so it also names
      // the profile file.
      _monitorName = monitorName;
      // Runs in the constructor so the dump queue and its draining thread exist before any
      // DumpPerf call can push onto it.
      VerifyDumpStart();
    }
    //------------------------------------------------------------------------
    private void VerifyDumpStart()
    {
      if (!SbfDiagnosticsConfigContainer.EnableMonitoring)
      {
        return;
      }
      // The queue is static: only the first monitor built with monitoring enabled creates it and
      // starts its own thread, and that one thread's Run loop then dumps the sections queued by
      // every monitor.
      if (_dumpTasks == null)
      {
        _dumpTasks = new UbiStack();
        Start();
      }
    }
    //------------------------------------------------------------------------
    private void VerifyStart()
    {
      if (!SbfDiagnosticsConfigContainer.EnableMonitoring)
      {
        return;
      }
      // Sets up the root section, section stack and activation table the first time a profiling
      // call needs them; later calls keep the existing tree.
      if (!_isStart)
      {
        StartMonitor();
      }
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// The value of _currentTime
    /// </summary>
    private double _currentTime = -1;
    //------------------------------------------------------------------------
    /// <summary>
    /// The current section
    /// </summary>
    private Section _currentSection;

    //------------------------------------------------------------------------
    /// <summary>
    /// The section stack
    /// </summary>
    private UbiStack _sectionStack;

    //------------------------------------------------------------------------
    /// <summary>
    /// The is start
    /// </summary>
    private bool _isStart;

    //------------------------------------------------------------------------
    /// <summary>
    /// Name of the monitor
    /// </summary>
    private readonly string _monitorName;

    //------------------------------------------------------------------------
    /// <summary>
    /// Sets the clear profile.
    /// </summary>
    /// <value>The clear profile.</value>
    public bool ClearProfile
    {
      set
      {
        // When true, which is the default, DoDump closes the log after each dump, so the next dump
        // reopens the file.
        _clearFile = value;
      }
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// The activation
    /// </summary>
    private UbiHashtable _activation;

    //------------------------------------------------------------------------
    /// <summary>
    /// The clear file
    /// </summary>
    private bool _clearFile = true;

    //------------------------------------------------------------------------
    /// <summary>
    /// The profile log
    /// </summary>
    private UbiLogger _profileLog;

    //------------------------------------------------------------------------
    /// <summary>
    /// The count
    /// </summary>
    private int _count;

    //------------------------------------------------------------------------
    /// <summary>
    /// Dump section
    /// </summary>
    private static UbiStack _dumpTasks;

    //------------------------------------------------------------------------
    /// <summary>
    /// Hold all monitors instances
    /// </summary>
    private static UbiHashtable _monitors;

    //------------------------------------------------------------------------
    /// <summary>
    /// Class Section
    /// </summary>

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
    private class Section
    {
      //------------------------------------------------------------------------
      /// <summary>
      /// root section
      /// </summary>

      public readonly Section _rootSection;

      //------------------------------------------------------------------------
      /// <summary>
      /// parent section
      /// </summary>

      public readonly Section _parentSection;

      //------------------------------------------------------------------------
      /// <summary>
      /// subsection
      /// </summary>

      public readonly UbiHashtable _subSection = new UbiHashtable(_monitorLock);

      //------------------------------------------------------------------------
      /// <summary>
      /// name
      /// </summary>

      public readonly string _name;

      //------------------------------------------------------------------------
      /// <summary>
      /// duration
      /// </summary>

      public double _duration = 0;

      //------------------------------------------------------------------------
      /// <summary>
      /// start
      /// </summary>

      public readonly double _start = 0;

      //------------------------------------------------------------------------
      /// <summary>
      /// tasks
      /// </summary>

      public readonly UbiOrderedMap.Builder _tasks = new UbiOrderedMap.Builder(UbiMap.MakeDomain(UbiString.DefaultDomain, UbiString.DefaultDomain, true), _monitorLock);

      //------------------------------------------------------------------------
      /// <summary>
      /// hasMainTask
      /// </summary>

      public readonly UbiHashtable _hasMainTask = new UbiHashtable(_monitorLock);

      /// <summary>
      /// Back-reference the static DoDump uses to find which monitor writes this section's log.
      /// </summary>
      public readonly UbiMonitor _monitor;
      //------------------------------------------------------------------------
      /// <summary>
      /// Root section ctr
      /// </summary>
      /// <param name="monitor"></param>
      /// <param name="name"></param>
      /// <param name="start"></param>

      public Section(UbiMonitor monitor, string name, double start)
      {
        // A root section is its own root and has no parent; StopMonitorSection relies on the null
        // parent to skip rolling tasks upward.
        _rootSection = this;
        _name = name;
        _start = start;
        _monitor = monitor;
      }
      //------------------------------------------------------------------------
      /// <summary>
      /// section ctr
      /// </summary>
      /// <param name="monitor"></param>
      /// <param name="name"></param>
      /// <param name="parent"></param>
      /// <param name="start"></param>

      public Section(UbiMonitor monitor, string name, Section parent, double start)
      {
        // Child sections take their parent's root, so every section in one tree points at the same
        // root.
        _rootSection = parent._rootSection;
        _parentSection = parent;
        _name = name;
        _start = start;
        _monitor = monitor;
      }
      //------------------------------------------------------------------------  
      /// <summary>
      /// Adds the task.
      /// </summary>
      /// <param name="name">The name.</param>
      /// <param name="param">The param.</param>
      /// <param name="task">The task.</param>
      public void AddTask(string name, string param, Task task)
      {
        // Tasks are keyed by name plus param, but _hasMainTask is keyed by name alone, recording
        // that this section started the task directly and not only through child sections.
        _tasks.Add(Task.GetTaskKey(name, param), task);
        _hasMainTask[name] = UbiBoolean.True;
      }
      //------------------------------------------------------------------------
      /// <summary>
      /// Adds the cumulating task.
      /// </summary>
      /// <param name="task">The task.</param>
      /// <param name="source">The source.</param>
      public void AddCumulatingTask(Task task, string source)
      {
        // Roll-ups are stored under the task name followed by "_cumul" with no param, so the same
        // task with different params in child sections sums into one entry. Example: one child
        // reports doAction at 40 ms over 2 calls and another at 10 ms over 1 call; the parent's
        // entry ends at 50 ms and 3 calls.
        Task ptask = (Task)_tasks.Lookup(Task.GetTaskKey(task._name + "_cumul", null));

        if (ptask == null)
        {
          // The new entry keeps the plain task name, which lets StopMonitorSection match it
          // against _hasMainTask when this section is itself stopped.
          ptask = new Task(task._name, null, 0);
          ptask._duration = 0;

          _tasks.Add(Task.GetTaskKey(task._name + "_cumul", null), ptask);
        }

        // Marked as cumulating so DumpTask lists it after the directly timed tasks, tagged (c).
        ptask._isCumulating = true;
        ptask._duration += task._duration;
        ptask._callCount += task._callCount;
      }
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Task
    /// </summary>

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
    private class Task 
    {
      //------------------------------------------------------------------------
      /// <summary>
      /// Constructor of task
      /// </summary>        
      public Task(string name, string param, double start)
      {
        // StartTask overwrites _start whenever the task is entered with no open call, so the value
        // given here matters only until then.
        _name = name;
        _param = param;
        _start = start;
      }
      //------------------------------------------------------------------------
      /// <summary>
      /// name (name is restricted word)
      /// </summary>
      
      public readonly string _name;
      //------------------------------------------------------------------------
      /// <summary>
      /// param
      /// </summary>
      
      public readonly string _param;
      //------------------------------------------------------------------------
      /// <summary>
      /// start
      /// </summary>
      
      public double _start = 0;
      //------------------------------------------------------------------------
      /// <summary>
      /// duration
      /// </summary>
      
      public double _duration = 0;
      //------------------------------------------------------------------------
      /// <summary>
      /// recurseCount
      /// </summary>
      
      public int _recurseCount = 0;
      //------------------------------------------------------------------------
      /// <summary>
      /// callCount
      /// </summary>
      
      public int _callCount = 0;
      //------------------------------------------------------------------------
      /// <summary>
      /// isCumulating
      /// </summary>
      
      public bool _isCumulating = false;
      //------------------------------------------------------------------------
      /// <summary>
      /// Gets the Get task key.
      /// </summary>
      /// <param name="name">The name.</param>
      /// <param name="param">The param.</param>
      /// <returns></returns>
      public static string GetTaskKey(string name, string param)
      {
        // Joins name and param with no separator and leaves out a null param; for example
        // ("renderPage", "home") gives "renderPagehome" and ("renderPage", null) gives
        // "renderPage".
        StringBuilder sb = new StringBuilder();
        sb.Append(name);
        if (param != null)
        {
          sb.Append(param);
        }
        return sb.ToString();
      }
    }

    #endregion
    //------------------------------------------------------------------------
    #region methods
    //------------------------------------------------------------------------
    /// <summary>
    /// The emptyk line
    /// </summary>
    private const string _emptyLine = "                                                                                                                                                                                                                    ";
    //----------------------------------------------------------------------
    /// <summary>
    /// Monitor get
    /// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    public static UbiMonitor Monitor
    {
      get
      {
        // Same as GetMonitor("default"), so each thread asking for it gets its own default
        // monitor.
        return GetMonitor("default");
      }
    }
    //----------------------------------------------------------------------
    /// <summary>
    /// Gets the Get monitor.
    /// </summary>
    /// <param name="monitorName">Name of the monitor.</param>
    /// <returns></returns>
    public static UbiMonitor GetMonitor(string monitorName)
    {
      if(_monitors == null)
      {
        _monitors = new UbiHashtable();
      }

      lock(_monitors.SyncRoot)
      {
        // Appending the current thread id gives each thread a separate monitor and section tree
        // under the same name, so sections from different threads do not interleave.
        string threadmonitorName = monitorName + "-" + UbiCurrentThread.ThreadId;

        UbiMonitor prof = (UbiMonitor)_monitors[threadmonitorName];

        // A monitor is built only on the first request for this name and thread; later calls
        // return the stored instance.
        if(prof == null)
        {
          prof = new UbiMonitor(threadmonitorName);
          _monitors[threadmonitorName] = prof;
        }

        return prof;
      }
    }
    //----------------------------------------------------------------------
    /// <summary>
    /// StartMonitorSections the specified name.
    /// </summary>
    /// <param name="name">The name.</param>
    public void StartMonitorSection(string name)
    {
      if (!SbfDiagnosticsConfigContainer.EnableMonitoring)
      {
        return;
      }
      // Makes sure the root section and stack exist before the two-argument overload, which does
      // not check, pushes onto the stack.
      VerifyStart();
      StartMonitorSection(name, false);
    }


    /// <summary>
    /// StartMonitorSections the specified name.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="isRoot">if set to <c>true</c> [is root].</param>
    public void StartMonitorSection(string name, bool isRoot)
    {
      if (!SbfDiagnosticsConfigContainer.EnableMonitoring)
      {
        return;
      }
      // The clock is read before the lock is taken, so the new section starts at the time of the
      // call.
      UpdateTime();

      lock(_monitorLock.SyncRoot)
      {
        // The new section hangs under the current one by name, so a second section with the same
        // name under the same parent replaces the first in the tree.
        Section section = new Section(this, name, _currentSection, _currentTime);

        _currentSection._subSection[name] = section;
        // The parent is pushed before switching so StopMonitorSection can pop back to it; starts
        // and stops must therefore be paired.
        _sectionStack.Push(_currentSection);
        _currentSection = section;
      }
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// ResetMonitor()
    /// </summary>

    public void ResetMonitor()
    {
      if (!SbfDiagnosticsConfigContainer.EnableMonitoring)
      {
        return;
      }
      VerifyStart();
      UpdateTime();

      lock (_monitorLock.SyncRoot)
      {
        // Discards the existing tree and stack but keeps the activation table and the started
        // flag, so the monitor can be reused for a fresh measurement.
        _currentSection = new Section(this, "root", _currentTime);
        _sectionStack = new UbiStack(_monitorLock);
      }
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// StartMonitor() Start the profiling
    /// </summary>
    /// 
    public void StartMonitor()
    {
      if (!SbfDiagnosticsConfigContainer.EnableMonitoring)
      {
        return;
      }
      UpdateTime();
      // Set before the tree is built so VerifyStart will not run this setup again.
      _isStart = true;

      lock (_monitorLock.SyncRoot)
      {
        _currentSection = new Section(this, "root", _currentTime);
        _sectionStack = new UbiStack(_monitorLock);
        _activation = new UbiHashtable(_monitorLock);
      }

      FillActivationTable();
    }
    //------------------------------------------------------------------------      
    /// <summary>
    /// EndMonitor()
    /// </summary>
    public void EndMonitor()
    {
      if (!SbfDiagnosticsConfigContainer.EnableMonitoring)
      {
        return;
      }

      UpdateTime();
      // Only the current section's duration is closed here; while sections are still open this is
      // the innermost one, not the root.
      _currentSection._duration = _currentTime - _currentSection._start;

      UbiLog.DataLog(_profileLog, "monitor> endMonitor          (" + _currentTime + ")");
      // Only queues the section; the file output happens later on the monitor thread.
      DumpPerf();
    }
    //------------------------------------------------------------------------        
    /// <summary>
    /// StopMonitorSection(EndMonitorSection())
    /// </summary>
    public void StopMonitorSection(string name)
    {
      if (!SbfDiagnosticsConfigContainer.EnableMonitoring)
      {
        return;
      }
      UpdateTime();

      lock(_monitorLock.SyncRoot)
      {
        // The root section has no parent, so stopping it only records its duration and pops.
        if (_currentSection._parentSection != null)
        {
          // do cumulprof

          int count = _currentSection._tasks.Count;
          for (int i = 0; i < count; i++)
          {
            Task task = (Task)_currentSection._tasks[i];

            // A section passes up either its direct task or the roll-up from its children under
            // that name, never both: the roll-up goes up only when no direct task of that name was
            // started here.
            if (task._isCumulating)
            {
              if (_currentSection._hasMainTask[task._name] == null)
              {
                _currentSection._parentSection.AddCumulatingTask(task, _currentSection._name);
              }
            }
            else
            {

              // Tasks timed directly in this section are always added to the parent's roll-up.
              _currentSection._parentSection.AddCumulatingTask(task, _currentSection._name);
            }
          }
        }
        _currentSection._duration = _currentTime - _currentSection._start;

        // Returns to the section that was current when the matching start ran.
        _currentSection = (Section)_sectionStack.Pop();
      }
    }
    //----------------------------------------------------------------------      
    /// <summary>
    /// starts the task.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="param">The param.</param>
    public void StartTask(string name, string param)
    {
      if (!SbfDiagnosticsConfigContainer.EnableMonitoring)
      {
        return;
      }
      VerifyStart();
      UpdateTime();

      // Tasks are looked up only in the current section, so the same name and param in another
      // section gets its own entry.
      Task task = (Task)_currentSection._tasks.Lookup(Task.GetTaskKey(name, param));
      if (task == null)
      {
        task = new Task(name, param, _currentTime);
        _currentSection.AddTask(name, param, task);
      }
      // Only the outermost call records the start time, so nested or recursive calls to the same
      // task are timed once while each still counts as a call.
      if (task._recurseCount == 0)
      {
        task._start = _currentTime;
      }

      task._recurseCount++;
      task._callCount++;
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// ends the task.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="param">The param.</param>
    public void EndTask(string name, string param)
    {
      if (!SbfDiagnosticsConfigContainer.EnableMonitoring)
      {
        return;
      }
      UpdateTime();

      Task task = (Task)_currentSection._tasks.Lookup(Task.GetTaskKey(name, param));
      if (task == null)
      {
        // EndTask must run in the same section as its StartTask; after a section change the key is
        // not found and this throws.
        throw new UbiException("no task called: " + name);
      }

      task._recurseCount--;
      // Duration grows only when the outermost call ends. Example: starts at 100 and 120 and ends
      // at 150 and 200 add 100 ms, with 2 calls.
      if (task._recurseCount == 0)
      {
        task._duration += _currentTime - task._start;
      }
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Dumps the perf.
    /// </summary>
    public void DumpPerf()
    {
      if (!SbfDiagnosticsConfigContainer.EnableMonitoring)
      {
        return;
      }
      VerifyStart();
      // Only the section object is queued; the monitor thread writes it later, so the dump shows
      // the section's values at writing time, not at this call.
      lock (_dumpTasks.SyncRoot)
      {
        _dumpTasks.Push(_currentSection);
      }
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Runs this instance.
    /// </summary>
    public override void Run()
    {
      while (!IsStopRequested)
      {
        // Each pass waits, then writes everything queued since the last pass, until a stop is
        // requested.
        this.Wait(1000);
        DoDump();
      }
    }

    //------------------------------------------------------------------------
    /// <summary>
    /// Does the dump.
    /// </summary>
    private static void DoDump()
    {
      Section section = null;
      UbiMonitor prof = null;
      // Both locks are held while the queue is emptied; DumpPerf needs only the queue lock to add
      // to it.
      lock(_monitorLock.SyncRoot)
      {
        lock (_dumpTasks.SyncRoot)
        {
          while (_dumpTasks.Count > 0)
          {
            // Sections pop in reverse order of queuing, and each is written through the monitor
            // that owns it, so it lands in that monitor's own file.
            section = (Section)_dumpTasks.Pop();
            prof = section._monitor;
            if (prof != null && section != null)
            {
              prof.DoDump(section);
            }
          }
        }
      }
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Does the dump.
    /// </summary>
    /// <param name="dumpSection">The dump section.</param>
    private void DoDump(Section dumpSection)
    {
      lock (_monitorLock.SyncRoot)
      {
        if (_profileLog == null)
        {
          // The file is opened on demand: on the first dump, and again after CloseProfile when
          // ClearProfile is true.
          OpenProfile();
        }

        UbiLog.DataLog(_profileLog, "");
        UbiLog.DataLog(_profileLog, "");
        UbiLog.DataLog(_profileLog, "");
        UbiLog.DataLog(_profileLog, "##############################################");
        UbiLog.DataLog(_profileLog, "monitor> dump : " + _count);
        UbiLog.DataLog(_profileLog, "##############################################");
        UbiLog.DataLog(_profileLog, "");
        UbiLog.DataLog(_profileLog, "");
        // The dump counter belongs to this monitor and keeps counting across file reopenings.
        _count++;
        // A short outline of section names and durations comes first, then the full listing with
        // tasks.
        DumpSectionStruct(dumpSection, 0);
        UbiLog.DataLog(_profileLog, "");
        UbiLog.DataLog(_profileLog, "");
        UbiLog.DataLog(_profileLog, "");
        Dump(dumpSection, 0);

        if (_clearFile)
        {
          CloseProfile();
        }
      }
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Dumps the section struct.
    /// </summary>
    /// <param name="section">The section.</param>
    /// <param name="indent">The indent.</param>
    private void DumpSectionStruct(Section section, int indent)
    {
      // The outline has one space of indent per depth and no task lines.
      MkLog(indent, "monitor> section:" + section._name + "\t duration: " + section._duration + "ms");
      foreach (Section subSection in section._subSection.Values)
      {
        DumpSectionStruct(subSection, indent + 1);
      }

    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Mks the log.
    /// </summary>
    /// <param name="indent">The indent.</param>
    /// <param name="message">The message.</param>
    public void MkLog(int indent, string message)
    {
      StringBuilder sb = new StringBuilder(1000);     
      // Indent is a count of leading spaces taken from _emptyLine, so nesting depth shows as
      // indentation in the log.
      sb.Append(_emptyLine.Substring(0, indent));
      sb.Append(message);
      UbiLog.DataLog(_profileLog, sb.ToString());
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Dumps the specified section.
    /// </summary>
    /// <param name="section">The section.</param>
    /// <param name="indent">The indent.</param>
    private void Dump(Section section, int indent)
    {
      // A blank line separates each section block in the full listing.
      MkLog(indent, "");

      MkLog(indent, "monitor> section:" + section._name + " \t duration: " + section._duration + "ms");

      // dump tasks...
      DumpTask(section, indent + 1);

      // dump subsections

      foreach (Section subSection in section._subSection.Values)
      {
        // Subsections go two spaces deeper while DumpTask indents the section's tasks by one, so
        // tasks sit between a section heading and its children.
        Dump(subSection, indent + 2);
      }
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Dumps the task.
    /// </summary>
    /// <param name="sec">The sec.</param>
    /// <param name="indent">The indent.</param>
    private void DumpTask(Section sec, int indent)
    {
      int count = sec._tasks.Count;

      // Two passes list directly timed tasks first and roll-ups from child sections second, each
      // in the map's index order.
      for (int i = 0; i < count; i++)
      {
        Task task = (Task)sec._tasks[i];

        if (!task._isCumulating)
        {
          DumpTaski(sec, indent, task);
        }
      }

      for (int i = 0; i < count; i++)
      {
        Task task = (Task)sec._tasks[i];

        if (task._isCumulating)
        {
          DumpTaski(sec, indent, task);
       }
      }
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Dumps the taski.
    /// </summary>
    /// <param name="sec">The sec.</param>
    /// <param name="indent">The indent.</param>
    /// <param name="task">The task.</param>
    private void DumpTaski(Section sec, int indent, Task task)
    {
      if (!IsActive(task._name))
      {
        return;
      }

      string name = null;
      string duration = task._duration + " ms";
      string numb = task._callCount + " calls";
      string param = " ( " + task._param +" ) ";
      // Columns are padded to fixed widths (name 120, param 80, duration 20, calls 10) so rows
      // line up; longer text is kept whole and pushes the later columns over.
      name = Format(task._name, 120);
      param = Format(param, 80);
      duration = Format(duration, 20);
      numb = Format(numb, 10);

      // (c) marks a roll-up summed from child sections, (b) a task timed directly in this section.
      if (task._isCumulating)
      {
        MkLog(indent, "monitor> Task(c): " + duration + "\t" + numb + "\t" +  name + "\t" + param + "\t\t");
      }
      else
      {
        MkLog(indent, "monitor> Task(b): " + duration + "\t" + numb + "\t" +  name + "\t" + param + "\t\t");
      }
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Formats the specified st.
    /// </summary>
    /// <param name="st">The st.</param>
    /// <param name="len">The len.</param>
    /// <returns></returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", MessageId="System.IndexOutOfRangeException")]
    public static string Format(string st, int len)
    {
      // Pads with spaces up to len; for example "5 calls" (7 characters) with len 10 gets 3
      // spaces. A string at or over len is returned unchanged.
      if (st.Length < len)
      {
        return st + _emptyLine.Substring(0, len - st.Length);
      }
      return st;
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Closes the profile.
    /// </summary>
    private void CloseProfile()
    {
      ((UbiFileLog)_profileLog).Close();

      // Clearing the field is what makes the next DoDump reopen the file.
      _profileLog = null;
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Opens the profile.
    /// </summary>
    private void OpenProfile()
    {
      // The file name uses the thread-qualified monitor name, so each thread's monitor writes its
      // own file in the log directory under the common application folder.
      _profileLog = new UbiFileLog(UbiApplicationData.CommonFolder + "\\log", "profile-" + _monitorName + ".log", false);
      UbiLog.DataLog(_profileLog, "");
      UbiLog.DataLog(_profileLog, "");
      UbiLog.DataLog(_profileLog, "");
      UbiLog.DataLog(_profileLog, "==========================================================================================");
      // The logged time is the last clock value read, not a fresh reading.
      UbiLog.DataLog(_profileLog, "monitor> startMonitor        (" + _currentTime + ")");
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Fills the activation table.
    /// </summary>
    public void FillActivationTable()
    {
      _activation["processRequest"] = UbiBoolean.True;
      _activation["checkState"] = UbiBoolean.True;
      _activation["oldStateManagement"] = UbiBoolean.True;
      _activation["doFormAction"] = UbiBoolean.True;
      _activation["doAction"] = UbiBoolean.True;
      _activation["stateManagement"] = UbiBoolean.True;
      _activation["invalidatePage"] = UbiBoolean.True;
      _activation["renderPage"] = UbiBoolean.True;
      _activation["sessionRenderPage"] = UbiBoolean.True;
      _activation["_renderPageBuilder"] = UbiBoolean.True;
      _activation["preRenderPage"] = UbiBoolean.True;

      _activation["appPreRenderPage"] = UbiBoolean.True;
      _activation["renderPage"] = UbiBoolean.True;
      _activation[""] = UbiBoolean.True;
      _activation[""] = UbiBoolean.True;
      _activation[""] = UbiBoolean.True;
      _activation[""] = UbiBoolean.True;
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Determines whether the specified name is active.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <returns>
    /// 	<c>true</c> if the specified name is active; otherwise, <c>false</c>.
    /// </returns>
    private bool IsActive(string name)
    {
      object active = _activation[name];
      return true;
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Updates the time.
    /// </summary>
    public void UpdateTime()
    {
      System.DateTime dtNow = System.DateTime.Now;

      // Milliseconds since midnight on the local clock; for example 10:02:03.456 gives 36000000 +
      // 120000 + 3000 + 456 = 36123456.
      _currentTime = 3600000*dtNow.Hour + 60000*dtNow.Minute + 1000*dtNow.Second + dtNow.Millisecond;
    }
    #endregion
  }
}
