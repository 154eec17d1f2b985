/*
 * Holds timing, memory and call-count figures for one traced section and links it into a tree of
 * such records. Timings come from an internal timer and are added up over every
 * StartTimer/StopTimer pair, so a section entered several times reports its summed time. Memory is
 * sampled through the garbage collector, and a start sample is taken only when the diagnostics
 * configuration asks for it. Enumerating a record yields its direct children in the order AddChild
 * received them.
 */
using System.Collections;
using System.Collections.Generic;

namespace Valdera.Kernel.Diagnostics
{
	public class SbfTraceMonitorInfo : IEnumerable<SbfTraceMonitorInfo>
	{
    /// <summary>
    /// -1 marks that no start sample was taken; RecordEndMemory checks for it and then does
    /// nothing.
    /// </summary>
    public long Memory { get; private set; } = -1;

    public string SectionCategory { get; set; } = "";

    public string SectionName { get; set; } = "";

    public SbfTraceMonitorInfo()
    {
      _childNodes = new List<SbfTraceMonitorInfo>();
    }

    public SbfTraceMonitorInfo(int level, string sectionCategory, string sectionName, object[] sectionArgs)
      : this()
    {
      Level = level;
      SectionCategory = sectionCategory;
      SectionName = sectionName;
      SectionArgs = sectionArgs;
    }

    public void RecordStartMemory()
    {
      if (SbfDiagnosticsConfigContainer.ShowMemory)
      {
        // Passing true lets the runtime collect garbage before reporting, so the figure is slower
        // to get but less noisy.
        Memory = System.GC.GetTotalMemory(true);
      }
    }

    public void RecordEndMemory()
    {
      if (Memory == -1)
      {
        //the memory usage has not been recorded
        return;
      }
      long endMemory = System.GC.GetTotalMemory(true);
      long memoryUsage = endMemory - Memory;
      Memory += memoryUsage;
    }

    private readonly UbiSystemTimer _timer = new UbiSystemTimer();

    public void StartTimer()
    {
      _timer.StartAll();
    }

    public void StopTimer()
    {
      _timer.StopAll();
      EllapseTime += _timer.EllapseTime; //include EllapseTime in case of successive calls for this trace
      CpuTime += _timer.EllapseProcessTime;
      ThreadTime += _timer.EllapseThreadTime;
    }

    public double EllapseTime { get; private set;  }

    public double CpuTime { get; private set; }

    public double ThreadTime { get; private set; }

    public object SectionResult { get; set; }

    public object[] SectionArgs { get; set; }

    public int Level { get; set; }

    public long NbCall { get; private set; }

    public void IncrementCallCount()
    {
      NbCall++;
    }

    public SbfTraceMonitorInfo ParentNode { get; set; }

    private readonly List<SbfTraceMonitorInfo> _childNodes;
	
    public void AddChild(SbfTraceMonitorInfo traceInfo)
    {
		  // AddChild does not set ParentNode on the child; callers link both directions
		  // themselves.
		  _childNodes.Add(traceInfo);
    }

    public IEnumerator<SbfTraceMonitorInfo> GetEnumerator()
    {
      return _childNodes.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return _childNodes.GetEnumerator();
    }
	}
}
