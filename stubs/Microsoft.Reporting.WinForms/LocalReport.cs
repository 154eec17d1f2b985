// Stands in for Microsoft.Reporting.WinForms (Report Viewer): a report processed locally from an RDLC definition,
// the data sources and the parameters the caller hands it. Rendering is plain: the parameters, then each data set
// as a table of its fields, with each subreport's tables under the row it belongs to.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private ReportDefinition _definition;
        private readonly Dictionary<string, ReportDefinition> _subreports = new Dictionary<string, ReportDefinition>();
        private readonly Dictionary<string, IList<string>> _parameterValues = new Dictionary<string, IList<string>>();

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public event SubreportProcessingEventHandler SubreportProcessing;

        public ReportDataSourceCollection DataSources { get; }

        public string DisplayName { get; set; }

        public void LoadReportDefinition(Stream report)
        {
            if (report == null)
            {
                throw new ArgumentNullException(nameof(report));
            }

            LoadReportDefinition(new StreamReader(report));
        }

        public void LoadReportDefinition(TextReader report)
        {
            _definition = ReportDefinition.Load(report);
            _parameterValues.Clear();
        }

        public void LoadSubreportDefinition(string reportName, Stream report)
        {
            if (report == null)
            {
                throw new ArgumentNullException(nameof(report));
            }

            _subreports[reportName] = ReportDefinition.Load(new StreamReader(report));
        }

        private ReportDefinition Definition
        {
            get
            {
                if (_definition == null)
                {
                    throw new InvalidOperationException("The report definition for report 'Main Report' has not been specified");
                }

                return _definition;
            }
        }

        public ReportParameterInfoCollection GetParameters()
        {
            var list = new List<ReportParameterInfo>();
            foreach (var parameter in Definition.Parameters)
            {
                list.Add(new ReportParameterInfo(parameter.Name, GetParameterValues(parameter), parameter.Prompt));
            }

            return new ReportParameterInfoCollection(list);
        }

        private IList<string> GetParameterValues(ReportDefinition.ParameterDefinition parameter)
        {
            IList<string> values;
            return _parameterValues.TryGetValue(parameter.Name, out values) ? values : parameter.DefaultValues;
        }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (var parameter in parameters)
            {
                if (Definition.Parameters.All(p => p.Name != parameter.Name))
                {
                    throw new ArgumentException("An attempt was made to set a report parameter '" + parameter.Name + "' that is not defined in this report.");
                }

                _parameterValues[parameter.Name] = parameter.Values.Cast<string>().ToList();
            }
        }

        /// <summary>
        /// Report Viewer's Refresh has the report processed again. Here it does nothing, and every
        /// Render already reads the data sources and parameters afresh.
        /// </summary>
        public void Refresh()
        {
        }

        public RenderingExtension[] ListRenderingExtensions()
        {
            return new[]
            {
                new RenderingExtension("Excel", "Excel"),
                new RenderingExtension("PDF", "PDF"),
                new RenderingExtension("WORD", "Word"),
                new RenderingExtension("IMAGE", "Image")
            };
        }

        public byte[] Render(string format)
        {
            string mimeType, encoding, fileNameExtension;
            string[] streams;
            Warning[] warnings;
            return Render(format, null, out mimeType, out encoding, out fileNameExtension, out streams, out warnings);
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension,
                             out string[] streams, out Warning[] warnings)
        {
            // deviceInfo is ignored here, whereas Report Viewer reads settings such as page size
            // and image output format from it.
            streams = new string[0];
            var writer = PlainWriter.Create(format, out mimeType, out fileNameExtension);
            encoding = writer is PdfPlainWriter ? null : "utf-8";
            warnings = Process(writer);
            return writer.ToArray();
        }

        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            string mimeType, fileNameExtension;
            var writer = PlainWriter.Create(format, out mimeType, out fileNameExtension);
            warnings = Process(writer);
            var pages = writer.Pages();
            for (var i = 0; i < pages.Count; i++)
            {
                var stream = createStream("page" + (i + 1), fileNameExtension, Encoding.UTF8, mimeType, true);
                stream.Write(pages[i], 0, pages[i].Length);
            }
        }

        internal string RenderText()
        {
            var writer = new TextPlainWriter();
            Process(writer);
            return Encoding.UTF8.GetString(writer.ToArray());
        }

        private Warning[] Process(PlainWriter writer)
        {
            var warnings = new List<Warning>();
            var parameters = Definition.Parameters.ToDictionary(p => p.Name, GetParameterValues);
            // Report Viewer uses DisplayName as the default export file name and does not print
            // it. Here it is written as the top heading.
            writer.Heading(0, DisplayName ?? "");
            ProcessReport(writer, Definition, DataSources, parameters, 0, warnings, true);
            writer.Close();
            return warnings.ToArray();
        }

        private void ProcessReport(PlainWriter writer, ReportDefinition definition, ReportDataSourceCollection sources,
                                   IDictionary<string, IList<string>> parameters, int depth, List<Warning> warnings, bool main)
        {
            foreach (var parameter in parameters)
            {
                writer.Heading(depth, parameter.Key + " : " + string.Join(", ", parameter.Value));
            }

            foreach (var dataSet in definition.DataSets)
            {
                var source = sources[dataSet.Name];
                if (source == null)
                {
                    var message = "A data source instance has not been supplied for the data source '" + dataSet.Name + "'.";
                    if (main)
                    {
                        // Report Viewer wraps this message in a LocalProcessingException, while
                        // this stub throws it as an InvalidOperationException.
                        throw new InvalidOperationException(message);
                    }

                    warnings.Add(new Warning("rsErrorExecutingSubreport", message, dataSet.Name, Severity.Error));
                    writer.Heading(depth, message);
                    continue;
                }

                writer.Heading(depth, dataSet.Name);
                var columns = dataSet.Fields.Select(f => f.Key).ToArray();
                writer.Table(depth, columns);
                var rowNumber = 0;
                // The data set is read whole before its rows are processed (a subreport's processing may change the source list).
                foreach (var row in Rows(source.Value).Cast<object>().ToList())
                {
                    var fields = dataSet.Fields.ToDictionary(f => f.Key, f => FieldValue(row, f.Value));
                    fields[RowNumberKey] = ++rowNumber;
                    writer.Row(depth, columns, dataSet.Fields.Select(f => Format(fields[f.Key])).ToArray());
                    foreach (var subreport in definition.Subreports.Where(s => s.ScopeDataSet == dataSet.Name))
                    {
                        ProcessSubreport(writer, subreport, fields, parameters, depth, warnings);
                    }
                }

                writer.EndTable();
            }

            foreach (var subreport in definition.Subreports.Where(s => definition.DataSets.All(d => d.Name != s.ScopeDataSet)))
            {
                ProcessSubreport(writer, subreport, new Dictionary<string, object>(), parameters, depth, warnings);
            }
        }

        private void ProcessSubreport(PlainWriter writer, ReportDefinition.SubreportDefinition subreport, IDictionary<string, object> fields,
                                      IDictionary<string, IList<string>> parameters, int depth, List<Warning> warnings)
        {
            ReportDefinition definition;
            if (!_subreports.TryGetValue(subreport.ReportName, out definition))
            {
                warnings.Add(new Warning("rsErrorExecutingSubreport", "Subreport could not be shown.", subreport.ReportName, Severity.Error));
                writer.Heading(depth + 1, "Subreport could not be shown.");
                return;
            }

            var values = new Dictionary<string, IList<string>>();
            foreach (var parameter in definition.Parameters)
            {
                values[parameter.Name] = parameter.DefaultValues;
            }

            foreach (var parameter in subreport.Parameters)
            {
                values[parameter.Key] = new List<string> { Format(Evaluate(parameter.Value, fields, parameters)) };
            }

            var args = new SubreportProcessingEventArgs(subreport.ReportName, definition.DataSets.Select(d => d.Name).ToList(),
                new ReportParameterInfoCollection(values.Select(v => new ReportParameterInfo(v.Key, v.Value, null)).ToList()));
            SubreportProcessing?.Invoke(this, args);
            writer.EndTable();
            ProcessReport(writer, definition, args.DataSources, values, depth + 1, warnings, false);
        }

        private static readonly Regex Reference = new Regex(@"^=\s*(Fields|Parameters)!(\w+)\.Value(s?)\s*$");
        private const string RowNumberKey = "=RowNumber";

        /// <summary>
        /// A value is a constant, the row number of the row it is on, or an expression naming one field or one parameter;
        /// other expressions stay as written.
        /// </summary>
        private static object Evaluate(string expression, IDictionary<string, object> fields, IDictionary<string, IList<string>> parameters)
        {
            if (expression == null || !expression.StartsWith("="))
            {
                return expression;
            }

            object value;
            // The scope argument of RowNumber is ignored. The value is the 1-based position of the
            // data set row that holds the subreport, whatever scope Report Viewer would count in.
            if (Regex.IsMatch(expression, @"^=\s*RowNumber\(") && fields.TryGetValue(RowNumberKey, out value))
            {
                return value;
            }

            var match = Reference.Match(expression);
            if (!match.Success)
            {
                // Report Viewer evaluates any expression. Here its text, starting with =, is
                // passed on unchanged as the value.
                return expression;
            }

            IList<string> values;
            if (match.Groups[1].Value == "Fields")
            {
                return fields.TryGetValue(match.Groups[2].Value, out value) ? value : null;
            }

            return parameters.TryGetValue(match.Groups[2].Value, out values) ? string.Join(", ", values) : null;
        }

        private static IEnumerable Rows(object value)
        {
            if (value == null)
            {
                return new object[0];
            }

            var table = value as DataTable;
            if (table != null)
            {
                return table.DefaultView;
            }

            var listSource = value as IListSource;
            if (listSource != null)
            {
                return listSource.GetList();
            }

            if (value is IEnumerable && !(value is string))
            {
                return (IEnumerable)value;
            }

            return new[] { value };
        }

        private static object FieldValue(object row, string dataField)
        {
            if (row == null)
            {
                return null;
            }

            var dataRow = row as DataRow;
            if (dataRow != null)
            {
                return dataRow.Table.Columns.Contains(dataField) ? dataRow[dataField] : null;
            }

            var property = TypeDescriptor.GetProperties(row).Find(dataField, false);
            return property?.GetValue(row);
        }

        private static string Format(object value)
        {
            if (value == null || value is DBNull)
            {
                return "";
            }

            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}
