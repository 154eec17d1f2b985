/*
 * Writes one log line per trace section through UbiLog, using a logger name, category and severity
 * that callers can change. Flush, Push, Pop and WriteHeader do nothing, so each FlushData call
 * stands alone. The line holds the indented section call with its arguments and result, then
 * elapsed, CPU and thread times rounded to two decimals, memory, and the current thread id, each
 * padded to a fixed column width.
 */
using System;
using System.Text;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Diagnostics
{
    public class SbfTraceOutputLog : SbfTraceOutput
    {
        private readonly StringBuilder _outputBuilder = new StringBuilder();
        private string _loggerName = UbiLog.LoggerNameServer;
        private string _logCategory = "ProcessTracer";
        private UbiLog.SeverityEnum _logSeverity = UbiLog.SeverityEnum.Info;
        /// <summary>
        /// The first width is for the section text. The other five are for the metrics in the order
        /// FlushData writes them.
        /// </summary>
        private readonly int[] _colSize = new int[] {70, 14, 14, 14, 14, 14};
        private readonly string _sep = "    ";

        public void Flush()
        {
        }

        public void Push()
        {
        }

        public void Pop()
        {
        }

        public void WriteHeader(int maxLevel)
        {
        }

        /// <summary>
        /// Builds a composite format item. For example, 14 gives "{0,-14}", which left-aligns the
        /// value in at least 14 characters. Longer values are not cut.
        /// </summary>
        private string Format(int size)
        {
            return "{0,-" + size.ToString() + "}";
        }

        public void FlushData(int maxLevel, SbfTraceMonitorInfo info)
        {
            var theString = new StringBuilder();
            var theFirstString = new StringBuilder();
            // Four spaces per nesting level, so level 2 indents by 8 spaces.
            for (var i = 0; i < info.Level; i++)
            {
                theFirstString.Append(_sep);
            }

            theFirstString.Append(info.SectionCategory + "." + info.SectionName + "(");

            // Arguments are joined with ", ", so {5, "x"} gives "(5, x)". A null array gives "()".
            if (info.SectionArgs != null)
            {
                for (var count = 0; count < info.SectionArgs.Length; count++)
                {
                    if (count > 0)
                    {
                        theFirstString.Append(", " + info.SectionArgs[count]);
                    }
                    else
                    {
                        theFirstString.Append(info.SectionArgs[count]);
                    }
                }
            }

            theFirstString.Append(") = Résultat(");
            theFirstString.Append(info.SectionResult);
            theFirstString.Append(")");

            // Text longer than 70 characters is not truncated, which pushes the later columns to
            // the right.
            theString.Append(String.Format(Format(_colSize[0]), theFirstString));
            theString.Append(", Ellaspe=");
            theString.Append(String.Format(Format(_colSize[1]), UbiDouble.Round(info.EllapseTime, 2)));
            theString.Append(", Cpu=");
            theString.Append(String.Format(Format(_colSize[2]), UbiDouble.Round(info.CpuTime, 2)));
            theString.Append(", Thread=");
            theString.Append(String.Format(Format(_colSize[3]), UbiDouble.Round(info.ThreadTime, 2)));
            theString.Append(", Memory=");
            theString.Append(String.Format(Format(_colSize[4]), info.Memory));
            theString.Append(", ThreadId=");
            // This is the id of the thread that calls FlushData.
            theString.Append(String.Format(Format(_colSize[5]), UbiCurrentThread.ThreadId));

            UbiLog.Log(_loggerName, _logSeverity, _logCategory, theString.ToString());
        }

        public string LogCategory
        {
            get => _logCategory;
            set => _logCategory = value;
        }

        public UbiLog.SeverityEnum LogSeverity
        {
            get => _logSeverity;
            set => _logSeverity = value;
        }

        public string LoggerName
        {
            get => _loggerName;
            set => _loggerName = value;
        }
    }
}
