/*
 * Shows a modal dialog that collects the settings for sending one payroll declaration, or a list
 * of them. The chosen settings are the send mode (real or test), whether to check the declaration
 * before sending, and whether to send online or save to a file. The constructor starts from the
 * designer layout. It adjusts the controls from the declaration's message and type and from the
 * application settings, and the online-mode block at its end overrides those adjustments. The
 * caller reads the choices through EnvoiReel, Controler and Fichier. AllowClose keeps the dialog
 * open on OK while file mode has no path.
 */
#region
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.HelperSystem.Desktop;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.DeclarationDADSU;
using static AlteTra.Model.DeclarationDADSU.DADSUListeHelper;
#endregion

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
	/// <summary>
	///     Ploritale d'envoi d'une DADSU
	/// </summary>
	internal class DADSUEnvoi : PaieFicheModale
	{
		#region Designer
		private System.ComponentModel.IContainer components = null;
		private PaiePanelNew _pnEnvoiReel;
		private PaieLabelNew _lbEnvoi;
		private PaiePanelNew _pnFichier;
		private PaieTextBox _tbFichier;
		private PaieRadioButton _rbFichier;
		private PaieRadioButton _rbWelviRix;
		private PaiePanelNew _pnControler;
		private PaieCheckBox _ckControler;
		private PaieRadioButton _rbEnvoiTest;
		private PaieRadioButton _rbEnvoiReel;
		private PaieButton _btFichier;
		private PaieTextBox _tbWelviRix;
		private PaieCollapsiblePanel _pnTeledeclaration;
		private PaieCollapsiblePanel _pnNatureEnvoi;
		private PaiePanelNew _pnFooter;
		private PaieTextBox _lbRemarque;
        private PaieTextBox _lbRemarqueEnvoiIRC;

		#endregion



		#region Constructeurs
		private DADSUEnvoi()
			: this(null, null, null, false)
		{
		}

		public DADSUEnvoi(PaieForm owner, IDADSU dadsu)
			: this(owner, dadsu, null, false)
		{
		}

		public DADSUEnvoi(PaieForm owner, List<VueN4DS> listDadsus, bool envoiMultipleUnSeulFlux)
			: this(owner, null, listDadsus, envoiMultipleUnSeulFlux)
		{
		}

		/// <summary>
		/// Exactly one of dadsu or listDadsus drives the setup. The declaration is used when it is
		/// non-null; otherwise a non-empty list is used.
		/// </summary>
		private DADSUEnvoi(PaieForm owner, IDADSU dadsu, List<VueN4DS> listDadsus, bool envoiMultipleUnSeulFlux)
			: base(TypeFiche.OKAnnuler, owner)
		{
			InitializeComponent();
			// Personalisation de la fiche
			if (dadsu != null)
			{
				Title = dadsu.Libelle;
				this.Titre = "Envoi de la déclaration";
                this._lbRemarqueEnvoiIRC.Visible = dadsu.Message == MessageDADSU.Rectificative;
				// Envoi
				_rbEnvoiReel.Checked = true;
				// Réel stays checked but cannot be changed, so EnvoiReel returns true for this
				// type.
				if (dadsu.TypeDeclaration == TypeDeclarationDADSU.AccessRights)
				{
					_rbEnvoiReel.Enabled = false;
					_rbEnvoiTest.Enabled = false;
				}
				// controle
				if ((dadsu.Message != MessageDADSU.Annuelle) && DADSUCTLHelper.CTLActif(dadsu.Version, dadsu.Message))
				{
					_ckControler.Checked = true;
				}
				else
				{
					_pnControler.Visible = false;
					_ckControler.Checked = false;
				}
				_rbWelviRix.Checked = true;
				// Hides the file choice unless the settings force saving to disk. The remaining
				// text is enlarged to hold the extra heading line and blank line.
				if (dadsu.Message == MessageDADSU.AttestationEmployeur || !PaieSettings.Autorise_EnregistrerDeclarationSurDisque)
				{
					if (!PaieSettings.Force_EnregistrerDeclarationSurDisque)
					{
						_rbWelviRix.Visible = false;
						_rbFichier.Visible = false;
						_tbFichier.Visible = false;
						_btFichier.Visible = false;
						var txt = "Je déclare avec directDéclaration";
						if (PaieSettings.PiloteAzure(PaieDesktopManager.CurrentPaieMainManager))
						{
							txt = "Je déclare avec Sage EDI";
						}
						_tbWelviRix.Size = new Size(379, CstDesign.StyleDLS ? 105 : 70);
						_tbWelviRix.Text = txt + "\r\n\r\n" + _tbWelviRix.Text;
					}
				}
				// Particularité de la DADSU signalement
				if (dadsu.Message == MessageDADSU.Recours)
				{
					_rbFichier.Checked = true;
					_rbWelviRix.Enabled = false;
					_rbFichier.Enabled = false;
				}
			}
			else
			{
				// For a null or empty list, the designer defaults are kept.
				if ((listDadsus != null) && (listDadsus.Count > 0))
				{
					_pnControler.Visible = false;
					_ckControler.Checked = false;

					_rbWelviRix.Checked = true;
					_rbWelviRix.Visible = PaieSettings.Force_EnregistrerDeclarationSurDisque;
					_rbFichier.Visible = PaieSettings.Force_EnregistrerDeclarationSurDisque;
					_tbFichier.Visible = PaieSettings.Force_EnregistrerDeclarationSurDisque;
					_btFichier.Visible = PaieSettings.Force_EnregistrerDeclarationSurDisque;

					// personnalisation de la fiche
					VueN4DS dadsu4 = listDadsus[0];
					Title = dadsu4.Message == MessageDADSU.AttestationEmployeur ? "Attestation employeur" : "DADSU";
					Titre = "Envoi de la déclaration";

					// Envoi
					_rbEnvoiReel.Checked = true;
					// Real and test stay selectable unless every declaration is of the
					// AccessRights type. For example, with three declarations of which two are
					// AccessRights, acr is 2, not 3, and the radios stay enabled. The IRC note is
					// shown if any declaration is rectificative.
					bool messageRectificative = false;
                    int acr = 0;
					foreach (var item in listDadsus)
					{
						if (item.Message == MessageDADSU.Rectificative)
						{
							messageRectificative = true;
						}
						if (item.TypeDeclaration == TypeDeclarationDADSU.AccessRights)
						{
							acr++;
						}
					}
					if (acr == listDadsus.Count)
					{
						_rbEnvoiReel.Enabled = false;
						_rbEnvoiTest.Enabled = false;
					}
					this._lbRemarqueEnvoiIRC.Visible = messageRectificative;
					_tbWelviRix.Text = "Je déclare avec directDéclaration"
										 + "\r\n\r\n" + _tbWelviRix.Text.Replace("votre déclaration", "vos déclarations");
				}
			}
			// In online mode, this block overrides the visibility chosen above. An employer
			// attestation gets both options, with the file option unchecked. Any other message
			// keeps only the file path. The path box and button move up to where the online text
			// was.
			if (HelperSystemConfig.IsDsOnline)
			{
				// A list is taken by its first declaration's message, as its title is.
				if ((dadsu != null ? dadsu.Message : listDadsus[0].Message) == MessageDADSU.AttestationEmployeur)
				{
					_rbWelviRix.Visible = true;
					_tbWelviRix.Visible = true;
					_rbFichier.Checked = false;
					_rbFichier.Visible = true;
					_tbFichier.Visible = true;
					_btFichier.Visible = true;
					// In that style, the online text shrinks by 20 and the file controls move down
					// by the same 20.
					if (CstDesign.StyleDLS)
					{
						_tbWelviRix.Height = _tbWelviRix.Height - 20;
						_rbFichier.Top = _rbFichier.Top + 20;
						_tbFichier.Top = _tbFichier.Top + 20;
						_btFichier.Top = _btFichier.Top + 20;
					}
				}
				else
				{
					_rbWelviRix.Visible = false;
					_tbWelviRix.Visible = false;
					// Checking the file option unchecks the online option, which raises
					// _rbWelviRix_CheckedChanged and refreshes the enabled state of the file
					// controls.
					_rbFichier.Checked = true;
					_rbFichier.Visible = false;
					_tbFichier.Visible = true;
					_btFichier.Visible = true;
					_tbFichier.Top = _tbWelviRix.Top;
					_btFichier.Top = _tbWelviRix.Top;
				}
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Re-applies the button state from the final selection, after all the constructor
			// changes.
			_btFichier.Enabled = !_rbWelviRix.Checked;

		}


		#endregion



		#region Accesseurs
		public bool EnvoiReel { get { return _rbEnvoiReel.Checked; } }
		public bool Controler
		{
			get
			{
				return _ckControler.Checked;
			}
		}

		/// <summary>
		///     Chemin du fichier de sauvegarde de la DADSU
		/// </summary>
		public string Fichier
		{
			// Returns null for online sending. Otherwise it returns the path text, which
			// AllowClose ensures is non-empty when the dialog is confirmed with OK.
			get
			{
				if (_rbWelviRix.Checked)
				{
					return null;
				}
				return _tbFichier.Text;
			}
		}
		#endregion

		#region Handlers
		/// <summary>
		/// The chosen path is written into the text box. Cancelling the dialog leaves the previous
		/// path untouched.
		/// </summary>
		private void _btFichier_Click(object sender, EventArgs e)
		{
			if (_rbWelviRix.Checked)
			{
				return;
			}
			var saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Fichier texte (*.txt)|*.txt";
			saveFileDialog.RestoreDirectory = true;
			if (HelperFileDialog.SaveFileShowDialog(saveFileDialog, this) == DialogResult.OK)
			{
				_tbFichier.Text = saveFileDialog.FileName;
			}
		}

		/// <summary>
		/// Choosing online clears any path typed earlier, so Fichier and AllowClose cannot act on a
		/// stale value. In online mode the path box stays disabled, so a path can only come from
		/// the save dialog.
		/// </summary>
		private void _rbWelviRix_CheckedChanged(object sender, EventArgs e)
		{
			if (_rbWelviRix.Checked)
			{
				_tbFichier.Text = null;
			}
			_tbFichier.Enabled = !_rbWelviRix.Checked && !HelperSystemConfig.IsDsOnline;
			_btFichier.Enabled = !_rbWelviRix.Checked;
		}
		#endregion

		#region Implémentation de PaieFiche
		/// <summary>
		/// Only an OK with the file option and an empty path is refused; cancelling always closes.
		/// Returning false keeps the dialog open after the warning is shown.
		/// </summary>
		public override bool AllowClose()
		{
			if ((DialogResult == DialogResult.OK) && !_rbWelviRix.Checked)
			{
				if (string.IsNullOrEmpty(_tbFichier.Text))
				{
					PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Vous devez sélectionner un fichier.");
					return false;
				}
			}
			return true;
		}
		#endregion

		#region Ressources

		#region Dispose
		/// <summary>
		///     Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		///     Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		///     le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._pnEnvoiReel = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._rbEnvoiTest = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
			this._rbEnvoiReel = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
			this._lbEnvoi = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._pnControler = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._ckControler = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
			this._pnFichier = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._tbWelviRix = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._btFichier = new AlteTra.Desktop.Forms.Tools.PaieButton();
			this._tbFichier = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._rbFichier = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
			this._rbWelviRix = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
			this._pnNatureEnvoi = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._pnTeledeclaration = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._pnFooter = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._lbRemarque = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbRemarqueEnvoiIRC = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.PnFicheContainer.SuspendLayout(); ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnEnvoiReel.SuspendLayout();
            this._pnControler.SuspendLayout();
            this._pnFichier.SuspendLayout();
            this._pnNatureEnvoi.PnContenu.SuspendLayout();
            this._pnNatureEnvoi.SuspendLayout();
            this._pnTeledeclaration.PnContenu.SuspendLayout();
            this._pnTeledeclaration.SuspendLayout();
            this._pnFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnFooter);
            this.PnFicheContainer.Controls.Add(this._pnNatureEnvoi);
            this.PnFicheContainer.Controls.Add(this._pnTeledeclaration);
            this.PnFicheContainer.Size = new System.Drawing.Size(507, 383);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(527, 383);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 383);
            this.PnActions.Size = new System.Drawing.Size(527, 50);
            // 
            // _pnEnvoiReel
            // 
            this._pnEnvoiReel.Controls.Add(this._rbEnvoiTest);
            this._pnEnvoiReel.Controls.Add(this._rbEnvoiReel);
            this._pnEnvoiReel.Controls.Add(this._lbEnvoi);
            this._pnEnvoiReel.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnEnvoiReel.Location = new System.Drawing.Point(0, 0);
            this._pnEnvoiReel.Name = "_pnEnvoiReel";
            this._pnEnvoiReel.Size = new System.Drawing.Size(199, 91);
            this._pnEnvoiReel.TabIndex = 0;
            // 
            // _rbEnvoiTest
            // 
            this._rbEnvoiTest.AutoSize = true;
            this._rbEnvoiTest.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEnvoiTest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbEnvoiTest.Location = new System.Drawing.Point(116, 60);
            this._rbEnvoiTest.Name = "_rbEnvoiTest";
            this._rbEnvoiTest.Size = new System.Drawing.Size(50, 18);
            this._rbEnvoiTest.TabIndex = 2;
            this._rbEnvoiTest.TabStop = true;
            this._rbEnvoiTest.Text = "Test";
            this._rbEnvoiTest.UseVisualStyleBackColor = true;
            // 
            // _rbEnvoiReel
            // 
            this._rbEnvoiReel.AutoSize = true;
            this._rbEnvoiReel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEnvoiReel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbEnvoiReel.Location = new System.Drawing.Point(116, 39);
            this._rbEnvoiReel.Name = "_rbEnvoiReel";
            this._rbEnvoiReel.Size = new System.Drawing.Size(48, 18);
            this._rbEnvoiReel.TabIndex = 1;
            this._rbEnvoiReel.TabStop = true;
            this._rbEnvoiReel.Text = "Réel";
            this._rbEnvoiReel.UseVisualStyleBackColor = true;
            // 
            // _lbEnvoi
            // 
            this._lbEnvoi.AutoSize = true;
            this._lbEnvoi.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEnvoi.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnvoi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEnvoi.Location = new System.Drawing.Point(74, 21);
            this._lbEnvoi.Name = "_lbEnvoi";
            this._lbEnvoi.Size = new System.Drawing.Size(89, 14);
            this._lbEnvoi.TabIndex = 0;
            this._lbEnvoi.Text = "Envoi en mode";
            // 
            // _pnControler
            // 
            this._pnControler.Controls.Add(this._ckControler);
            this._pnControler.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnControler.Location = new System.Drawing.Point(199, 0);
            this._pnControler.Name = "_pnControler";
            this._pnControler.Size = new System.Drawing.Size(305, 91);
            this._pnControler.TabIndex = 1;
            // 
            // _ckControler
            // 
            this._ckControler.AutoSize = true;
            this._ckControler.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckControler.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckControler.Location = new System.Drawing.Point(49, 20);
            this._ckControler.Name = "_ckControler";
            this._ckControler.Size = new System.Drawing.Size(218, 18);
            this._ckControler.TabIndex = 0;
            this._ckControler.Text = "Contrôler la déclaration avant envoi";
            this._ckControler.UseVisualStyleBackColor = true;
            // 
            // _pnFichier
            // 
            this._pnFichier.Controls.Add(this._tbWelviRix);
            this._pnFichier.Controls.Add(this._btFichier);
            this._pnFichier.Controls.Add(this._tbFichier);
            this._pnFichier.Controls.Add(this._rbFichier);
            this._pnFichier.Controls.Add(this._rbWelviRix);
            this._pnFichier.Controls.Add(this._lbRemarqueEnvoiIRC);
            this._pnFichier.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnFichier.Location = new System.Drawing.Point(0, 0);
            this._pnFichier.Name = "_pnFichier";
            this._pnFichier.Size = new System.Drawing.Size(504, 186);
            this._pnFichier.TabIndex = 2;
            // 
            // _tbWelviRix
            // 
            this._tbWelviRix.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.MultilineLabel;
            this._tbWelviRix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbWelviRix.Location = new System.Drawing.Point(98, 43);
            this._tbWelviRix.Multiline = true;
            this._tbWelviRix.Name = "_tbWelviRix";
            this._tbWelviRix.Size = new System.Drawing.Size(328, 66);
            this._tbWelviRix.TabIndex = 5;
            this._tbWelviRix.Text = "Envoyez simplement votre déclaration à vos partenaires sociaux. La transmission de vos informations est sécurisée et immédiate. Vous recevrez une confirmation de dépôt" +
                " de votre déclaration.";
            this._tbWelviRix.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _btFichier
            // 
            this._btFichier.ActionBindingSource = this.BindingSource;
            this._btFichier.Location = new System.Drawing.Point(349, 134);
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
            this._tbFichier.Location = new System.Drawing.Point(98, 134);
            this._tbFichier.Name = "_tbFichier";
            this._tbFichier.Size = new System.Drawing.Size(244, 22);
            this._tbFichier.TabIndex = 3;
            this._tbFichier.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _rbFichier
            // 
            this._rbFichier.AutoSize = true;
            this._rbFichier.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbFichier.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbFichier.Location = new System.Drawing.Point(77, 115);
            this._rbFichier.Name = "_rbFichier";
            this._rbFichier.Size = new System.Drawing.Size(134, 18);
            this._rbFichier.TabIndex = 2;
            this._rbFichier.TabStop = true;
            this._rbFichier.Text = "Autre emplacement";
            this._rbFichier.UseVisualStyleBackColor = true;
            // 
            // _rbWelviRix
            // 
            this._rbWelviRix.AutoSize = true;
            this._rbWelviRix.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbWelviRix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbWelviRix.Location = new System.Drawing.Point(77, 20);
            this._rbWelviRix.Name = "_rbWelviRix";
            this._rbWelviRix.Size = new System.Drawing.Size(127, 18);
            this._rbWelviRix.TabIndex = 0;
            this._rbWelviRix.TabStop = true;
            this._rbWelviRix.Text = "Je déclare en ligne";
            this._rbWelviRix.UseVisualStyleBackColor = true;
            this._rbWelviRix.CheckedChanged += new System.EventHandler(this._rbWelviRix_CheckedChanged);
            // 
            // _pnNatureEnvoi
            // 
            this._pnNatureEnvoi.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnNatureEnvoi.Location = new System.Drawing.Point(1, 217);
            this._pnNatureEnvoi.Name = "_pnNatureEnvoi";
            this._pnNatureEnvoi.PnContenu.Controls.Add(this._pnControler);
            this._pnNatureEnvoi.PnContenu.Controls.Add(this._pnEnvoiReel);
            this._pnNatureEnvoi.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnNatureEnvoi.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnNatureEnvoi.PnContenu.Name = "Contenu";
            this._pnNatureEnvoi.PnContenu.Size = new System.Drawing.Size(504, 91);
            this._pnNatureEnvoi.Size = new System.Drawing.Size(504, 121);
            this._pnNatureEnvoi.TabIndex = 3;
            this._pnNatureEnvoi.Titre = "Nature de l\'envoi";
            // 
            // _pnTeledeclaration
            // 
            this._pnTeledeclaration.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnTeledeclaration.Location = new System.Drawing.Point(1, 1);
            this._pnTeledeclaration.Name = "_pnTeledeclaration";
            this._pnTeledeclaration.PnContenu.Controls.Add(this._pnFichier);
            this._pnTeledeclaration.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnTeledeclaration.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnTeledeclaration.PnContenu.Name = "Contenu";
            this._pnTeledeclaration.PnContenu.Size = new System.Drawing.Size(504, 186);
            this._pnTeledeclaration.Size = new System.Drawing.Size(504, 216);
            this._pnTeledeclaration.TabIndex = 4;
            this._pnTeledeclaration.Titre = "Télédéclaration";
            // 
            // _pnFooter
            // 
            this._pnFooter.Controls.Add(this._lbRemarque);
            this._pnFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnFooter.Location = new System.Drawing.Point(1, 361);
            this._pnFooter.Name = "_pnFooter";
            this._pnFooter.Size = new System.Drawing.Size(504, 20);
            this._pnFooter.TabIndex = 5;
            // 
            // _lbRemarque
            // 
            this._lbRemarque.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            this._lbRemarque.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.MultilineLabel;
            this._lbRemarque.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbRemarque.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbRemarque.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbRemarque.Location = new System.Drawing.Point(0, 0);
            this._lbRemarque.Multiline = true;
            this._lbRemarque.Name = "_lbRemarque";
            this._lbRemarque.Size = new System.Drawing.Size(504, 20);
            this._lbRemarque.TabIndex = 6;
            this._lbRemarque.Text = "Attention : Les déclarations \'Annule et remplace\' sont envoyées en mode réel.";
            this._lbRemarque.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _lbRemarqueEnvoiIRC
            // 
            this._lbRemarqueEnvoiIRC.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            this._lbRemarqueEnvoiIRC.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.MultilineLabel;
            this._lbRemarqueEnvoiIRC.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._lbRemarqueEnvoiIRC.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this._lbRemarqueEnvoiIRC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbRemarqueEnvoiIRC.Location = new System.Drawing.Point(0, 0);
            this._lbRemarqueEnvoiIRC.Multiline = true;
            this._lbRemarqueEnvoiIRC.Name = "_lbRemarqueEnvoiIRC";
            this._lbRemarqueEnvoiIRC.Size = new System.Drawing.Size(504, 27);
            this._lbRemarqueEnvoiIRC.TabIndex = 6;
            this._lbRemarqueEnvoiIRC.Text = "Attention la DADSU complète ne sera pas transmise à l\'AGIRC ARRCO. Vous devez géné" +
                "rer votre déclaration IRC de manière indépendante et la déposer sur le site Décl" +
                "ar\'Zen.";
            this._lbRemarqueEnvoiIRC.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // DADSUEnvoi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 493);
            this.Name = "DADSUEnvoi";
            this.Text = "DADSU_Envoi";
            this.PnFicheContainer.ResumeLayout(false); ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnEnvoiReel.ResumeLayout(false);
            this._pnEnvoiReel.PerformLayout();
            this._pnControler.ResumeLayout(false);
            this._pnControler.PerformLayout();
            this._pnFichier.ResumeLayout(false);
            this._pnFichier.PerformLayout();
            this._pnNatureEnvoi.PnContenu.ResumeLayout(false);
            this._pnNatureEnvoi.ResumeLayout(false);
            this._pnTeledeclaration.PnContenu.ResumeLayout(false);
            this._pnTeledeclaration.ResumeLayout(false);
            this._pnFooter.ResumeLayout(false);
            this._pnFooter.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion
		#endregion
	}
}
