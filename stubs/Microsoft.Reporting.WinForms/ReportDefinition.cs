// Stands in for Microsoft.Reporting.WinForms (Report Viewer): reads the parts of an RDLC definition that a plain
// rendering needs: data sets and their fields, report parameters, and subreports with the data set they repeat over.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    internal sealed class ReportDefinition
    {
        internal sealed class DataSetDefinition
        {
            public string Name;
            public List<KeyValuePair<string, string>> Fields = new List<KeyValuePair<string, string>>();
        }

        internal sealed class ParameterDefinition
        {
            public string Name;
            public string Prompt;
            public List<string> DefaultValues = new List<string>();
        }

        internal sealed class SubreportDefinition
        {
            public string ReportName;
            public string ScopeDataSet;
            public List<KeyValuePair<string, string>> Parameters = new List<KeyValuePair<string, string>>();
        }

        public List<DataSetDefinition> DataSets { get; } = new List<DataSetDefinition>();
        public List<ParameterDefinition> Parameters { get; } = new List<ParameterDefinition>();
        public List<SubreportDefinition> Subreports { get; } = new List<SubreportDefinition>();

        private static IEnumerable<XElement> Children(XElement element, string name)
        {
            return element == null ? Enumerable.Empty<XElement>() : element.Elements().Where(e => e.Name.LocalName == name);
        }

        private static XElement Child(XElement element, string name)
        {
            return Children(element, name).FirstOrDefault();
        }

        private static string Text(XElement element, string name)
        {
            return Child(element, name)?.Value;
        }

        public static ReportDefinition Load(TextReader reader)
        {
            var root = XDocument.Load(reader).Root;
            var definition = new ReportDefinition();

            foreach (var dataSet in Children(Child(root, "DataSets"), "DataSet"))
            {
                var dataSetDefinition = new DataSetDefinition { Name = (string)dataSet.Attribute("Name") };
                foreach (var field in Children(Child(dataSet, "Fields"), "Field"))
                {
                    var name = (string)field.Attribute("Name");
                    dataSetDefinition.Fields.Add(new KeyValuePair<string, string>(name, Text(field, "DataField") ?? name));
                }

                definition.DataSets.Add(dataSetDefinition);
            }

            foreach (var parameter in Children(Child(root, "ReportParameters"), "ReportParameter"))
            {
                var parameterDefinition = new ParameterDefinition { Name = (string)parameter.Attribute("Name"), Prompt = Text(parameter, "Prompt") };
                parameterDefinition.DefaultValues.AddRange(Children(Child(Child(parameter, "DefaultValue"), "Values"), "Value").Select(v => v.Value));
                definition.Parameters.Add(parameterDefinition);
            }

            foreach (var subreport in root.Descendants().Where(e => e.Name.LocalName == "Subreport"))
            {
                var subreportDefinition = new SubreportDefinition
                {
                    ReportName = Text(subreport, "ReportName"),
                    // The subreport repeats over the rows of the nearest enclosing data region (tablix, list or table).
                    ScopeDataSet = subreport.Ancestors().Select(a => Text(a, "DataSetName")).FirstOrDefault(n => n != null)
                };
                foreach (var parameter in Children(Child(subreport, "Parameters"), "Parameter"))
                {
                    subreportDefinition.Parameters.Add(new KeyValuePair<string, string>((string)parameter.Attribute("Name"), Text(parameter, "Value")));
                }

                definition.Subreports.Add(subreportDefinition);
            }

            return definition;
        }
    }
}
