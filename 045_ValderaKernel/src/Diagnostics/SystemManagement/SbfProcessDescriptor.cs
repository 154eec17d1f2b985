/*
 * Describes one operating-system process by its name and id, plus a CPU value, and serializes it
 * as a data contract named "process" with the members "name", "pid" and "cpu". The name and pid
 * are fixed when the object is built. ProcessCpu and OldCpuUsage can be changed later, but only
 * from inside the assembly.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Valdera.Kernel.Diagnostics.SystemManagement
{
    [DataContract(Name = "process")]
    [DebuggerDisplay("{_labelForDebug}")]
    public class SbfProcessDescriptor 
    {
        private readonly string _processName;
        private readonly int _processPid;

        /// <summary>
        /// Copies the name and id from a live Process; ProcessCpu and OldCpuUsage keep their
        /// default of 0.
        /// </summary>
        internal SbfProcessDescriptor(Process p)
        {
            _processName = p.ProcessName;
            _processPid = p.Id;
        }

        internal SbfProcessDescriptor(string processName,int processPid, double processCpu)
        {
            _processName = processName;
            _processPid = processPid;
            ProcessCpu = processCpu;
        }

		#region Debug

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _labelForDebug
        {
            get
            {
                // Label shown by the debugger, e.g. pid 42 named worker appears as: Process #42
                // 'worker'.
                return "Process #" + _processPid + " '" + _processName + "'";
            }
        }
		#endregion

		/// <summary>
		/// Normally read only.
		/// </summary>
        [DataMember(Name = "name")]
        public string ProcessName
        {
            get
            {
                return _processName;
            }
            // Empty setter: an assigned value is dropped, so reads always return the name captured
            // by the constructor.
            protected set { }
        }

        /// <summary>
        /// Normally read only.
        /// </summary>
        [DataMember(Name = "pid")]
        public int ProcessPid
        {
            get
            {
                return _processPid;
            }
            protected set { }
        }

        /// <summary>
        /// Normally read only.
        /// </summary>
        [DataMember(Name = "cpu")]
        public double ProcessCpu
        {
            get;
            internal set;
        }

        public long OldCpuUsage
        {
            get;
            internal set;
        }
    }
}
