// Stands in for Microsoft.Reporting.WinForms (Report Viewer): the request for a subreport's data, raised once per subreport instance.
using System;
using System.Collections.Generic;

namespace Microsoft.Reporting.WinForms
{
    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class SubreportProcessingEventArgs : EventArgs
    {
        internal SubreportProcessingEventArgs(string reportPath, IList<string> dataSourceNames, ReportParameterInfoCollection parameters)
        {
            ReportPath = reportPath;
            DataSourceNames = dataSourceNames;
            Parameters = parameters;
            DataSources = new ReportDataSourceCollection();
        }

        public string ReportPath { get; }

        public IList<string> DataSourceNames { get; }

        public ReportParameterInfoCollection Parameters { get; }

        public ReportDataSourceCollection DataSources { get; }
    }

    public enum Severity
    {
        Warning,
        Error
    }

    /// <summary>
    /// Report Viewer's Warning also gives the kind of object it concerns (ObjectType); this one
    /// keeps only the code, message, object name and severity.
    /// </summary>
    public sealed class Warning
    {
        internal Warning(string code, string message, string objectName, Severity severity)
        {
            Code = code;
            Message = message;
            ObjectName = objectName;
            Severity = severity;
        }

        public string Code { get; }

        public string Message { get; }

        public string ObjectName { get; }

        public Severity Severity { get; }
    }

    public delegate System.IO.Stream CreateStreamCallback(string name, string extension, System.Text.Encoding encoding, string mimeType, bool willSeek);

    public sealed class RenderingExtension
    {
        // The viewer's export menu reads this flag; callers hide a format by setting it through reflection.
        private bool m_isVisible = true;

        internal RenderingExtension(string name, string localizedName)
        {
            Name = name;
            LocalizedName = localizedName;
        }

        public string Name { get; }

        public string LocalizedName { get; }

        public bool Visible => m_isVisible;
    }
}
