// Stands in for Microsoft.Reporting.WinForms (Report Viewer): report parameters set by the caller and read back.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter()
        {
            Values = new StringCollection();
        }

        public ReportParameter(string name) : this()
        {
            Name = name;
        }

        public ReportParameter(string name, string value) : this(name)
        {
            Values.Add(value);
        }

        public ReportParameter(string name, string[] values) : this(name)
        {
            Values.AddRange(values);
        }

        public string Name { get; set; }

        public StringCollection Values { get; }
    }

    /// <summary>
    /// Report Viewer's ReportParameterInfo also gives the data type, visibility, valid values and
    /// state; this one holds only the name, prompt and values.
    /// </summary>
    public sealed class ReportParameterInfo
    {
        internal ReportParameterInfo(string name, IList<string> values, string prompt)
        {
            Name = name;
            Values = values;
            Prompt = prompt;
        }

        public string Name { get; }

        public string Prompt { get; }

        public IList<string> Values { get; }
    }

    public sealed class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection(IList<ReportParameterInfo> list) : base(list)
        {
        }

        public ReportParameterInfo this[string name]
        {
            get
            {
                foreach (var info in this)
                {
                    if (info.Name == name)
                    {
                        return info;
                    }
                }

                return null;
            }
        }
    }
}
