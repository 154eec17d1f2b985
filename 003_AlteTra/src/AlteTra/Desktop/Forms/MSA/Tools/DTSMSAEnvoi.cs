/*
 * Dialog where the user picks where to save a DTS-MSA declaration file and whether to send it in
 * real or test mode. The constructor titles the form from the declaration and builds a default
 * file name, which the browse button offers in a save dialog. The chosen path goes into the text
 * box and is read back through Fichier, and EnvoiReel reflects the radio buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Model.DeclarationMSA;
using AlteTra.HelperSystem.Desktop;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.Dossier;

namespace AlteTra.Desktop.Forms.MSA.Tools
{
	internal class DTSMSAEnvoi : PaieFicheModale
	{
		/// <summary>
		/// Default name proposed by the save dialog; stays null when the form is built without a
		/// declaration.
		/// </summary>
		private readonly String _fichier;

		#region Constructors

		private DTSMSAEnvoi()
			: this(null, null)
		{
		}

		public DTSMSAEnvoi(PaieForm owner, IMSA dtsMSA)
			: base(PaieFiche.TypeFiche.OKAnnuler, owner)
		{
			InitializeComponent();
			
			if (dtsMSA != null)
			{
				Title = dtsMSA.Libelle;

				Titre = "Envoi de la déclaration";
				IEtablissement etablissement = this.CurrentPaieMainManager.DossierManager.GetEtablissementByPK(dtsMSA.IdEtablissement);
				string orga = String.Empty;
				if (etablissement != null && !string.IsNullOrEmpty(etablissement.Adresse.CodePostal) && etablissement.Adresse.CodePostal.Length>=2)
				{
					orga = etablissement.Adresse.CodePostal.Substring(0, 2);
				}

				orga = MSAPaieHelper.GetOrganismeMSA(dtsMSA); 
				// The name is DS, the organism code, the first digit of the start year, its last
				// two digits, then the trimester, so a year written abcd gives DS + orga + a + cd
				// + trimester.
				_fichier = "DS" + orga + dtsMSA.DateDebut.Year.ToString().Substring(0,1) + dtsMSA.DateDebut.Year.ToString().Substring(2, 2) + dtsMSA.DateDebut.Trimester.ToString();

				_rbEnvoiReel.Checked = true;

				// When this is true, the path can only be filled through the browse button.
				_tbFichier.Enabled = !HelperSystemConfig.IsDsOnline;
			}
		}

		#endregion

		#region Public Properties

		public String Fichier
		{
			// Returns the path in the box, not the proposed _fichier name.
			get { return _tbFichier.Text; }
		}

		public bool EnvoiReel
		{
			get { return _rbEnvoiReel.Checked; }
		}

		#endregion
		#region Event Handler

		private void _btFichier_Click(object sender, EventArgs e) 
		{
			SaveFileDialog dialog = new SaveFileDialog();

			dialog.Filter = "Fichier texte (*.dat)|*.dat";

			dialog.FileName = _fichier;
			dialog.RestoreDirectory = true;


			// Cancelling the dialog keeps any earlier path.
			if (HelperFileDialog.SaveFileShowDialog(dialog, this) == DialogResult.OK)
				_tbFichier.Text = dialog.FileName;
		}
		#endregion
		#region Surcharge

		public override Boolean AllowClose()
		{
			// Only an OK close is checked; any other result always closes.
			if (DialogResult == DialogResult.OK)
			{
				if (String.IsNullOrEmpty(_tbFichier.Text))
				{
					PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Vous devez sélectionner un fichier.");
					return false;
				}
			}

			return true;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Surcharge

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._pnFichier = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._rbEnvoiTest = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbEnvoiReel = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._lbEnvoi = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbFichierDTSMSA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._btFichier = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._tbFichier = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._pnTeledeclaration = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnFichier.SuspendLayout();
            this._pnTeledeclaration.PnContenu.SuspendLayout();
            this._pnTeledeclaration.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnTeledeclaration);
            this.PnFicheContainer.Margin = new System.Windows.Forms.Padding(4);
            this.PnFicheContainer.Size = new System.Drawing.Size(507, 212);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Margin = new System.Windows.Forms.Padding(4);
            this.PnContenu.Size = new System.Drawing.Size(527, 212);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 212);
            this.PnActions.Margin = new System.Windows.Forms.Padding(5);
            this.PnActions.Size = new System.Drawing.Size(527, 50);
            // 
            // _pnFichier
            // 
            this._pnFichier.Controls.Add(this._rbEnvoiTest);
            this._pnFichier.Controls.Add(this._rbEnvoiReel);
            this._pnFichier.Controls.Add(this._lbEnvoi);
            this._pnFichier.Controls.Add(this._lbFichierDTSMSA);
            this._pnFichier.Controls.Add(this._btFichier);
            this._pnFichier.Controls.Add(this._tbFichier);
            this._pnFichier.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnFichier.Location = new System.Drawing.Point(0, 0);
            this._pnFichier.Name = "_pnFichier";
            this._pnFichier.Size = new System.Drawing.Size(504, 173);
            this._pnFichier.TabIndex = 2;
            // 
            // _rbEnvoiTest
            // 
            this._rbEnvoiTest.AutoSize = true;
            this._rbEnvoiTest.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEnvoiTest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbEnvoiTest.Location = new System.Drawing.Point(61, 120);
            this._rbEnvoiTest.Name = "_rbEnvoiTest";
            this._rbEnvoiTest.Size = new System.Drawing.Size(50, 18);
            this._rbEnvoiTest.TabIndex = 8;
            this._rbEnvoiTest.TabStop = true;
            this._rbEnvoiTest.Text = "Test";
            this._rbEnvoiTest.UseVisualStyleBackColor = true;
            // 
            // _rbEnvoiReel
            // 
            this._rbEnvoiReel.AutoSize = true;
            this._rbEnvoiReel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEnvoiReel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbEnvoiReel.Location = new System.Drawing.Point(61, 99);
            this._rbEnvoiReel.Name = "_rbEnvoiReel";
            this._rbEnvoiReel.Size = new System.Drawing.Size(48, 18);
            this._rbEnvoiReel.TabIndex = 7;
            this._rbEnvoiReel.TabStop = true;
            this._rbEnvoiReel.Text = "Réel";
            this._rbEnvoiReel.UseVisualStyleBackColor = true;
            // 
            // _lbEnvoi
            // 
            this._lbEnvoi.AutoEllipsis = true;
            this._lbEnvoi.AutoSize = true;
            this._lbEnvoi.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEnvoi.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnvoi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEnvoi.Location = new System.Drawing.Point(19, 81);
            this._lbEnvoi.Name = "_lbEnvoi";
            this._lbEnvoi.Size = new System.Drawing.Size(89, 14);
            this._lbEnvoi.TabIndex = 6;
            this._lbEnvoi.Text = "Envoi en mode";
            // 
            // _lbFichierDTSMSA
            // 
            this._lbFichierDTSMSA.AutoEllipsis = true;
            this._lbFichierDTSMSA.AutoSize = true;
            this._lbFichierDTSMSA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbFichierDTSMSA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFichierDTSMSA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFichierDTSMSA.Location = new System.Drawing.Point(19, 15);
            this._lbFichierDTSMSA.Name = "_lbFichierDTSMSA";
            this._lbFichierDTSMSA.Size = new System.Drawing.Size(287, 14);
            this._lbFichierDTSMSA.TabIndex = 5;
            this._lbFichierDTSMSA.Text = "Emplacement et nom du fichier déclaratif DTS-MSA";
            // 
            // _btFichier
            // 
            this._btFichier.ActionBindingSource = this.BindingSource;
            this._btFichier.Location = new System.Drawing.Point(431, 43);
            this._btFichier.Name = "_btFichier";
            this._btFichier.Size = new System.Drawing.Size(23, 23);
            this._btFichier.TabIndex = 4;
            this._btFichier.Text = "...";
            this._btFichier.Click += new System.EventHandler(this._btFichier_Click);
            // 
            // _tbFichier
            // 
            this._tbFichier.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbFichier.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbFichier.Location = new System.Drawing.Point(22, 43);
            this._tbFichier.Name = "_tbFichier";
            this._tbFichier.Size = new System.Drawing.Size(403, 22);
            this._tbFichier.TabIndex = 3;
            this._tbFichier.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _pnTeledeclaration
            // 
            this._pnTeledeclaration.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnTeledeclaration.Location = new System.Drawing.Point(1, 1);
            this._pnTeledeclaration.Name = "_pnTeledeclaration";
            // 
            // _pnTeledeclaration.PnContenu
            // 
            this._pnTeledeclaration.PnContenu.Controls.Add(this._pnFichier);
            this._pnTeledeclaration.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnTeledeclaration.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnTeledeclaration.PnContenu.Name = "Contenu";
            this._pnTeledeclaration.PnContenu.Size = new System.Drawing.Size(504, 173);
            this._pnTeledeclaration.Size = new System.Drawing.Size(504, 203);
            this._pnTeledeclaration.TabIndex = 4;
            this._pnTeledeclaration.Titre = "Génération du flux DTS-MSA";
            // 
            // DTSMSAEnvoi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 322);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "DTSMSAEnvoi";
            this.Text = "DTSMSA_Envoi";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnFichier.ResumeLayout(false);
            this._pnFichier.PerformLayout();
            this._pnTeledeclaration.PnContenu.ResumeLayout(false);
            this._pnTeledeclaration.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Composants

        private IContainer components;
		private PaiePanelNew _pnFichier;
		private PaieTextBox _tbFichier;
		private PaieButton _btFichier;
		private PaieCollapsiblePanel _pnTeledeclaration;
        private PaieRadioButton _rbEnvoiTest;
        private PaieRadioButton _rbEnvoiReel;
        private PaieLabelNew _lbEnvoi;
        private PaieLabelNew _lbFichierDTSMSA;


		#endregion
    }
}
