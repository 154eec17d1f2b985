using System;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.HelperSystem.Desktop;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
	/// <summary>
	///   Boîte de dialogue permettant de choisir le type d'édition ou d'export.
	/// </summary>
	internal partial class EditionDADSUSelection : AlteTra.Desktop.Forms.Tools.Templates.PaieFicheModale
	{
		/// <summary>
		///   Constructeur par défaut de la boîte de dialogue.
		/// </summary>
		private EditionDADSUSelection()
			: this(null, EditionDADSUHelper.TypeExport.Csv | EditionDADSUHelper.TypeExport.Xls | EditionDADSUHelper.TypeExport.Pdf)
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="EditionDADSUSelection"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="optionsTypeExport">The options type export.</param>
		public EditionDADSUSelection(PaieForm owner, EditionDADSUHelper.TypeExport optionsTypeExport)
			: base(AlteTra.Desktop.Forms.Tools.Templates.PaieFiche.TypeFiche.OKAnnuler, owner)
		{
			InitializeComponent();
			OptionsTypeExport = optionsTypeExport;
			// The grid is checked by default when its option is allowed; otherwise the preview is.
			if ((OptionsTypeExport & EditionDADSUHelper.TypeExport.Grille) == EditionDADSUHelper.TypeExport.Grille)
			{
			    RbGrille.Checked = true;
			}
			else
			{
				_rbApercu.Checked = true;
			}
			// With AucunExport in the options the whole type panel is hidden, and the form loses
			// its height so no empty area remains.
			if (!EditionDADSUHelper.TypeExportDansOptions(optionsTypeExport, EditionDADSUHelper.TypeExport.Aucun))
			{
				_setVisibiliteetTaillePanelTypeExport(optionsTypeExport);
			}
			else
			{
				_pnTypeEdition.Visible = false;
				Height -= _pnTypeEdition.Height;
			}
		}

		/// <summary>
		/// Métode qui permet de changer la visibilité du mode aperçu dans la fenêtre
		/// </summary>
        /// <param name="visible">The visible.</param>
		protected void SetVisibiliteModeApercu(bool visible)
		{
			_rbApercu.Visible = visible;
			Height -= _rbApercu.Height;
		}

		private void _setVisibiliteetTaillePanelTypeExport(EditionDADSUHelper.TypeExport optionsTypeExport)
		{
			int hauteurTotaleAEnlever = 0;
			if (!EditionDADSUHelper.TypeExportDansOptions(optionsTypeExport, EditionDADSUHelper.TypeExport.Pdf))
			{
				_rbExportPdf.Visible = false;
				hauteurTotaleAEnlever += _rbExportPdf.Height;
			}
			if (!EditionDADSUHelper.TypeExportDansOptions(optionsTypeExport, EditionDADSUHelper.TypeExport.Csv))
			{
				_rbExportCsv.Visible = false;
				hauteurTotaleAEnlever += _rbExportCsv.Height;
			}
			if (!EditionDADSUHelper.TypeExportDansOptions(optionsTypeExport, EditionDADSUHelper.TypeExport.Xls))
			{
				_rbExportXls.Visible = false;
				hauteurTotaleAEnlever += _rbExportXls.Height;
			}
			if (!EditionDADSUHelper.TypeExportDansOptions(optionsTypeExport, EditionDADSUHelper.TypeExport.Grille))
			{
				RbGrille.Visible = false;
				hauteurTotaleAEnlever += RbGrille.Height;
			}
			if (hauteurTotaleAEnlever > 0)
			{
				// The radio panel, the collapsible panel and the form all shrink by the same total
				// so no blank space is left. For example, hiding PDF and CSV (18 px each) removes
				// 36 px from each of the three.
				_panelRadioButton.Height -= hauteurTotaleAEnlever;
				_pnTypeEdition.Height -= hauteurTotaleAEnlever;
				Height -= hauteurTotaleAEnlever;
			}
		}

        /// <summary>
		/// Méthode permmettant d'obtenir le nom du fichier sélectionné dans l'explorateur.
		/// </summary>
		/// <param name="owner">Fenêtre parente qui apelle la boîte de dialogue.</param>
		/// <param name="typeExport">Type export.</param>
		/// <param name="fileName">Nom du fichier à exporter.</param>
		/// <returns>Faux si l'utilisateur a annnulé l'opération, vrai sinon.</returns>
		public static bool GetFileNameToExport(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner, EditionDADSUHelper.TypeExport typeExport, out string fileName)
		{
			fileName = null;
			System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			// Only CSV and PDF are matched exactly; any other value, combined flags included,
			// falls through to the branches below.
			if (typeExport == EditionDADSUHelper.TypeExport.Csv)
			{
				saveFileDialog.Filter = "Fichier csv (*.csv)|*.csv";
			}
			else if (typeExport == EditionDADSUHelper.TypeExport.Pdf)
			{
				saveFileDialog.Filter = "Fichier pdf (*.pdf)|*.pdf";
			}
            else if (HelperSystem.Model.HelperSystemConfig.IsDsOnline)
            {
                saveFileDialog.Filter = "Fichier csv (*.csv)|*.csv";
            }
			else
			{
				saveFileDialog.Filter = "Fichier xls (*.xls)|*.xls";
			}
			// RestoreDirectory puts the working directory back after the dialog closes.
			saveFileDialog.RestoreDirectory = true;
			if (HelperFileDialog.SaveFileShowDialog(saveFileDialog, owner) == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					// OpenWrite is only a probe that the file can be written. It creates the file
					// if it does not exist, so an empty file stays on disk even if the export
					// never runs.
					using (System.IO.FileStream fileStream = System.IO.File.OpenWrite(saveFileDialog.FileName))
					{
						fileStream.Close();
					}
					fileName= saveFileDialog.FileName;
					return true;
				}
				catch (Exception)
				{
					// Any exception, including access denied or an invalid path, shows this "in
					// use" message, and the method then returns false.
					AlteTra.Desktop.Forms.Tools.Helpers.PaieMessageBoxHelper.PaieMessageBoxErreur(owner, "le fichier d'exportation est en cours d'utilisation.");
				}
			}
			return false;
		}
		/// <summary>
		/// Méthode permmettant d'obtenir le nom du fichier sélectionné dans l'explorateur.
		/// </summary>
		public bool GetFileName()
		{
			string fileName;
			// FileName is only overwritten on success, so it keeps its earlier value after a
			// cancel or an error.
			var res =  GetFileNameToExport(this, TypeExport, out fileName);
			if (res)
			{
				FileName = fileName;
			}
			return res;
		}
		/// <summary>
		/// Nom du fichier.
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// Options de la fenêtre de sélection
		/// </summary>
		public EditionDADSUHelper.TypeExport OptionsTypeExport { get; set; }

		/// <summary>
		/// Type d'export 
		/// </summary>
		public EditionDADSUHelper.TypeExport TypeExport
		{
			get
			{
                // Checks run in this order, and preview is the result when no other button is
                // checked.
                if (_rbExportPdf.Checked) { return EditionDADSUHelper.TypeExport.Pdf; }
				if (_rbExportCsv.Checked) { return EditionDADSUHelper.TypeExport.Csv; }
				if (_rbExportXls.Checked) { return EditionDADSUHelper.TypeExport.Xls; }
				if (RbGrille.Checked) { return EditionDADSUHelper.TypeExport.Grille; }
				return EditionDADSUHelper.TypeExport.Aucun;
			}
		}
	}
}
