/*
 * Shows the file being imported, a progress message while the import runs, and afterwards the
 * import log with a count of inserted or updated items. InitDisplayOnGoingProcess hides the report
 * controls and disables the wizard's Finish, Previous and Cancel buttons. DisplayResult shows the
 * report controls, re-enables those buttons and fills the list from the handler's
 * ImportHelper.Logs. Both methods skip all UI work when NoInterface is set. The log can be
 * filtered to error lines, and lines can be selected and copied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Templates;
using Valdera.Kernel.Collections;

namespace AlteTra.Desktop.Forms.DADSU.Import
{
  internal class ImportWProcess : AlteTra.Desktop.Forms.Tools.Controls.PaieUserControl, IPaieNamedWizardPage
  {
		/// <summary>
		/// Each constructor call sets this field to the new page. InitDisplayOnGoingProcess reads
		/// its ParentForm to set the wait cursor.
		/// </summary>
		internal static ImportWProcess Instance;

    private readonly ImportWizardHandler _wizardHandler;
    /// <summary>
    /// When true, InitDisplayOnGoingProcess and DisplayResult leave every control unchanged.
    /// </summary>
    public bool NoInterface;

    private System.ComponentModel.IContainer components;
    private ListBox _listBoxLogs;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbFileTitle;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbFilepath;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbReportTitle;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbFileSize;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbReportSynthesis;
		private ContextMenuStrip _contextMenuStrip;
		private ToolStripMenuItem _tsmCopy;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbReportTitleMessage;
		private CheckBox _cbViewOnlyErrors;

    /// <summary>
    /// Passes a null handler, so only the layout is usable. PageEnter, DoReset and DisplayResult
    /// all read _wizardHandler.
    /// </summary>
    public ImportWProcess() : this(null)
    {
			//nécessaire pour éditeur C#
    }

    public ImportWProcess (ImportWizardHandler wizard)
    {
      this.InitializeComponent();
      this._wizardHandler = wizard;
			Instance = this;
    }

		public void FreeDatas()
		{
			if (_listBoxLogs != null)
			{
				_listBoxLogs.Items.Clear();
			}
		}

		public void InitDisplayOnGoingProcess()
		{
			if (!NoInterface)
			{
				PaieNamedWizard.SetVisibleControlThreadSafe(_lbReportTitleMessage, false);
				PaieNamedWizard.SetVisibleControlThreadSafe(_cbViewOnlyErrors, false);
				PaieNamedWizard.SetTextLabelThreadSafe(_lbReportSynthesis, "-");
				PaieNamedWizard.ClearListViewBoxThreadSafe(_listBoxLogs);
				UbiList<string> logs = new UbiList<string>();
				logs.Add("Processus d'import en cours..");
				PaieNamedWizard.AddRangeListViewBoxThreadSafe(_listBoxLogs, logs);
				PaieNamedWizard.SetCursorThreadSafe(Cursors.WaitCursor, Instance.ParentForm);
				PaieNamedWizard.SetEnableControlThreadSafe(ImportWizard.Instance.ButtonFinish, false);
				PaieNamedWizard.SetEnableControlThreadSafe(ImportWizard.Instance.ButtonPrevious, false);
				PaieNamedWizard.SetEnableControlThreadSafe(ImportWizard.Instance.ButtonCancel, false);
			}
		}

		/// <summary>
		/// Wraps the message in a list because the helper takes a range. Unlike the other display
		/// methods, it does not check NoInterface.
		/// </summary>
		public void ProgressAddLog(string message)
		{
			UbiList<string> logs = new UbiList<string>();
			logs.Add(message);
			PaieNamedWizard.AddRangeListViewBoxThreadSafe(_listBoxLogs, logs);		
		}

	  public void DisplayResult(int successfullyInserted)
		{
			if(!NoInterface)
			{
				PaieNamedWizard.SetVisibleControlThreadSafe(_lbReportTitleMessage, true);
				PaieNamedWizard.SetVisibleControlThreadSafe(_cbViewOnlyErrors, true);
				PaieNamedWizard.ClearListViewBoxThreadSafe(_listBoxLogs);
				// Replaces the progress lines with the full stored log, whatever the error-only
				// checkbox shows.
				PaieNamedWizard.AddRangeListViewBoxThreadSafe(_listBoxLogs, new Valdera.Kernel.Collections.UbiList<string>(_wizardHandler.ImportHelper.Logs));
				PaieNamedWizard.SetTextLabelThreadSafe(_lbReportSynthesis, string.Format("{0} élément(s) inséré(s) ou mis à jour.", successfullyInserted));
				ImportWizard.Instance.CancelTextButton = "Fermer";
				PaieNamedWizard.SetEnableControlThreadSafe(ImportWizard.Instance.ButtonFinish, true);
				PaieNamedWizard.SetEnableControlThreadSafe(ImportWizard.Instance.ButtonPrevious, true);
				PaieNamedWizard.SetEnableControlThreadSafe(ImportWizard.Instance.ButtonCancel, true);
			}
		}
		
		#region IPaieNamedWizardPage Members
    public void PageEnter(bool forwardDirection)
    {
	    _lbFilepath.Text = _wizardHandler.ImportHelper.ImportFile.FullName;
	    // Size is in units of 1000 bytes, rounded to two decimals; for example, 123456 bytes gives
	    // 123.46 Ko.
	    _lbFileSize.Text = string.Format("{0} Ko", Math.Round(_wizardHandler.ImportHelper.ImportFile.Length / (double) 1000, 2));
	    // Runs on every entry to the page, in either direction.
	    _wizardHandler.SuggestAndSaveUserImportModel();
    }

	  private void _cbViewOnlyErrors_CheckedChanged(object sender, EventArgs e)
	  {
		  _filterLogs(_cbViewOnlyErrors.Checked);
	  }

	  /// <summary>
	  /// Rebuilds the list from the stored log each time, so unchecking the box brings every line
	  /// back.
	  /// </summary>
	  private void _filterLogs(bool showJustError)
	  {
		  PaieNamedWizard.ClearListViewBoxThreadSafe(_listBoxLogs);
	    if (showJustError)
	    {
		    UbiList<string> filteredErrorLogs = new UbiList<string>();
		    foreach (string line in _wizardHandler.ImportHelper.Logs)
		    {
			    // The match is case-sensitive, so a line containing only lower-case "erreur" is
			    // left out.
			    if (line.IndexOf("Erreur") >= 0)
			    {
				    filteredErrorLogs.Add(line);
			    }
		    }
				PaieNamedWizard.AddRangeListViewBoxThreadSafe(_listBoxLogs, filteredErrorLogs);
	    }
	    else
	    {
		    PaieNamedWizard.AddRangeListViewBoxThreadSafe(_listBoxLogs, new Valdera.Kernel.Collections.UbiList<string>(_wizardHandler.ImportHelper.Logs));
	    }
	  }

	  private void _listBoxLogs_KeyDown(object sender, KeyEventArgs e)
	  {
		  // Ctrl+C copies the selected lines, and Ctrl+A selects every line; the list allows
		  // multiple selection.
		  if (e.Control && e.KeyCode == Keys.C)
		  {
			  _copySelectedTest();
		  }
		  else if (e.Control && e.KeyCode == Keys.A)
		  {
			  _selectAllLines();
		  }
	  }

	  private void ImportWProcess_KeyDown(object sender, KeyEventArgs e)
	  {
		  // Handles Ctrl+A when the page itself, not the list, receives the key.
		  if (e.Control && e.KeyCode == Keys.A)
		  {
			  _selectAllLines();
		  }
	  }

	  private void _selectAllLines()
	  {
		  for (int i = 0; i < _listBoxLogs.Items.Count; i++)
		  {
			  _listBoxLogs.SetSelected(i, true);
		  }
	  }

	  private void _tsmCopy_Click(object sender, EventArgs e)
	  {
		  _copySelectedTest();
	  }

	  private void _copySelectedTest()
	  {
		  // Each selected line ends with a newline. When nothing is selected, the text stays empty
		  // and the clipboard is left untouched.
		  string text = "";
		  foreach (var item in _listBoxLogs.SelectedItems)
		  {
			  text += item + Environment.NewLine;
		  }
		  if (text.Length > 0)
		  {
			  Clipboard.SetText(text);
		  }
	  }

	  public void PageLeave(bool forwardDirection) {}

    public string PageName => "ImportWProcess";

	  #endregion

	  #region IPaieWizardPage Members

    /// <summary>
    /// No page follows this one, and AllowsNext returns false.
    /// </summary>
    public string NextPageName => null;

	  public void DoReset()
    {
	    // Empties the handler's shared log, which both DisplayResult and the error filter read.
	    _wizardHandler.ImportHelper.Logs.Clear();
    }

    public bool AllowsPrevious()
    {
			return true;
    }

    public bool AllowsNext()
    {
			return false;
    }

    public bool AllowsFinish()
    {
			return false;
    }

    public bool AllowsCancel()
    {
			return true;
    }

    public bool IsValid()
    {
			return true;
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null) this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
	    this.components = new System.ComponentModel.Container();
	    this._listBoxLogs = new System.Windows.Forms.ListBox();
	    this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
	    this._tsmCopy = new System.Windows.Forms.ToolStripMenuItem();
	    this._lbFileTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
	    this._lbFilepath = new AlteTra.Desktop.Forms.Tools.PaieLabel();
	    this._lbReportTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
	    this._lbFileSize = new AlteTra.Desktop.Forms.Tools.PaieLabel();
	    this._lbReportSynthesis = new AlteTra.Desktop.Forms.Tools.PaieLabel();
	    this._lbReportTitleMessage = new AlteTra.Desktop.Forms.Tools.PaieLabel();
	    this._cbViewOnlyErrors = new System.Windows.Forms.CheckBox();
	    this._contextMenuStrip.SuspendLayout();
	    this.SuspendLayout();
	    this._listBoxLogs.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
	                                                                       | System.Windows.Forms.AnchorStyles.Left)
	                                                                      | System.Windows.Forms.AnchorStyles.Right)));
	    this._listBoxLogs.ContextMenuStrip = this._contextMenuStrip;
	    this._listBoxLogs.FormattingEnabled = true;
	    this._listBoxLogs.HorizontalScrollbar = true;
	    this._listBoxLogs.Location = new System.Drawing.Point(16, 89);
	    this._listBoxLogs.Name = "_listBoxLogs";
	    this._listBoxLogs.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
	    this._listBoxLogs.Size = new System.Drawing.Size(548, 251);
	    this._listBoxLogs.TabIndex = 8;
	    this._listBoxLogs.KeyDown += new System.Windows.Forms.KeyEventHandler(this._listBoxLogs_KeyDown);
	    this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this._tsmCopy});
	    this._contextMenuStrip.Name = "_contextMenuStrip";
	    this._contextMenuStrip.Size = new System.Drawing.Size(110, 26);
	    this._tsmCopy.Name = "_tsmCopy";
	    this._tsmCopy.Size = new System.Drawing.Size(109, 22);
	    this._tsmCopy.Text = "Copier";
	    this._tsmCopy.Click += new System.EventHandler(this._tsmCopy_Click);
	    this._lbFileTitle.AutoSize = true;
	    this._lbFileTitle.Font = new System.Drawing.Font("Tahoma", 9F);
	    this._lbFileTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte) (77)))), ((int)(((byte) (77)))), ((int)(((byte) (77)))));
	    this._lbFileTitle.Location = new System.Drawing.Point(23, 35);
	    this._lbFileTitle.Name = "_lbFileTitle";
	    this._lbFileTitle.Size = new System.Drawing.Size(109, 14);
	    this._lbFileTitle.TabIndex = 13;
	    this._lbFileTitle.Text = "Fichier à importer :";
	    this._lbFilepath.AutoSize = true;
	    this._lbFilepath.Font = new System.Drawing.Font("Tahoma", 9F);
	    this._lbFilepath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte) (77)))), ((int)(((byte) (77)))), ((int)(((byte) (77)))));
	    this._lbFilepath.Location = new System.Drawing.Point(137, 35);
	    this._lbFilepath.Name = "_lbFilepath";
	    this._lbFilepath.Size = new System.Drawing.Size(129, 14);
	    this._lbFilepath.TabIndex = 14;
	    this._lbFilepath.Text = "filepath\\file2import.txt";
	    this._lbReportTitle.AutoSize = true;
	    this._lbReportTitle.Font = new System.Drawing.Font("Tahoma", 9F);
	    this._lbReportTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte) (77)))), ((int)(((byte) (77)))), ((int)(((byte) (77)))));
	    this._lbReportTitle.Location = new System.Drawing.Point(23, 69);
	    this._lbReportTitle.Name = "_lbReportTitle";
	    this._lbReportTitle.Size = new System.Drawing.Size(58, 14);
	    this._lbReportTitle.TabIndex = 15;
	    this._lbReportTitle.Text = "Rapport :";
	    this._lbFileSize.AutoSize = true;
	    this._lbFileSize.Font = new System.Drawing.Font("Tahoma", 9F);
	    this._lbFileSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte) (77)))), ((int)(((byte) (77)))), ((int)(((byte) (77)))));
	    this._lbFileSize.Location = new System.Drawing.Point(137, 52);
	    this._lbFileSize.Name = "_lbFileSize";
	    this._lbFileSize.Size = new System.Drawing.Size(32, 14);
	    this._lbFileSize.TabIndex = 16;
	    this._lbFileSize.Text = "0 Ko";
	    this._lbReportSynthesis.AutoSize = true;
	    this._lbReportSynthesis.Font = new System.Drawing.Font("Tahoma", 9F);
	    this._lbReportSynthesis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte) (77)))), ((int)(((byte) (77)))), ((int)(((byte) (77)))));
	    this._lbReportSynthesis.Location = new System.Drawing.Point(137, 69);
	    this._lbReportSynthesis.Name = "_lbReportSynthesis";
	    this._lbReportSynthesis.Size = new System.Drawing.Size(11, 14);
	    this._lbReportSynthesis.TabIndex = 17;
	    this._lbReportSynthesis.Text = "-";
	    this._lbReportTitleMessage.AutoSize = true;
	    this._lbReportTitleMessage.Font = new System.Drawing.Font("Tahoma", 9F);
	    this._lbReportTitleMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte) (77)))), ((int)(((byte) (77)))), ((int)(((byte) (77)))));
	    this._lbReportTitleMessage.Location = new System.Drawing.Point(18, 9);
	    this._lbReportTitleMessage.Name = "_lbReportTitleMessage";
	    this._lbReportTitleMessage.Size = new System.Drawing.Size(507, 14);
	    this._lbReportTitleMessage.TabIndex = 18;
	    this._lbReportTitleMessage.Text = "L’import est désormais terminé. Vous pouvez consulter ci-dessous le rapport de tr" +
	                                      "aitement.";
	    this._lbReportTitleMessage.Visible = false;
	    this._cbViewOnlyErrors.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
	    this._cbViewOnlyErrors.AutoSize = true;
	    this._cbViewOnlyErrors.Location = new System.Drawing.Point(385, 69);
	    this._cbViewOnlyErrors.Name = "_cbViewOnlyErrors";
	    this._cbViewOnlyErrors.Size = new System.Drawing.Size(179, 17);
	    this._cbViewOnlyErrors.TabIndex = 19;
	    this._cbViewOnlyErrors.Text = "Visualiser uniquement les erreurs";
	    this._cbViewOnlyErrors.UseVisualStyleBackColor = true;
	    this._cbViewOnlyErrors.Visible = false;
	    this._cbViewOnlyErrors.CheckedChanged += new System.EventHandler(this._cbViewOnlyErrors_CheckedChanged);
	    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	    this.Controls.Add(this._cbViewOnlyErrors);
	    this.Controls.Add(this._lbReportSynthesis);
	    this.Controls.Add(this._lbReportTitle);
	    this.Controls.Add(this._lbReportTitleMessage);
	    this.Controls.Add(this._lbFileSize);
	    this.Controls.Add(this._listBoxLogs);
	    this.Controls.Add(this._lbFileTitle);
	    this.Controls.Add(this._lbFilepath);
	    this.Name = "ImportWProcess";
	    this.Size = new System.Drawing.Size(580, 360);
	    this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImportWProcess_KeyDown);
	    this._contextMenuStrip.ResumeLayout(false);
	    this.ResumeLayout(false);
	    this.PerformLayout();
    }
	}
}
