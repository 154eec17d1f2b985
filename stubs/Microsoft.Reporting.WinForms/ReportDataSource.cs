// Stands in for Microsoft.Reporting.WinForms (Report Viewer): the named data source handed to a report.
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        public ReportDataSource this[string name]
        {
            get
            {
                foreach (var source in this)
                {
                    if (source.Name == name)
                    {
                        return source;
                    }
                }

                return null;
            }
        }
    }
}
