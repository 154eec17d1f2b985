/*
 * Dialog for choosing which company folder to open and which brand to apply. On load, the combo
 * box is bound to Societe pairs built from the company bases returned by the administration
 * manager, fetched through PaieWaitingHelper; an exception during the fetch is logged and leaves
 * an empty list. OK switches the current manager to the selected code, then stores the brand
 * picked in the radio buttons. Creating a new folder asks for confirmation, registers it under the
 * current brand and rebinds the list. The constructor also sets the default printer to PDF.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;
using AlteTra.Orchestra.Velnefen.Administration;
using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Desktop.Forms.Tools.Helpers;
using Valdera.Kernel.Core;
using AlteTra.HelperSystem.Desktop;

namespace AlteTra.Desktop.Forms.Commun.Pages
{
	internal class Connexion : PaieForm
	{
		private System.Windows.Forms.Label LabelSociete;
        private System.ComponentModel.IContainer components;
        private Janus.Windows.EditControls.UIComboBox CBSociete;
        private AlteTra.Desktop.Forms.Tools.PaieButton ButOK;
        private AlteTra.Desktop.Forms.Tools.PaieButton ButAnnuler;
        private AlteTra.Desktop.Forms.Tools.PaieButton NouvelleSociete;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btDeconnecte;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbSage;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbCiel;

		/// <summary>
		/// Read-only code and name pair bound to the combo box: Code serves as ValueMember and
		/// RaisonSociale as DisplayMember.
		/// </summary>
		private class Societe
		{
			public string Code { get; }
			public string RaisonSociale { get; }

			public Societe(string code, string raisonSociale)
			{
				Code = code;
				RaisonSociale = raisonSociale;
			}
		}

		private Connexion() : this(null){}
		public Connexion(PaieForm owner) : base(owner)
		{
			InitializeComponent();
			// Only a stored Ciel brand checks the Ciel button; any other value leaves Sage
			// checked.
			_rbCiel.Checked = (AlteTra.Desktop.Main.PaieSettings.Marque == TypeMarque.Ciel);
			_rbSage.Checked = !_rbCiel.Checked;

			this.BackColor = CstColors.FicheBackColor;

			//Pour mettre PDF par defaut
			HelperFileDialog.SetDefaultPrinterToPdf();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			_remplitCBSociete();
		}

		private List<Societe> _getListeSocietes()
		{
			List<Societe> result = new List<Societe>();

			try
			{
				foreach (IBaseSociete baseSociete in PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.GetAllBasesSociete().SortedBy("RaisonSociale"))
				{
					result.Add(new Societe(baseSociete.Code, baseSociete.RaisonSociale));
				}
			}
			catch (Exception ex)
			{
				UbiLog.Exception(ex);
			}

			return result;
		}

		private void _remplitCBSociete()
		{
			this.Refresh();
			this.SuspendLayout();

			// Both members are set before DataSource is assigned, so the combo shows RaisonSociale
			// and reports Code as its SelectedValue.
			CBSociete.DisplayMember = "RaisonSociale";
			CBSociete.ValueMember = "Code";

			CBSociete.DataSource = new PaieWaitingHelper(this, null, _getListeSocietes).Execute();

			this.ResumeLayout();
		}

		private void ButOK_Click(object sender, System.EventArgs e)
		{
			// ButOK carries DialogResult.OK, so the dialog closes after this handler; the cast
			// works because SelectedValue holds the chosen Societe's Code string.
			_selectSociete((string) CBSociete.SelectedValue);

			// The brand is saved after the folder switch; if neither radio button is checked,
			// Marque keeps its previous value.
			if (_rbCiel.Checked)
			{
				PaieSettings.Marque = TypeMarque.Ciel;
			}
			else if (_rbSage.Checked)
			{
				PaieSettings.Marque = TypeMarque.Sage;
			}
		}

		private void _selectSociete(string code)
		{
			PaieDesktopManager.SetCurrentPaieMainManager(code, true);
		}

		private void NouvelleSociete_Click(object sender, EventArgs e)
		{
			if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, "Confirmez-vous la création d'un nouveau dossier ?") == DialogResult.OK)
			{
				// Registers a folder with every identity argument null and civility set to Aucune,
				// tagged with the current brand.
				PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.Inscription(TypeApplication.Paie, null, null, null, null, null, null, TypeCivilite.Aucune, null, null, null, null, null, PaieSettings.Marque);
				_remplitCBSociete();
			}
		}

        private void _btDeconnecte_Click(object sender, EventArgs e)
        {
        }

		private void CBSociete_DropDown(object sender, EventArgs e)
		{
			// Reloads only when the list is empty, for example after a fetch that failed at load
			// time.
			if (CBSociete.Items.Count == 0)
			{
				_remplitCBSociete();
			}
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Code généré par le Concepteur de composants

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.CBSociete = new Janus.Windows.EditControls.UIComboBox();
            this.LabelSociete = new System.Windows.Forms.Label();
            this.ButOK = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.ButAnnuler = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btDeconnecte = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.NouvelleSociete = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._rbSage = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbCiel = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this.SuspendLayout();
            // 
            // CBSociete
            // 
            this.CBSociete.Location = new System.Drawing.Point(41, 79);
            this.CBSociete.MaxDropDownItems = 20;
            this.CBSociete.Name = "CBSociete";
            this.CBSociete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CBSociete.SelectInDataSource = true;
            this.CBSociete.Size = new System.Drawing.Size(339, 20);
            this.CBSociete.TabIndex = 0;
            this.CBSociete.DropDown += new System.EventHandler(this.CBSociete_DropDown);
            // 
            // LabelSociete
            // 
            this.LabelSociete.AutoSize = true;
            this.LabelSociete.BackColor = System.Drawing.Color.Transparent;
            this.LabelSociete.Location = new System.Drawing.Point(38, 63);
            this.LabelSociete.Name = "LabelSociete";
            this.LabelSociete.Size = new System.Drawing.Size(96, 13);
            this.LabelSociete.TabIndex = 1;
            this.LabelSociete.Text = "Choix de la société";
            // 
            // ButOK
            // 
            this.ButOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButOK.Location = new System.Drawing.Point(120, 167);
            this.ButOK.Name = "ButOK";
            this.ButOK.Size = new System.Drawing.Size(75, 23);
            this.ButOK.TabIndex = 2;
            this.ButOK.Text = "OK";
            this.ButOK.Click += new System.EventHandler(this.ButOK_Click);
            // 
            // ButAnnuler
            // 
            this.ButAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButAnnuler.Location = new System.Drawing.Point(211, 167);
            this.ButAnnuler.Name = "ButAnnuler";
            this.ButAnnuler.Size = new System.Drawing.Size(75, 23);
            this.ButAnnuler.TabIndex = 3;
            this.ButAnnuler.Text = "Annuler";
            // 
            // _btDeconnecte
            // 
            this._btDeconnecte.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Link;
            this._btDeconnecte.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btDeconnecte.Location = new System.Drawing.Point(41, 125);
            this._btDeconnecte.Name = "_btDeconnecte";
            this._btDeconnecte.Size = new System.Drawing.Size(117, 23);
            this._btDeconnecte.TabIndex = 5;
            this._btDeconnecte.Text = "Mode déconnecté";
            this._btDeconnecte.Click += new System.EventHandler(this._btDeconnecte_Click);
            // 
            // NouvelleSociete
            // 
            this.NouvelleSociete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NouvelleSociete.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Link;
            this.NouvelleSociete.Location = new System.Drawing.Point(41, 106);
            this.NouvelleSociete.Name = "NouvelleSociete";
            this.NouvelleSociete.Size = new System.Drawing.Size(112, 23);
            this.NouvelleSociete.TabIndex = 4;
            this.NouvelleSociete.Text = "Nouvelle société";
            this.NouvelleSociete.Click += new System.EventHandler(this.NouvelleSociete_Click);
            // 
            // _rbSage
            // 
            this._rbSage.AutoSize = true;
            this._rbSage.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbSage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbSage.Location = new System.Drawing.Point(120, 219);
            this._rbSage.Name = "_rbSage";
            this._rbSage.Size = new System.Drawing.Size(96, 18);
            this._rbSage.TabIndex = 6;
            this._rbSage.TabStop = true;
            this._rbSage.Text = "Marque Sage";
            this._rbSage.UseVisualStyleBackColor = true;
            // 
            // _rbCiel
            // 
            this._rbCiel.AutoSize = true;
            this._rbCiel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbCiel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbCiel.Location = new System.Drawing.Point(120, 236);
            this._rbCiel.Name = "_rbCiel";
            this._rbCiel.Size = new System.Drawing.Size(87, 18);
            this._rbCiel.TabIndex = 7;
            this._rbCiel.TabStop = true;
            this._rbCiel.Text = "Marque Ciel";
            this._rbCiel.UseVisualStyleBackColor = true;
            // 
            // Connexion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::AlteTra.Desktop.Properties.Resources.Fond_Page;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(413, 266);
            this.Controls.Add(this._rbCiel);
            this.Controls.Add(this._rbSage);
            this.Controls.Add(this._btDeconnecte);
            this.Controls.Add(this.NouvelleSociete);
            this.Controls.Add(this.ButAnnuler);
            this.Controls.Add(this.ButOK);
            this.Controls.Add(this.LabelSociete);
            this.Controls.Add(this.CBSociete);
            this.DoubleBuffered = true;
            this.Name = "Connexion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connexion";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
