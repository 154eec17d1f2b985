/*
 * Shows a modal OK/Cancel dialog about the Orchestra.sdf file and then carries out the action the
 * user picks: create the file through a server call, or reference an existing one chosen with a
 * file picker. GestionErreursOrchestra_Old picks the dialog mode from client settings and the
 * database type, shows the dialog, and reads ReponseSynchro. The constructor sets the message and
 * the radio buttons for the chosen mode. ReponseSynchro maps the dialog result and the checked
 * choice back to an action. The entry point returns true only when that action completes.
 */
using System.Windows.Forms;
using AlteTra.Velnefen.Main;
using AlteTra.Desktop.Forms.Orchestra.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.HelperSystem.Desktop;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.Forms.Orchestra.Pages
{
	internal class ErreurOrchestraFiche : PaieFicheModale
	{
		public enum ReponseSynchroEnum
		{
			Synchro_Aucun,
			Synchro_Creation,
			Synchro_Referencement
		}

		public enum TypeSynchroEnum
		{
			Initialisation,
			DossierNonTrouve
		}

		/// <summary>
		/// Fixed at construction, this mode drives both the constructor's layout and the mapping in
		/// ReponseSynchro.
		/// </summary>
		private readonly TypeSynchroEnum _typeSynchro;

		/// <summary>
		///     Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private PaiePanelNew _pnContenu;
		private PaieLabelNew _lbMessage;
		private PaieRadioButton _rbChoix2;
		private PaieRadioButton _rbChoix1;

		/// <summary>
		/// Chains to the public constructor with a null owner in Initialisation mode.
		/// </summary>
		private ErreurOrchestraFiche()
			: this(null, TypeSynchroEnum.Initialisation)
		{
		}

		/// <summary>
		/// Any result other than OK gives Synchro_Aucun. In Initialisation mode, OK always means
		/// creation, because no choice is shown.
		/// </summary>
		public ReponseSynchroEnum ReponseSynchro
		{
			get
			{
				if (DialogResult == DialogResult.OK)
				{
					switch (_typeSynchro)
					{
						case TypeSynchroEnum.Initialisation:
							return ReponseSynchroEnum.Synchro_Creation;
						case TypeSynchroEnum.DossierNonTrouve:
							// Choix1 is tested first, so referencement wins if both buttons were
							// checked. If neither is checked, the break falls through to
							// Synchro_Aucun.
							if (_rbChoix1.Checked)
							{
								return ReponseSynchroEnum.Synchro_Referencement;
							}
							if (_rbChoix2.Checked)
							{
								return ReponseSynchroEnum.Synchro_Creation;
							}
							break;
					}
				}

				return ReponseSynchroEnum.Synchro_Aucun;
			}
		}

		public ErreurOrchestraFiche(PaieForm owner, TypeSynchroEnum typeSynchro)
			: base(PaieFiche.TypeFiche.OKAnnuler, owner)
		{
			//
			// Requis pour la prise en charge du concepteur Windows Forms
			//
			InitializeComponent();
			StartPosition = FormStartPosition.CenterScreen;
			_typeSynchro = typeSynchro;

			Text = "Orchestra";
			Titre = "";

			// The radio buttons appear only in DossierNonTrouve mode. Choix1 starts checked, so
			// pressing OK straight away gives Synchro_Referencement.
			switch (_typeSynchro)
			{
				case TypeSynchroEnum.Initialisation:
					_lbMessage.Text =
						"Le fichier Orchestra.sdf qui contient la liste des dossiers des déclarations sociales n'existe pas encore. Voulez-vous le créer ?";

					_rbChoix1.Visible = false;
					_rbChoix2.Visible = false;
					break;
				case TypeSynchroEnum.DossierNonTrouve:
					_lbMessage.Text =
						"Impossible de trouver le fichier Orchestra.sdf qui contient la liste des dossiers des déclarations sociales. Voulez-vous :";

					_rbChoix1.Visible = true;
					_rbChoix1.Text = "Reférencer un fichier existant";
					_rbChoix1.Checked = true;

					_rbChoix2.Visible = true;
					_rbChoix2.Text = "Créer un nouveau fichier";
					break;
			}
		}

		/// <summary>
		/// ShowErrorsModal returns true when it had errors to show, and this method then returns
		/// false.
		/// </summary>
		private static bool _doCreationOrchestra(PaieForm owner)
		{
			UbiErrorContainer erreurs = PaieAppelsAsynchronesHelper.Orchestra.CreationOrchestra_Serveur_SansProgression("Création d'orchestra.", owner);

			if (PaieErreursPage.ShowErrorsModal("Création d'orchestra", erreurs, owner))
			{
				// Des erreurs ont été trouvées
				return false;
			}

			return true;
		}

		/// <summary>
		/// The filter and the existence checks limit the picker to an existing file named
		/// orchestra.sdf. Its path is turned into UNC form before it is passed to
		/// ReferenceOrchestra. Cancelling the picker returns false and references nothing.
		/// </summary>
		private static bool _doReferencement(PaieForm owner)
		{
			OpenFileDialog o = new OpenFileDialog();
			o.Filter = "Fichier orchestra.sdf (orchestra.sdf)|orchestra.sdf";
			o.RestoreDirectory = true;
			o.CheckFileExists = true;
			o.CheckPathExists = true;

			if (HelperFileDialog.OpenFileShowDialog(o, owner) == DialogResult.OK)
			{
				PaieDesktopManager.ReferenceOrchestra(AdministrationHelper.GetUncFromFileName(o.FileName));

				return true;
			}

			return false;
		}

		/// <summary>
		/// Gestion des codes erreurs remontés par la synchro pour l'affichage d'une fiche spécifique
		/// </summary>
		/// <param name="owner"></param>
		/// <returns>true si des erreurs ont été gérées </returns>
		public static bool GestionErreursOrchestra_Old(PaieForm owner)
		{
			// Test si le fichier est créé et si la base est initialisée avec un dossier
			ErreurOrchestraFiche f = null;

			// Initialisation mode is chosen when the settings say Orchestra is not initialised or
			// the database type is not Sdf. Otherwise the file is assumed to exist and
			// DossierNonTrouve mode is chosen.
			if (!ClientSettings.Instance.OrchestraInitialisee ||
				PaieDesktopManager.TypeSGBD != TypeSGBD.Sdf)
			{
				// Le fichier n'est pas créé
				f = new ErreurOrchestraFiche(owner, TypeSynchroEnum.Initialisation);
			}
			else
			{
				// Le fichier est créé mais le dossier n'est pas trouvé
				f = new ErreurOrchestraFiche(owner, TypeSynchroEnum.DossierNonTrouve);
			}

			// After the dialog closes, the dialog f itself, not owner, is passed as the owner of
			// the creation or referencement step.
			if (f.ShowDialog() == DialogResult.OK)
			{
				if (f.ReponseSynchro == ReponseSynchroEnum.Synchro_Creation)
				{
					return _doCreationOrchestra(f);
				}

				if (f.ReponseSynchro == ReponseSynchroEnum.Synchro_Referencement)
				{
					return _doReferencement(f);
				}

				return false;
			}

			// Cancel
			return false;
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this._pnContenu = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._rbChoix2 = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbChoix1 = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._lbMessage = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this._pnContenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnContenu);
            this.PnFicheContainer.Size = new System.Drawing.Size(341, 177);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(361, 177);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 177);
            this.PnActions.Size = new System.Drawing.Size(361, 50);
            // 
            // _pnContenu
            // 
            this._pnContenu.Controls.Add(this._rbChoix2);
            this._pnContenu.Controls.Add(this._rbChoix1);
            this._pnContenu.Controls.Add(this._lbMessage);
            this._pnContenu.Location = new System.Drawing.Point(17, 6);
            this._pnContenu.Name = "_pnContenu";
            this._pnContenu.Size = new System.Drawing.Size(316, 167);
            this._pnContenu.TabIndex = 0;
            // 
            // _rbChoix2
            // 
            this._rbChoix2.AutoSize = true;
            this._rbChoix2.Dock = System.Windows.Forms.DockStyle.Top;
            this._rbChoix2.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbChoix2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbChoix2.Location = new System.Drawing.Point(0, 89);
            this._rbChoix2.Name = "_rbChoix2";
            this._rbChoix2.Padding = new System.Windows.Forms.Padding(30, 5, 0, 0);
            this._rbChoix2.Size = new System.Drawing.Size(316, 23);
            this._rbChoix2.TabIndex = 6;
            this._rbChoix2.Text = "Choix 2";
            this._rbChoix2.UseVisualStyleBackColor = true;
            // 
            // _rbChoix1
            // 
            this._rbChoix1.AutoSize = true;
            this._rbChoix1.Dock = System.Windows.Forms.DockStyle.Top;
            this._rbChoix1.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbChoix1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbChoix1.Location = new System.Drawing.Point(0, 66);
            this._rbChoix1.Name = "_rbChoix1";
            this._rbChoix1.Padding = new System.Windows.Forms.Padding(30, 5, 0, 0);
            this._rbChoix1.Size = new System.Drawing.Size(316, 23);
            this._rbChoix1.TabIndex = 5;
            this._rbChoix1.Text = "Choix 1";
            this._rbChoix1.UseVisualStyleBackColor = true;
            // 
            // _lbMessage
            // 
            this._lbMessage.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbMessage.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbMessage.Location = new System.Drawing.Point(0, 0);
            this._lbMessage.Name = "_lbMessage";
            this._lbMessage.Size = new System.Drawing.Size(316, 66);
            this._lbMessage.TabIndex = 8;
            this._lbMessage.Text = "Message";
            this._lbMessage.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ErreurOrchestraFiche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(361, 287);
            this.Name = "ErreurOrchestraFiche";
            this.Text = "TycketSynchro";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this._pnContenu.ResumeLayout(false);
            this._pnContenu.PerformLayout();
            this.ResumeLayout(false);

		}
        #endregion
    }
}
