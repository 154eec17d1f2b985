/*
 * Builds a text report of all monitor statistics, either as aligned columns or as
 * semicolon-separated lines, and can save it to a file as UTF-8. Monitors are found by their
 * immediate base class in the service container, as in SbfMonitorHelper. Each monitor's name is
 * followed by its items, sorted with SbfStatisticsItem.Comparer. Items with a zero count produce
 * no row, and a blank line ends each monitor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Valdera.Kernel.IO;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Diagnostics.MonitorService
{
    public class SbfMonitorServiceConsoleReporter
    {
        static public void SaveReport(string path, bool csv)
        {
            string content = BuildReport(csv);
            UbiFile.SaveText(path, content, Encoding.UTF8);
        }

        static public string BuildReport(bool csv)
        {
            var buffer = new StringBuilder(8192);
            if (!csv)
            {
                buffer.AppendLine("Monitors");
                buffer.AppendLine("--------------------");
            }

            var container = SbfServiceContainer.Instance;
            foreach (var serviceType in container.RegisteredTypes)
            {
                if (serviceType.BaseType!= typeof(SbfAbstractMonitorService))
                    continue;
                var sbfMonitor = (ISbfMonitor) container.GetService(serviceType);
                buffer.AppendLine(sbfMonitor.MonitorDisplayName);
                if (!csv)
                    buffer.AppendLine("--------------------");
                var statisticsItems = sbfMonitor.StatisticsItems.ToList();
                statisticsItems.Sort(new SbfStatisticsItem.Comparer());
                foreach (var statisticsItem in statisticsItems)
                {
                    // The column width shrinks by 4 for each ancestor. For example, an item two
                    // levels below a root gets two tabs and a 92-character name column, which
                    // offsets the added tabs.
                    int maxColumnLength = 100;
                    var tmpStatisticsItem = statisticsItem.Parent;
                    while (tmpStatisticsItem != null)
                    {
                        if (!csv)
                            buffer.Append("\t");
                        tmpStatisticsItem = tmpStatisticsItem.Parent;
                        maxColumnLength -= 4;
                    }
                    if (statisticsItem.Count == 0)
                        continue;
                    if (csv)
                    {
                        buffer.AppendLine($"{statisticsItem.DisplayName};{statisticsItem.Count};{statisticsItem.Duration:F2}");
                    }
                    else
                    {
                        // The name is left-aligned and padded to that width. The count is
                        // right-aligned in 20 characters, and the duration is right-aligned in 20
                        // with two decimals, followed by "ms".
                        buffer.AppendLine(string.Format("{0,-" + maxColumnLength + "} {1,20} {2,20:F2} ms", statisticsItem.DisplayName, statisticsItem.Count, statisticsItem.Duration));
                    }
                }
                buffer.AppendLine("");
            }
            if (!csv)
                buffer.AppendLine("End...");
            return buffer.ToString();
        }
    }
}
