/*
 * Serializable snapshot of one OS thread, exposed under the data contract name "thread". It holds
 * the system id, CPU share, times, stack text, source position and the link to a managed thread.
 * SbfProcessMonitor creates it from a ProcessThread and fills the CPU and managed-thread
 * properties on each update. ThreadName and Task resolve live through the linked thread and
 * through the monitor.
 */
namespace Valdera.Kernel.Diagnostics.SystemManagement
{
   using System;
   using System.Diagnostics;
   using System.Runtime.Serialization;
   using System.Text;
   using System.Threading;

   using Sage.Common.Tools.Threading;

   using Valdera.Kernel.Core;

   [DataContract(Name="thread")]
   [DebuggerDisplay("{_labelForDebug}")]
   public class SbfThreadDescriptor
   {
      /// <summary>
      /// Fallback name, used while no managed thread is linked.
      /// </summary>
      private string _threadName;

      internal SbfThreadDescriptor() {}

      internal SbfThreadDescriptor(ProcessThread t)
      {
         // The name defaults to the decimal OS id, e.g. id 4312 gives "4312".
         _threadName = t.Id + "";
         ThreadPid = t.Id;
      }

      /// <summary>
      /// Stores its process-named arguments as the thread's name, id and CPU.
      /// </summary>
      internal SbfThreadDescriptor(string processName, int processPid, double processCpu)
      {
         _threadName = processName;
         ThreadPid = processPid;
         ThreadCpu = processCpu;
      }

      /// <summary>
      /// Returns the linked managed thread's Name, which may be null, and the stored name
      /// otherwise; the setter changes only the stored name.
      /// </summary>
      [DataMember(Name="name")]
      public string ThreadName { get { return ThreadManaged != null ? ThreadManaged.Name : _threadName;} internal set{ _threadName = value;}}

      /// <summary>
      /// Null when ThreadManageId is -1 or the monitor is disabled. An unlinked descriptor holds 0,
      /// not -1, so it still queries the monitor, which returns null unless a descriptor is
      /// registered under managed id 0.
      /// </summary>
      public SbfManageThreadDescriptor ManageThreadDescriptor
      {
         get
         {
            if (ThreadManageId == -1)
            {
               return null;
            }
            if (!SbfProcessMonitor.DiagnosticsWebApiEnabled)
            {
               return null;
            }
            return SbfProcessMonitor.Instance.GetManagedThreadDescriptor(ThreadManageId);
         }
      }
      /// <summary>
      /// Empty string when no managed descriptor is found; the setter discards its value.
      /// </summary>
      [DataMember(Name = "task")]
      public string Task
      {
         get
         {
            SbfManageThreadDescriptor manageThreadDesc = ManageThreadDescriptor;
            if (manageThreadDesc == null)
            {
               return "";
            }
            return manageThreadDesc.Task;
         }
         internal set{}
      }

      public bool InitFromDebuger { get; internal set; }

      [DataMember(Name = "systemId")]
      public int ThreadPid { get; internal set; }
      [DataMember(Name = "cpu")]
      public double ThreadCpu { get; internal set; }
      [DataMember(Name = "threadTime")]
      public TimeSpan ThreadTime { get; internal set; }
      [DataMember(Name = "userTime")]
      public TimeSpan UserTime { get; internal set; }
      [DataMember(Name = "privilegedTime")]
      public TimeSpan PrivilegedTime { get; internal set; }

      public Thread ThreadManaged { get; internal set; } // get from thread manage by manage threadId
      public SctThread SctThreadManaged { get; internal set; }
      [DataMember(Name="managedId")]
      public int ThreadManageId { get; internal set; }
      [DataMember(Name="stack")]
      public string ThreadStack { get; internal set; }
      /// <summary>
      /// CPU milliseconds at the last update, the baseline for the next ThreadCpu delta.
      /// </summary>
      public long OldThreadUsage { get; internal set; }
      [DataMember(Name="filepath")]
      public string FilePath { get; internal set; }
      [DataMember(Name="linenumber")]
      public int CurrentLine { get; internal set; }

      /// <summary>
      /// Copies position, times, managed id, stored name and stack. It leaves ThreadPid, ThreadCpu,
      /// OldThreadUsage and the managed thread references as they were.
      /// </summary>
      public void UpdateFrom(SbfThreadDescriptor source)
      {
         CurrentLine = source.CurrentLine;
         FilePath = source.FilePath;
         PrivilegedTime = source.PrivilegedTime;
         UserTime = source.UserTime;
         ThreadTime = source.ThreadTime;
         ThreadManageId = source.ThreadManageId;
         _threadName = source._threadName;
         ThreadStack = source.ThreadStack;
      }

      /// <summary>
      /// The stack text plus a newline when ThreadManageId is non-zero; otherwise empty.
      /// </summary>
      public string AllThreadDesc
      {
         get
         {
            StringBuilder sb = new StringBuilder();
            if (ThreadManageId != 0)
            {
               sb.AppendLine(ThreadStack ?? "");
            }
            return sb.ToString();
         }
      }

      /// <summary>
      /// A banner with the OS id. It then prints the managed id and name, or "Not managed" when
      /// ThreadManageId is 0, then the times, then AllThreadDesc.
      /// </summary>
      public string FullDescription
      {
         get
         {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("======================================");
            sb.AppendLine("Thread Id : " + ThreadPid);
            sb.AppendLine("======================================");
            sb.AppendLine("");
            if (ThreadManageId != 0)
            {
               sb.AppendLine("Manage Id : " + ThreadManageId);
               sb.AppendLine("Name      : " + ThreadName);
            }
            else
            {
               sb.AppendLine("Not managed");
            }
            sb.AppendLine("");
            sb.AppendLine("CPU       : " + ThreadTime);
            sb.AppendLine("Kernel    : " + PrivilegedTime);
            sb.AppendLine("User      : " + UserTime);
            sb.AppendLine("");

            sb.AppendLine(AllThreadDesc);

            return sb.ToString();
         }
      }

      /// <summary>
      /// The debugger label uses the stored name, never the managed thread's name.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private string _labelForDebug {get { return "Thread #" + ThreadPid + " '" + _threadName + "'";}}
  }
}
