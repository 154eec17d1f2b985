/*
 * Builds per-thread trees of nested trace sections and writes them to pluggable outputs, one of
 * which saves XML. EnterSection and LeaveSection push and pop SbfTraceMonitorInfo nodes on the
 * calling thread's monitor; they are gated by a global enable flag and a category filter. Each
 * monitor is found or created in a static dictionary keyed by thread id. Flush walks the tree
 * depth-first and hands each registered output FlushData, Push and Pop calls so it can mirror the
 * nesting, then clears the tree. Outputs are registered per thread, by type.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Valdera.Kernel.Core;
using Valdera.Kernel.IO;

namespace Valdera.Kernel.Diagnostics
{
    /// <summary>
    /// Turns the stream of written, pushed and popped nodes into nested XML elements under a root
    /// element. _topElement is the parent for the next element, and _currentElement is the last one
    /// written.
    /// </summary>
    public class SbfTraceOutputXml : SbfTraceOutput
    {
        private readonly XmlDocument _doc;
        private XmlElement _currentElement;
        private XmlElement _topElement;

        public SbfTraceOutputXml()
        {
            _doc = new XmlDocument();
            _doc.AppendChild(_doc.CreateElement("root"));
            _topElement = _doc.DocumentElement;
        }

        public void Flush()
        {
            // _doc is not cleared here, so each Flush saves to FilePath everything appended since
            // construction.
            UbiFile.SaveXmlDocument(FilePath, _doc);
        }

        public void FlushData(int maxLevel, SbfTraceMonitorInfo info)
        {
            // The element is named after SectionName, so that name must be a valid XML name or
            // CreateElement throws XmlException.
            _currentElement = _doc.CreateElement(info.SectionName);
            _topElement.AppendChild(_currentElement);
            _currentElement.SetAttribute("SectionLevel", "" + info.Level);
            _currentElement.SetAttribute("SectionName", info.SectionName);
            if (info.SectionArgs != null)
            {
                // Each argument becomes its own attribute (SectionArgs0, SectionArgs1 and so on)
                // holding its string form. A null argument gives an empty value.
                for (int i = 0; i < info.SectionArgs.Length; i++)
                {
                    _currentElement.SetAttribute("SectionArgs" + i, "" + info.SectionArgs[i]);
                }
            }

            _currentElement.SetAttribute("SectionResult", "" + info.SectionResult);
            _currentElement.SetAttribute("EllapseTime", "" + UbiDouble.Round(info.EllapseTime,2));
            _currentElement.SetAttribute("CpuTime", "" + info.CpuTime);
            _currentElement.SetAttribute("ThreadTime", "" + info.ThreadTime);
            _currentElement.SetAttribute("Memory", "" + info.Memory);
            // Read at flush time. Since Flush works on the calling thread's monitor, this is the
            // thread that ran the sections.
            _currentElement.SetAttribute("ThreadId", "" + UbiCurrentThread.ThreadId);

        }

        /// <summary>
        /// Called right after FlushData, so children written next nest inside the element just
        /// created. Pop returns to its parent.
        /// </summary>
        public void Push()
        {
            _topElement=_currentElement;
        }
        public void Pop()
        {
            _topElement = (XmlElement) _topElement.ParentNode;
        }
        public string FilePath
        {
            get;
            set;
        }

        public void WriteHeader(int maxLevel)
        {
        }
    }


    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class SbfTraceParamAttribute : Attribute
    {
        public SbfTraceParamAttribute(SbfTraceParamTypeEnum paramType)
        {
        }
        public SbfTraceParamAttribute(SbfTraceParamTypeEnum paramType,string arg)
        {
        }
    }
    public class SbfTraceMonitor
    {
        public static readonly string DEFAULT_SECTION = "Default";



        /// <summary>
        /// Keyed by concrete type, so a monitor holds at most one output of each type.
        /// </summary>
        readonly Dictionary<Type, SbfTraceOutput> _output = new Dictionary<Type, SbfTraceOutput>();

        /// <summary>
        /// One monitor per thread id, guarded by locking this dictionary. A monitor's own fields
        /// are used without a lock, since a thread reaches only the monitor under its own id.
        /// </summary>
        static readonly Dictionary<long,SbfTraceMonitor> _traceMonitor = new Dictionary<long,SbfTraceMonitor>();
        /// <summary>
        /// Static and shared by all threads, unlike the per-thread state below.
        /// </summary>
        private static string _filtre;
        private static bool _isEnable;

        private SbfTraceMonitor()
        {
        }

        /// <summary>
        /// Maps "category.name" paths to nodes. It is read only when consolidating; otherwise each
        /// entry is overwritten by the newest node with that path.
        /// </summary>
        readonly Dictionary<string, SbfTraceMonitorInfo> _traceMonitorInfo = new Dictionary<string, SbfTraceMonitorInfo>();
        /// <summary>
        /// Current nesting depth, and the deepest depth since the last Flush. The deepest is passed
        /// to WriteHeader and FlushData.
        /// </summary>
        private int _currentLevel;
        private int _maxLevel;
        private SbfTraceMonitorInfo _traceCurrentNode;
        private SbfTraceMonitorInfo _traceRootNode;
        private bool _consolidate;

        public static void EnterSection(string sectionCategory, string sectionName, object[] sectionArgs)
        {
            EnterSection(sectionCategory, sectionName, sectionArgs,false);
        }

        public static void EnterSection(string sectionCategory, string sectionName, object[] sectionArgs, bool useMemory)
        {
            if (!_isEnable)
                return;
            // The filter is a substring test: with filter "Net,Db", category "Db" passes and
            // "Disk" is skipped. LeaveSection applies the same test, so matching Enter and Leave
            // calls must both pass or both be skipped, or the stack falls out of step.
            if (!string.IsNullOrEmpty(_filtre) && _filtre.IndexOf(sectionCategory) < 0)
                return;

            SbfTraceMonitor monitor = TraceMonitor;
            string path=sectionCategory+"."+sectionName;

            monitor._currentLevel++;
            if (monitor._currentLevel > monitor._maxLevel)
                monitor._maxLevel = monitor._currentLevel;
            SbfTraceMonitorInfo trace1;
            // With consolidation on, a repeated path reuses its node: calls accumulate there, and
            // its parent stays the one from the first entry. Otherwise a fresh node is created and
            // attached under the current node.
            if(monitor._traceMonitorInfo.ContainsKey(path) && monitor._consolidate)
            {
                trace1 = monitor._traceMonitorInfo[path];
            }
            else
            {
                trace1 = new SbfTraceMonitorInfo(monitor._currentLevel, sectionCategory, sectionName, sectionArgs);
                monitor._traceMonitorInfo[path] = trace1;
                trace1.ParentNode = monitor._traceCurrentNode;
                if (trace1.ParentNode!=null)
                    trace1.ParentNode.AddChild(trace1);
            }
            trace1.IncrementCallCount();
            monitor._traceCurrentNode = trace1;
            // Only the first section entered with nothing open becomes the root. Later top-level
            // sections have no parent and are not reached when flushing.
            if (monitor._traceRootNode == null)
                monitor._traceRootNode = trace1;
            if(useMemory)
            trace1.RecordStartMemory();
            trace1.StartTimer();
        }
        public static void LeaveSection(string sectionCategory, object sectionResult)
        {
            if (!_isEnable)
                return;
            if (!string.IsNullOrEmpty(_filtre) && _filtre.IndexOf(sectionCategory) < 0)
                return;

            SbfTraceMonitor monitor = TraceMonitor;
            // Closes the innermost open section whatever sectionCategory is; the category only
            // matters for the filter. Throws UbiException when no section is open on this thread.
            monitor._currentLevel--;
            if(monitor._traceCurrentNode==null)
                throw new UbiException("SbfTraceMonitorInfo stack is empty !!");
            SbfTraceMonitorInfo trace1 = monitor._traceCurrentNode;
            trace1.StopTimer();
            trace1.RecordEndMemory();
            monitor._traceCurrentNode = trace1.ParentNode;

            trace1.SectionResult = sectionResult;
        }
        /// <summary>
        /// Writes the calling thread's tree to that thread's outputs, then drops the tree and the
        /// max level. _currentLevel is not reset.
        /// </summary>
        public static void Flush()
        {
            SbfTraceMonitor monitor = TraceMonitor;
            monitor.MonitorFlush();
            monitor._traceMonitorInfo.Clear();
            monitor._traceCurrentNode = null;
            monitor._traceRootNode = null;
            monitor._maxLevel = 0;
        }
        private void MonitorFlush()
        {
            // Each output gets the header, the depth-first walk if a root exists, and then its own
            // Flush, even when there is nothing to write.
            foreach (SbfTraceOutput output in _output.Values)
            {
                output.WriteHeader(_maxLevel);
                if (_traceRootNode != null)
                    _flush(_traceRootNode, _maxLevel, output);
                output.Flush();
            }
        }
        /// <summary>
        /// Pre-order walk: a node is written, Push makes it the parent, its children (from
        /// iterating the node) are written recursively, and Pop restores the parent. Root A with
        /// children B and C yields FlushData A, Push, FlushData B, Push, Pop, FlushData C, Push,
        /// Pop, Pop.
        /// </summary>
        static void _flush(SbfTraceMonitorInfo monitorInfo,int maxLevel, SbfTraceOutput output)
        {
            output.FlushData(maxLevel,monitorInfo);
            output.Push();
            foreach (SbfTraceMonitorInfo info in monitorInfo)
            {
                _flush(info,maxLevel, output);
            }
            output.Pop();
        }
        /// <summary>
        /// Creates the calling thread's monitor on first use. Entries are never removed.
        /// </summary>
        internal static SbfTraceMonitor TraceMonitor
        {
            get
            {
                lock (_traceMonitor)
                {
                    SbfTraceMonitor monitor = null;
                    if (_traceMonitor.ContainsKey(UbiCurrentThread.ThreadId))
                    {
                        monitor = _traceMonitor[UbiCurrentThread.ThreadId];
                    }
                    else
                    {
                        monitor = new SbfTraceMonitor();
                        _traceMonitor[UbiCurrentThread.ThreadId] = monitor;
                    }

                    return monitor;
                }
            }
        }

        public static string Filtre
        {
            set { _filtre = value; }
        }

        public static bool IsEnable
        {
            set { _isEnable = value; }
        }

        /// <summary>
        /// Outputs belong to the calling thread's monitor, so registering on one thread does not
        /// make another thread's Flush use it. An already registered instance of T is returned as
        /// is.
        /// </summary>
        public static T GetOutputMonitor<T>() where T : SbfTraceOutput, new()
        {
            SbfTraceMonitor monitor = TraceMonitor;
            SbfTraceOutput traceOutput = null;
            if (monitor._output.ContainsKey(typeof(T)))
            {
                traceOutput = monitor._output[typeof(T)];
            }
            else
            {
                traceOutput = new T();
                monitor._output[typeof(T)] = traceOutput;
            }

            return (T)traceOutput;
        }

        public static void EnableOutputMonitor<T>() where T : SbfTraceOutput, new()
        {
            GetOutputMonitor<T>();
        }

        /// <summary>
        /// Removing a type that is not registered does nothing.
        /// </summary>
        public static void DisableOutputMonitor<T>() where T : SbfTraceOutput
        {
            SbfTraceMonitor monitor = TraceMonitor;
            if (monitor._output.ContainsKey(typeof(T)))
            {
                monitor._output.Remove(typeof (T));
            }
        }

        /// <summary>
        /// Affects only the calling thread's monitor, and only sections entered afterwards.
        /// </summary>
        public static void EnableConsolidation()
        {
            TraceMonitor._consolidate = true;
        }

        public static void DisableConsolidation()
        {
            TraceMonitor._consolidate = false;
        }
    }
}
