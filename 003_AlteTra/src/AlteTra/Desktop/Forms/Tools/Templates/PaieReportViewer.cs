/*
 * Modal form that runs a report into a hosted ReportViewer. Subclasses override LanceRapport,
 * which OnLoad calls to fill the LocalReport and return the EditionInReportViewer; a null or
 * cancelled edition closes the form. When HelperSystemConfig.IsDsOnline is set, the edition goes
 * to the default printer and the form closes unseen. Otherwise French captions are applied and the
 * report is rendered, with the elapsed time shown once. Closing disposes the edition and detaches
 * the viewer handlers; protected helpers hide export formats or save the edition as Excel.
 */
using System;
using Microsoft.Reporting.WinForms;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;
using Valdera.Kernel.IO;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.HelperSystem.Desktop;
using AlteTra.HelperSystem.Model;
using System.Reflection;
using System.IO;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
  internal partial class PaieReportViewer : PaieFicheModale
  {
    private EditionInReportViewer _edition;
    /// <summary>
    /// Start of the current run; DateTime.MinValue means its time has already been reported.
    /// </summary>
    private DateTime _dateDebut;

    #region Constructeur

    private PaieReportViewer()
      : this(null)
    {
    }

    protected ReportViewer ReportViewerEnCours { get; private set; }

    protected PaieReportViewer(PaieForm owner)
      : base(TypeFiche.Fermer, owner)
    {
      InitializeComponent();

      Height = CstDesign.InnerFormHeight;
      Width = CstDesign.InnerFormWidth;
      ReportViewerEnCours.BorderStyle = BorderStyle.None;
      ReportViewerEnCours.ForeColor = CstColors.ForeColor_Label;
      ReportViewerEnCours.ShowDocumentMapButton = false;
      ReportViewerEnCours.ShowBackButton = false;
      ReportViewerEnCours.ShowRefreshButton = false;

      ReportViewerEnCours.RenderingComplete += _reportViewer_RenderingComplete;
      ReportViewerEnCours.ReportError += _reportViewer_ReportError;
    }

    private void _reportViewer_ReportError(object sender, ReportErrorEventArgs e)
    {
      // Only an out-of-memory cause is caught and replaced by a message asking for a smaller
      // selection; any other error is left to the viewer's own handling.
      if (e.Exception != null && e.Exception.InnerException is OutOfMemoryException)
      {
        PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Mémoire insuffisante pour afficher l'état.\r\nRéessayez en limitant la sélection.");
        e.Handled = true;
      }
    }

    #endregion

    #region Gestion d'events

    private void _reportViewer_RenderingComplete(object sender, RenderingCompleteEventArgs e)
    {
      // ShowTime runs on the first completed rendering only; resetting to MinValue keeps later
      // RenderingComplete events from reporting again.
      if (_dateDebut != DateTime.MinValue)
      {
        PaieAppelsMainManagerHelper.ShowTime(this, "Edition", _dateDebut, CurrentPaieMainManager);
        _dateDebut = DateTime.MinValue;
      }
    }

    #endregion
    #region Événements pour le Form parent et ReportViewer

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      base.OnFormClosed(e);

      // The edition lives from OnLoad to here because the export handler still needs it.
      if (_edition != null)
      {
        _edition.Dispose();
        _edition = null;
      }

      if (ReportViewerEnCours != null)
      {
        ReportViewerEnCours.RenderingComplete -= _reportViewer_RenderingComplete;
        ReportViewerEnCours.ReportError -= _reportViewer_ReportError;

        if (HelperSystemConfig.IsDsOnline)
        {
          ReportViewerEnCours.ReportExport -= _reportViewer_ReportExport;
        }
      }
    }

    private void _reportViewer_ReportExport(object sender, ReportExportEventArgs e)
    {
      // The viewer's own export is always cancelled, even when the dialog is dismissed; when a
      // file is chosen, the edition's PrintToPdf bytes are written to that path.
      SaveFileDialog saveFileDialog = new SaveFileDialog { Filter = " AcrobatReader|*.Pdf", FileName = "*.Pdf" };
      if (HelperFileDialog.SaveFileShowDialog(saveFileDialog, null) == DialogResult.OK)
      {
        byte[] aPdf = _edition.PrintToPdf(CurrentPaieMainManager);
        UbiFile.SaveBinary(saveFileDialog.FileName, aPdf);
      }
      e.Cancel = true;
    }

    #endregion

    #region Actions de base (Création, sauvegarde...

    protected override void OnLoad(EventArgs e)
    {
      Text = @"Edition";
      base.OnLoad(e);

      // Timing starts before LanceRapport, so the measure covers data preparation as well as
      // rendering.
      _dateDebut = DateTime.Now;
      _edition = LanceRapport(ReportViewerEnCours.LocalReport, out string aTitre);
      Titre = aTitre;

      if (HelperSystemConfig.IsDsOnline)
      {
        if (_edition != null && !_edition.Cancelled)
        {
          _edition.PrintToDefaultPrinter();
        }
        Close();
      }
      else
      {
        if (_edition != null && !_edition.Cancelled)
        {
          // Captions are set before RefreshReport so the toolbar renders with the French texts.
          ReportViewerEnCours.Messages = new CustomReportViewerMessages();
          ReportViewerEnCours.RefreshReport();
        }
        else
        {
          Close();
        }
      }
    }

    ///<summary>
    /// Méthode d'appel de lancement de l'edition. Appelée au moment du 'OnLoad' de la fiche
    ///</summary>
    protected virtual EditionInReportViewer LanceRapport(LocalReport localReport, out string titre)
    {
      // The base returns null, so a form that does not override this closes at once from OnLoad.
      titre = null;
      return null;
    }

    ///<summary>
    /// permet de désactiver les exports Excel, Pdf et Word
    ///</summary>
    private void _desactiveExtension(bool excel, bool pdf, bool word)
    {
      RenderingExtension excelExtension = null;
      RenderingExtension excelOpenXmlExtension = null;
      RenderingExtension imageExtension = null;
      RenderingExtension pdfExtension = null;
      RenderingExtension wordExtension = null;
      RenderingExtension wordOpenXmlExtension = null;
      // Extensions are matched by exact Name; formats not listed keep their visibility.
      RenderingExtension[] aExtensions = ReportViewerEnCours.LocalReport.ListRenderingExtensions();
      for (int i = 0; i < aExtensions.Length; i++)
      {
        switch (aExtensions[i].Name)
        {
          case "Excel":
            excelExtension = aExtensions[i];
            break;
          case "EXCELOPENXML":
            excelOpenXmlExtension = aExtensions[i];
            break;
          case "IMAGE":
            imageExtension = aExtensions[i];
            break;
          case "PDF":
            pdfExtension = aExtensions[i];
            break;
          case "WORD":
            wordExtension = aExtensions[i];
            break;
          case "WORDOPENXML":
            wordOpenXmlExtension = aExtensions[i];
            break;
        }
      }

      // Visibility is changed by writing the non-public m_isVisible field through reflection;
      // GetField returns null when no such field exists, and SetValue would then throw.
      if (excelExtension != null)
      {
        FieldInfo hideIsVisibleField = excelExtension.GetType().GetField("m_isVisible", BindingFlags.Instance | BindingFlags.NonPublic);
        hideIsVisibleField.SetValue(excelExtension, !excel);
      }
      // The OpenXML Excel and Word formats are hidden on every call, whatever the flags, while
      // Excel, Word and PDF follow theirs: DesactiveExcel hides Excel and both OpenXML formats but
      // keeps Word and PDF.
      if (excelOpenXmlExtension != null)
      {
        FieldInfo hideIsField = excelOpenXmlExtension.GetType().GetField("m_isVisible", BindingFlags.Instance | BindingFlags.NonPublic);
        hideIsField.SetValue(excelOpenXmlExtension, false);
      }
      if (wordExtension != null)
      {
        FieldInfo hideIsVisibleField = wordExtension.GetType().GetField("m_isVisible", BindingFlags.Instance | BindingFlags.NonPublic);
        hideIsVisibleField.SetValue(wordExtension, !word);
      }
      if (wordOpenXmlExtension != null)
      {
        FieldInfo hideField = wordOpenXmlExtension.GetType().GetField("m_isVisible", BindingFlags.Instance | BindingFlags.NonPublic);
        hideField.SetValue(wordOpenXmlExtension, false);
      }
      if (pdfExtension != null)
      {
        FieldInfo hideIsVisibleField = pdfExtension.GetType().GetField("m_isVisible", BindingFlags.Instance | BindingFlags.NonPublic);
        hideIsVisibleField.SetValue(pdfExtension, !pdf);
      }

      // The whole export button is hidden only when all three flags are true.
      if (excel && pdf && word)
      {
        DesactiveAllExport();
      }
    }

    /// <summary>
    /// Désactive l'export excel
    /// </summary>
    protected void DesactiveExcel()
    {
      _desactiveExtension(true, false, false);
    }

    /// <summary>
    /// Désactive l'export Pdf
    /// </summary>
    protected void DesactivePdf()
    {
      _desactiveExtension(false, true, false);
    }

    /// <summary>
    /// Désactive l'export Word
    /// </summary>
    protected void DesactiveWord()
    {
      _desactiveExtension(false, false, true);
    }

    /// <summary>
    /// Désactive l'export de fichier d'edition
    /// </summary>
    protected void DesactiveAllExport()
    {
      ReportViewerEnCours.ShowExportButton = false;
    }

    protected static void SauveFichierExcel(string fileName, EditionInReportViewer edition)
    {
      // A cancelled edition writes nothing, not even an empty file; otherwise FileMode.Create
      // replaces any existing file with the Excel bytes.
      if (edition.Cancelled)
      {
        return;
      }

      byte[] aOctets = edition.PrintToExcel();
      using (FileStream stream = new FileStream(fileName, FileMode.Create))
      {
        stream.Write(aOctets, 0, aOctets.Length);
        stream.Close();
      }
    }

    #endregion
  }
}
