// Stands in for Microsoft.Reporting.WinForms (Report Viewer): the viewer control. It shows its local report as plain
// text and offers the export of it (PDF, Excel, Word) from a small tool bar.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public interface IReportViewerMessages
    {
        string ExportButtonToolTip { get; }
    }

    public sealed class RenderingCompleteEventArgs : EventArgs
    {
        internal RenderingCompleteEventArgs(Warning[] warnings, Exception exception)
        {
            Warnings = warnings;
            Exception = exception;
        }

        public Warning[] Warnings { get; }

        public Exception Exception { get; }
    }

    public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);

    public sealed class ReportErrorEventArgs : EventArgs
    {
        internal ReportErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }

        public bool Handled { get; set; }
    }

    public delegate void ReportErrorEventHandler(object sender, ReportErrorEventArgs e);

    public sealed class ReportExportEventArgs : CancelEventArgs
    {
        internal ReportExportEventArgs(RenderingExtension extension)
        {
            Extension = extension;
        }

        public RenderingExtension Extension { get; }
    }

    public delegate void ExportEventHandler(object sender, ReportExportEventArgs e);

    public class ReportViewer : UserControl
    {
        private readonly ToolStrip _toolBar = new ToolStrip();
        private readonly ToolStripDropDownButton _exportButton = new ToolStripDropDownButton("Export");
        private readonly TextBox _page = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
        private IReportViewerMessages _messages;

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            _exportButton.DropDownOpening += (sender, e) => FillExportMenu();
            _toolBar.Items.Add(_exportButton);
            Controls.Add(_page);
            Controls.Add(_toolBar);
        }

        public event RenderingCompleteEventHandler RenderingComplete;

        public event ReportErrorEventHandler ReportError;

        public event ExportEventHandler ReportExport;

        public LocalReport LocalReport { get; }

        public IReportViewerMessages Messages
        {
            get { return _messages; }
            set
            {
                _messages = value;
                _exportButton.ToolTipText = value?.ExportButtonToolTip;
            }
        }

        /// <summary>
        /// This flag and the two below it are only stored, and no button is shown or hidden, unlike
        /// Report Viewer, which shows or hides the matching tool bar button.
        /// </summary>
        public bool ShowDocumentMapButton { get; set; }

        public bool ShowBackButton { get; set; }

        public bool ShowRefreshButton { get; set; }

        public bool ShowExportButton
        {
            get { return _exportButton.Visible; }
            set { _exportButton.Visible = value; }
        }

        public void RefreshReport()
        {
            try
            {
                // Rendering runs synchronously inside this call, unlike Report Viewer, which
                // processes the report in the background and raises RenderingComplete later.
                _page.Text = LocalReport.RenderText();
                RenderingComplete?.Invoke(this, new RenderingCompleteEventArgs(new Warning[0], null));
            }
            catch (Exception exception)
            {
                var args = new ReportErrorEventArgs(exception);
                ReportError?.Invoke(this, args);
                if (!args.Handled)
                {
                    _page.Text = exception.Message;
                }

                RenderingComplete?.Invoke(this, new RenderingCompleteEventArgs(new Warning[0], exception));
            }
        }

        private void FillExportMenu()
        {
            _exportButton.DropDownItems.Clear();
            foreach (var extension in LocalReport.ListRenderingExtensions())
            {
                if (extension.Visible && extension.Name != "IMAGE")
                {
                    var item = extension;
                    _exportButton.DropDownItems.Add(extension.LocalizedName, null, (sender, e) => Export(item));
                }
            }
        }

        private void Export(RenderingExtension extension)
        {
            var args = new ReportExportEventArgs(extension);
            ReportExport?.Invoke(this, args);
            if (args.Cancel)
            {
                return;
            }

            string mimeType, encoding, fileNameExtension;
            string[] streams;
            Warning[] warnings;
            var bytes = LocalReport.Render(extension.Name, null, out mimeType, out encoding, out fileNameExtension, out streams, out warnings);
            using (var dialog = new SaveFileDialog { Filter = extension.LocalizedName + "|*." + fileNameExtension })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    File.WriteAllBytes(dialog.FileName, bytes);
                }
            }
        }
    }
}
