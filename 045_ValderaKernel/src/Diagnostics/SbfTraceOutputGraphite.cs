/*
 * Ignores the header and nesting calls, and sends each section's elapsed time to Graphite with a
 * new timestamp.
 */
using Valdera.Kernel.DateTime;

namespace Valdera.Kernel.Diagnostics
{

    public class SbfTraceOutputGraphite : SbfTraceOutput
    {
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

        public void FlushData(int maxLevel, SbfTraceMonitorInfo info)
        {
            // The metric path is category and name joined by a dot, so "Db" and "Load" give
            // "Db.Load".
            SbfDiagnosticHelpers.FeedToGraphite(info.SectionCategory + "." + info.SectionName,
                info.EllapseTime, new UbiTimestamp());
        }
    }
}
