/*
 * Extends `Edition` for rendering into a caller-supplied report, with a cancel flag, a blocked
 * flag and a text list of items not printed. `Dispose` unhooks this instance's subreport handler,
 * clears the report's data sources and then calls the `DisposeLocalData` hook.
 */
using System;
using System.Text;

using Microsoft.Reporting.WinForms;

using AlteTra.Model.Main;
using AlteTra.Report.ReportDesign;

namespace AlteTra.Report.ReportHelpers.Main
{
    public class EditionInReportViewer : Edition, IDisposable
    {
        private readonly StringBuilder _listeNonImprimees;

        protected bool DejaBloque { get; }

        public EditionInReportViewer(LocalReport localReport,
                                      string nomReport,
                                      PaieOutils.InfosLogicielPaie infosLogicielPaie,
                                      bool dejaBloque) : base(localReport,
                                                              nomReport,
                                                              infosLogicielPaie.MarqueLogicielPaie)
        {
            _listeNonImprimees = new StringBuilder();

            // Set from the dejaBloque argument.
            DejaBloque = dejaBloque;
        }

        public bool Cancelled { get; protected set; }

        /// <summary>
        /// Each name added through `AddNonImprimee` appears on its own line, followed by a line
        /// break.
        /// </summary>
        public string NomImprimees => _listeNonImprimees?.ToString();

        protected void AddNonImprimee(string item)
        {
            _listeNonImprimees.AppendLine(item);
        }

        protected virtual void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
        }

        protected virtual void DisposeLocalData()
        {
        }

        public void Dispose()
        {
            // The handler is removed before the data sources are cleared, so a reused
            // `LocalReport` no longer calls back into this disposed object.
            Report.SubreportProcessing -= SubReportProcessing;
            Report.DataSources.Clear();

            DisposeLocalData();
        }
    }
}
