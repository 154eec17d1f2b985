/*
 * Configures a Microsoft Reporting `LocalReport` and renders it to PDF, Excel, Word or the default
 * printer. The constructor loads the definition named by `nomReport`, builds an `RDLCManager` for
 * that name, and sets page size and margins from it. For reports that are not payslips, the
 * constructor also lets subclasses load subreports and fills the `ThemeCouleur` parameter. The PDF
 * overloads that take a manager, employee or payslip can add a draft or takeover watermark.
 * Printing renders one EMF file per page into a temp folder, then draws those pages through
 * `PrintDocument` events. The temp files are deleted when printing ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;

using Microsoft.Reporting.WinForms;

using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Outils.Telemetrics;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportFromPdf;

using Valdera.Kernel.Meta;

namespace AlteTra.Report.ReportHelpers.Main
{
    public class Edition
    {
        /// <summary>
        /// Holds one file stream per rendered EMF page while printing. It is filled by
        /// `CreateStream` during `Render`, read by `PrintPage` and set to null by `ReleaseStreams`.
        /// </summary>
        private IList<FileStream> _streamsList;
        /// <summary>
        /// Index of the next page that `PrintPage` draws. It is reset to 0 before each print job.
        /// </summary>
        private int _currentPageIndex;

        /// <summary>
        /// Left null here and set by subclasses. It feeds the telemetry context and the usage log,
        /// and it can be null.
        /// </summary>
        protected IPaieMainManager _mainManager;

        protected LocalReport Report { get; set; }
        /// <summary>
        /// Assigned once in the constructor, after the report definition has been loaded. It
        /// supplies the page size, margins and template name.
        /// </summary>
        protected RDLCManager Definition { get; }

        private string _tmpDir;

        /// <summary>
        /// Builds the DeviceInfo XML passed to `Render`. Formats other than PDF and Excel get only
        /// `OutputFormat`. For example, "EMF" yields `&lt;DeviceInfo&gt;
        /// &lt;OutputFormat&gt;EMF&lt;/OutputFormat&gt;&lt;/DeviceInfo&gt;`.
        /// </summary>
        private string GetDeviceInfo(string typeOutput)
        {
            var sbDevice = new StringBuilder();

            if (Definition == null)
            {
                sbDevice.Append("<DeviceInfo>");

                sbDevice.Append("  <OutputFormat>" + typeOutput + "</OutputFormat>");

                // Without a definition, PDF uses fixed sizes: a 21 by 29 cm page, 1 cm top and
                // bottom margins and 0.75 cm side margins.
                if (typeOutput.CompareTo("PDF") == 0)
                {
                    sbDevice.Append("  <PageWidth>21cm</PageWidth>");
                    sbDevice.Append("  <PageHeight>29cm</PageHeight>");
                    sbDevice.Append("  <MarginTop>1cm</MarginTop>");
                    sbDevice.Append("  <MarginLeft>0.75cm</MarginLeft>");
                    sbDevice.Append("  <MarginRight>0.75cm</MarginRight>");
                    sbDevice.Append("  <MarginBottom>1cm</MarginBottom>");
                }

                // Without a definition, Excel keeps the document map and formulas. The branch that
                // has a definition omits both.
                if (typeOutput.CompareTo("Excel") == 0)
                {
                    sbDevice.Append("  <OmitDocumentMap>false</OmitDocumentMap>");
                    sbDevice.Append("  <OmitFormulas>false</OmitFormulas>");
                    sbDevice.Append("  <RemoveSpace>0.125in</RemoveSpace>");
                }

                sbDevice.Append("</DeviceInfo>");
            }
            else
            {
                sbDevice.Append("<DeviceInfo>");

                sbDevice.Append("  <OutputFormat>" + typeOutput + "</OutputFormat>");

                // Page size and margins are concatenated exactly as `RDLCManager` returns them, so
                // those values must already carry units the renderer accepts.
                if (typeOutput.CompareTo("PDF") == 0)
                {
                    sbDevice.Append("  <PageWidth>" + Definition.PageWidth + "</PageWidth>");
                    sbDevice.Append("  <PageHeight>" + Definition.PageHeight + "</PageHeight>");
                    sbDevice.Append("  <MarginTop>" + Definition.TopMargin + "</MarginTop>");
                    sbDevice.Append("  <MarginLeft>" + Definition.LeftMargin + "</MarginLeft>");
                    sbDevice.Append("  <MarginRight>" + Definition.RightMargin + "</MarginRight>");
                    sbDevice.Append("  <MarginBottom>" + Definition.BottomMargin + "</MarginBottom>");
                }

                if (typeOutput.CompareTo("Excel") == 0)
                {
                    sbDevice.Append("  <OmitDocumentMap>true</OmitDocumentMap>");
                    sbDevice.Append("  <OmitFormulas>true</OmitFormulas>");
                    sbDevice.Append("  <RemoveSpace>0.125in</RemoveSpace>");
                }

                sbDevice.Append("</DeviceInfo>");
            }

            return sbDevice.ToString();
        }

        /// <summary>
        /// These properties are expression-bodied, so each read rebuilds the XML from the current
        /// `Definition`.
        /// </summary>
        private string _deviceInfoPdf => GetDeviceInfo("PDF");
        private string _deviceInfoExcel => GetDeviceInfo("Excel");

        /// <summary>
        /// Loads a stored PDF by resource name and fills its form fields from the name/value pairs.
        /// `brouillon` is passed on to `PdfHelper.FillPdf`.
        /// </summary>
        public static MemoryStream FillPdf(
                                           string resourceName,
                                           System.Collections.Generic.Dictionary<string, string> fieldList,
                                           bool brouillon)
        {
            var pdfReader = ListePdfs.GetPdfStream(resourceName);

            return PdfHelper.FillPdf(pdfReader, fieldList, brouillon);
        }

        public byte[] PrintToPdf()
        {
            var extension = "PDF";
            var deviceInfo = _deviceInfoPdf;

            // The telemetry event wraps the usage log, so the log is disposed first and the event
            // closes after rendering returns or throws.
            using (var metric = TelemetryService.Instance.TrackEvent("Report"))
            {
                using (new PaieLogUtilisation(_mainManager, null, "", "Report PrintPdf",
                           extension, ""))
                {
                    metric.SetProperty("Type", extension);

                    // Contexte
                    if (Definition != null)
                    {
                        metric.SetProperty("Template", Definition.PathAndName);
                    }

                    if (_mainManager != null)
                    {
                        metric.SetContextUuid(_mainManager.DisplayName);
                    }

                    string mimeType;
                    string encoding;
                    string fileNameExtension;
                    string[] streams;
                    Warning[] warnings;

                    // Returns the rendered bytes. MIME type, encoding, extension, stream names and
                    // warnings are all discarded.
                    return Report.Render(extension, deviceInfo, out mimeType, out encoding, out fileNameExtension, out streams,
                                         out warnings);
                }
            }
        }


        private bool EstBrouillon(IPaieMainManager mainManager)
        {
            if (mainManager == null)
            {
                return false;
            }

            // A draft is when the dossier's company parameters are not marked valid. A null
            // manager counts as not a draft.
            return !mainManager.DossierManager.SocieteParametres.EntiteValide;
        }

        private bool EstBrouillon(ISalarie salarie)
        {
            if (salarie == null)
            {
                return false;
            }

            if (EstBrouillon(salarie.MainManager))
            {
                return true;
            }

            // An employee is a draft if the company is a draft, or if the employee's position
            // parameters are not marked valid.
            return !salarie.SalariePoste.SalariePosteParametres.EntiteValide;
        }

        private bool EstReprise(IBulletin bulletin)
        {
            if (bulletin == null)
            {
                return false;
            }

            // Both bounds are inclusive, so a `DateFin` equal to `DateDebutReprise` or to
            // `DateFinReprise` counts as within the takeover period.
            if (bulletin.DateFin >= bulletin.MainManager.DossierManager.Societe.DateDebutReprise &&
                bulletin.DateFin <= bulletin.MainManager.DossierManager.Societe.DateFinReprise)
            {
                return true;
            }

            return false;
        }

        private byte[] PrintToPdf(PdfHelper.TypeWaterMark waterMark)
        {
            // Renders the plain PDF first, then stamps the chosen watermark on the resulting
            // bytes.
            return PdfHelper.AddWaterMark(PrintToPdf(), waterMark);
        }

        public byte[] PrintToPdf(IPaieMainManager mainManager)
        {
            if (EstBrouillon(mainManager))
            {
                return PrintToPdf(PdfHelper.TypeWaterMark.Brouillon);
            }

            return PrintToPdf();
        }

        public byte[] PrintToPdf(ISalarie salarie)
        {
            if (EstBrouillon(salarie))
            {
                return PrintToPdf(PdfHelper.TypeWaterMark.Brouillon);
            }

            return PrintToPdf();
        }

        public byte[] PrintToPdf(IBulletin bulletin)
        {
            // The draft check runs first, so a payslip that is both a draft and in the takeover
            // period gets only the draft watermark.
            if (EstBrouillon(bulletin.SalariePoste.Salarie))
            {
                return PrintToPdf(PdfHelper.TypeWaterMark.Brouillon);
            }

            if (EstReprise(bulletin))
            {
                return PrintToPdf(PdfHelper.TypeWaterMark.Reprise);
            }

            return PrintToPdf();
        }

        /// <summary>
        /// Unlike `PrintToPdf`, this writes no usage log; only the telemetry event wraps the
        /// render.
        /// </summary>
        public byte[] PrintToExcel()
        {
            using (var metric = TelemetryService.Instance.TrackEvent("Report"))
            {
                if (Report != null)
                {
                    metric.SetProperty("Type", "EXCEL");
                }

                if (_mainManager != null)
                {
                    metric.SetContextUuid(_mainManager.DisplayName);
                }

                if (Definition != null)
                {
                    metric.SetProperty("Template", Definition.PathAndName);
                }

                var extension = "Excel";
                string mimeType;
                string encoding;
                string fileNameExtension;
                string deviceInfo = _deviceInfoExcel;
                string[] streams;
                Warning[] warnings;

                return Report.Render(extension, deviceInfo, out mimeType, out encoding, out fileNameExtension, out streams,
                                     out warnings);
            }
        }

        public byte[] PrintToRtf()
        {
            var extension = "Word";
            string mimeType;
            string encoding;
            string fileNameExtension;
            var deviceInfo = _deviceInfoPdf;
            Warning[] warnings;
            string[] streams;

            return Report.Render(extension, deviceInfo, out mimeType, out encoding, out fileNameExtension, out streams,
                                 out warnings);
        }

        private Stream CreateStream(
                                    string name,
                                    string fileNameExtension,
                                    Encoding encoding,
                                    string mimeType,
                                    bool willSeek)
        {
            // Callback handed to `Render`, which calls it once per page image. The folder is
            // recomputed and created on each call if it is missing.
            _tmpDir = Path.Combine(Path.GetTempPath(), "DefaultPrinterDefault");
            if (!Directory.Exists(_tmpDir))
            {
                Directory.CreateDirectory(_tmpDir);
            }

            // `FileMode.Create` overwrites any existing file with the same name and extension in
            // the shared temp folder.
            var stream = new FileStream(Path.Combine(_tmpDir, name + "." + fileNameExtension), FileMode.Create);

            // Registering the stream here is what lets printing and `ReleaseStreams` find the
            // page, so `_streamsList` must exist before `Render` runs.
            _streamsList.Add(stream);
            return stream;
        }

        private void ReleaseStreams()
        {
            // Closes each stream and deletes its file. A failure on one stream is swallowed so the
            // remaining streams are still released.
            foreach (var stream in _streamsList)
            {
                try
                {
                    stream.Close();
                    File.Delete(stream.Name);
                }
                catch
                {
                    // ignored
                }
            }

            // After this, `_streamsList` is null until the next call to `PrintToDefaultPrinter`
            // creates a new list.
            _streamsList = null;
        }

        public void PrintToDefaultPrinter()
        {
            // EMF is not PDF or Excel, so the device info carries only `OutputFormat`, with no
            // page size or margins.
            var deviceInfo = GetDeviceInfo("EMF");
            _streamsList = new List<FileStream>();

            Warning[] warnings;
            // Rendering to "Image" calls `CreateStream` for each page and leaves every stream
            // positioned at its end.
            Report.Render("Image", deviceInfo, CreateStream, out warnings);

            // Each stream is rewound so `Metafile` reads its page from the start.
            foreach (var stream in _streamsList)
            {
                stream.Position = 0;
            }

            // With no pages, printing is skipped and the empty list is not released by `EndPrint`.
            if (_streamsList.Count == 0)
            {
                return;
            }

            // Resetting the index before `Print` makes the first `PrintPage` call draw page 0.
            _currentPageIndex = 0;
            var printDoc = new PrintDocument { OriginAtMargins = false };

            printDoc.QueryPageSettings += QueryPageSettings;
            printDoc.PrintPage += PrintPage;
            printDoc.EndPrint += PrintDocEndPrint;
            printDoc.Print();
        }

        private void PrintDocEndPrint(object sender, PrintEventArgs e)
        {
            ReleaseStreams();
        }

        private void QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            // Zero margins together with drawing over `PageBounds` make each EMF fill the whole
            // sheet.
            e.PageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
        }

        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Pages are drawn in the order `CreateStream` added them.
            var pageImage = new Metafile(_streamsList[_currentPageIndex]);

            ev.Graphics.DrawImage(pageImage, ev.PageBounds);

            _currentPageIndex++;

            // With 3 streams, the third call raises the index to 3, so `HasMorePages` becomes
            // false and `EndPrint` then releases the streams.
            ev.HasMorePages = _currentPageIndex < _streamsList.Count;
        }

        private readonly string _marque;
        private readonly bool _editionBulletin;

        /// <summary>
        /// For the "CIEL" brand or a payslip report this returns RGB 54,95,145, which
        /// `ColorTranslator.ToHtml` turns into "#365F91". Any other case returns gray.
        /// </summary>
        protected Color GetCouleurTheme
        {
            get
            {
                if (_marque == "CIEL" || _editionBulletin)
                {
                    return Color.FromArgb(54, 95, 145);
                }

                return Color.Gray;
            }
        }

        protected virtual void RemplitParametres(List<ReportParameter> listeParametres)
        {
            // Adds a value only for a parameter named `ThemeCouleur`; other parameters are left
            // for overrides to fill.
            foreach (var parameterInfo in Report.GetParameters())
            {
                var u = parameterInfo.Name;
                if (u == "ThemeCouleur")
                {
                    listeParametres.Add(new ReportParameter(parameterInfo.Name, ColorTranslator.ToHtml(GetCouleurTheme)));
                }
            }
        }

        protected void AffecteParametres()
        {
            var parametres = new List<ReportParameter>();
            RemplitParametres(parametres);

            Report.SetParameters(parametres);
        }

        /// <summary>
        /// `SetParameters` receives the whole list, so every other parameter is re-sent with its
        /// first current value. Parameters that have no value are left out, and multi-value
        /// parameters keep only their first value.
        /// </summary>
        internal void AddParametre(string key, string value)
        {
            var parametres = new List<ReportParameter>();
            foreach (var parameterInfo in Report.GetParameters())
            {
                if (parameterInfo.Name == key)
                {
                    parametres.Add(new ReportParameter(key, value));
                }
                else if (parameterInfo.Values.Count > 0)
                {
                    parametres.Add(new ReportParameter(parameterInfo.Name, parameterInfo.Values[0]));
                }
            }

            Report.SetParameters(parametres);
        }

        protected virtual void AddDataSource(
                                              SubreportProcessingEventArgs e,
                                              string dsName,
                                              object ds)
        {
            // Registers a dataset under the given name on the subreport being processed, for
            // overrides that handle `SubreportProcessing`.
            e.DataSources.Add(new ReportDataSource(dsName, ds));
        }

        /// <summary>
        /// Called from the base constructor before a subclass constructor body runs, so an override
        /// must not depend on fields that subclass constructor sets.
        /// </summary>
        protected virtual void ChargeSousRapports()
        {
        }

        public Edition(
                        LocalReport localReport,
                        string nomReport,
                        string marque = null)
        {
            _marque = marque;
            // These four payslip report paths turn on the payslip theme colour. They also skip the
            // subreport loading and parameter setting below.
            if (nomReport == AlteTra.Report.ReportDesign.ListeRapports.Bulletin_CheminRapport || nomReport == AlteTra.Report.ReportDesign.ListeRapports.BulletinClarifieReportPath ||
                nomReport == AlteTra.Report.ReportDesign.ListeRapports.BulletinClarifiePasReportPath || nomReport == AlteTra.Report.ReportDesign.ListeRapports.BulletinClarifiePasLogoReportPath)
            {
                _editionBulletin = true;
            }
            else
            {
                _editionBulletin = false;
            }

            // Reusing a caller's `LocalReport` lets the rendering target a report the caller
            // already owns, such as a viewer's. Otherwise a fresh report is created.
            if (localReport != null)
            {
                Report = localReport;
            }
            else
            {
                Report = new LocalReport();
            }

            // The definition must be loaded before subreports are loaded or parameters are read
            // from `GetParameters`.
            Report.LoadReportDefinition(AlteTra.Report.ReportDesign.ListeRapports.GetReportDefinition(nomReport));

            if (!_editionBulletin)
            {
                ChargeSousRapports();
            }

            // Assigned after subreport loading, so `ChargeSousRapports` overrides see `Definition`
            // as null.
            Definition = new RDLCManager(RDLCManager.TypeResource.EmbeddedResource, nomReport);

            // Parameters are set last, once the definition is loaded, so `GetParameters` can list
            // the report's declared parameters.
            if (!_editionBulletin)
            {
                AffecteParametres();
            }
        }

        /// <summary>
        /// Chains to the main constructor with a null report, so a new `LocalReport` is created.
        /// </summary>
        public Edition(
                        string nomReport,
                        string marque = null) : this(null, nomReport, marque)
        {
        }
    }
}
