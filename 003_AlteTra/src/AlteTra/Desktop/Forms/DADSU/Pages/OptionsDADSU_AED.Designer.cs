using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Outils;
using Valdera.Winforms;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Controls;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	internal class OptionsDADSU_AED : PaieFicheModale
	{
		private System.ComponentModel.IContainer components;
		private PaieCollapsiblePanel _pnDeclaration;
		private PaiePanelNew _pnSaisiesDeclaration;
		private PaiePanelNew _pnLabelsDeclaration;
		private PaieLabelNew _lbSalarie;
		private PaieLabelNew _lbDateFinContrat;
		private PaieLabelNew _lbDateDebut;
		private PaieCBDate _dpDateFinContrat;
		private PaieCBDate _dpDateDebut;
		private PaieTextBox _tbLibelleSalarie;
		private PaieCBListe _cbSalarie;
		private PaieLabelNew _lbDJTP;
		private PaieCBDate _dpDJTP;
		private IDADSU _dadsu;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout _cbSalarie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionsDADSU_AED));
			this._pnDeclaration = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._pnSaisiesDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._cbSalarie = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._tbLibelleSalarie = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._dpDJTP = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
			this._dpDateFinContrat = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
			this._lbDateFinContrat = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._dpDateDebut = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
			this._lbDateDebut = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._pnLabelsDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._lbSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._lbDJTP = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			((System.Windows.Forms.Control)this.PnFicheContainer).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.BindingSource).BeginInit();
			((System.Windows.Forms.Control)this.PnContenu).SuspendLayout();
			((System.Windows.Forms.Control)this.PnActions).SuspendLayout();
			((System.Windows.Forms.Control)this._pnDeclaration.PnContenu).SuspendLayout();
			((System.Windows.Forms.Control)this._pnDeclaration).SuspendLayout();
			((System.Windows.Forms.Control)this._pnSaisiesDeclaration).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this._cbSalarie).BeginInit();
			((System.Windows.Forms.Control)this._pnLabelsDeclaration).SuspendLayout();
			this.SuspendLayout();
			// 
			// PnFicheContainer
			// 
			((System.Windows.Forms.Control)this.PnFicheContainer).Controls.Add((System.Windows.Forms.Control)this._pnDeclaration);
			((System.Windows.Forms.Control)this.PnFicheContainer).Size = new System.Drawing.Size(603, 149);
			// 
			// BindingSource
			// 
			((System.Windows.Forms.BindingSource)this.BindingSource).DataSource = typeof(AlteTra.Report.BindingObjects.DADSUBindingObject);
			this.BindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.DADSUBindingObject);
			// 
			// BtOK
			// 
			((Janus.Windows.EditControls.UIButton)this.BtOK).StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
			// 
			// PnContenu
			// 
			((System.Windows.Forms.Control)this.PnContenu).Size = new System.Drawing.Size(623, 149);
			// 
			// PnActions
			// 
			((System.Windows.Forms.Control)this.PnActions).Location = new System.Drawing.Point(0, 149);
			((System.Windows.Forms.Control)this.PnActions).Size = new System.Drawing.Size(623, 50);
			// 
			// _pnDeclaration
			// 
			((System.Windows.Forms.Control)this._pnDeclaration).Dock = System.Windows.Forms.DockStyle.Fill;
			((System.Windows.Forms.Control)this._pnDeclaration).Location = new System.Drawing.Point(1, 1);
			((System.Windows.Forms.Control)this._pnDeclaration).Name = "_pnDeclaration";
			// 
			// _pnDeclaration.PnContenu
			// 
			((System.Windows.Forms.Control)this._pnDeclaration.PnContenu).Controls.Add((System.Windows.Forms.Control)this._pnSaisiesDeclaration);
			((System.Windows.Forms.Control)this._pnDeclaration.PnContenu).Controls.Add((System.Windows.Forms.Control)this._pnLabelsDeclaration);
			((System.Windows.Forms.Control)this._pnDeclaration.PnContenu).Dock = System.Windows.Forms.DockStyle.Fill;
			((System.Windows.Forms.Control)this._pnDeclaration.PnContenu).Location = new System.Drawing.Point(0, 30);
			((System.Windows.Forms.Control)this._pnDeclaration.PnContenu).Name = "Contenu";
			((System.Windows.Forms.Control)this._pnDeclaration.PnContenu).Size = new System.Drawing.Size(600, 116);
			((System.Windows.Forms.Control)this._pnDeclaration).Size = new System.Drawing.Size(600, 146);
			this._pnDeclaration.TabIndex = 0;
			this._pnDeclaration.Titre = "Déclaration";
			// 
			// _pnSaisiesDeclaration
			// 
			((System.Windows.Forms.Control)this._pnSaisiesDeclaration).Controls.Add((System.Windows.Forms.Control)this._cbSalarie);
			((System.Windows.Forms.Control)this._pnSaisiesDeclaration).Controls.Add((System.Windows.Forms.Control)this._tbLibelleSalarie);
			((System.Windows.Forms.Control)this._pnSaisiesDeclaration).Controls.Add((System.Windows.Forms.Control)this._dpDJTP);
			((System.Windows.Forms.Control)this._pnSaisiesDeclaration).Controls.Add((System.Windows.Forms.Control)this._dpDateFinContrat);
			((System.Windows.Forms.Control)this._pnSaisiesDeclaration).Controls.Add((System.Windows.Forms.Control)this._dpDateDebut);
			((System.Windows.Forms.Control)this._pnSaisiesDeclaration).Dock = System.Windows.Forms.DockStyle.Fill;
			((System.Windows.Forms.Control)this._pnSaisiesDeclaration).Location = new System.Drawing.Point(219, 0);
			((System.Windows.Forms.Control)this._pnSaisiesDeclaration).Name = "_pnSaisiesDeclaration";
			((System.Windows.Forms.Control)this._pnSaisiesDeclaration).Size = new System.Drawing.Size(381, 116);
			this._pnSaisiesDeclaration.TabIndex = 1;
			// 
			// _cbSalarie
			// 
			this._cbSalarie.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Salarie;
			this._cbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			((System.Windows.Forms.Control)this._cbSalarie).DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdSalarie", true));
			this._cbSalarie.DataSourceExterne = null;
			_cbSalarie_DesignTimeLayout.LayoutString = resources.GetString("_cbSalarie_DesignTimeLayout.LayoutString");
			((Janus.Windows.GridEX.EditControls.MultiColumnCombo)this._cbSalarie).DesignTimeLayout = _cbSalarie_DesignTimeLayout;
			((System.Windows.Forms.Control)this._cbSalarie).Enabled = false;
			((System.Windows.Forms.Control)this._cbSalarie).Font = new System.Drawing.Font("Tahoma", 9F);
			((System.Windows.Forms.Control)this._cbSalarie).Location = new System.Drawing.Point(10, 5);
			((System.Windows.Forms.Control)this._cbSalarie).Name = "_cbSalarie";
			((Janus.Windows.GridEX.EditControls.MultiColumnCombo)this._cbSalarie).SelectedIndex = -1;
			((Janus.Windows.GridEX.EditControls.MultiColumnCombo)this._cbSalarie).SelectedItem = null;
			((System.Windows.Forms.Control)this._cbSalarie).Size = new System.Drawing.Size(84, 22);
			((System.Windows.Forms.Control)this._cbSalarie).TabIndex = 0;
			((Janus.Windows.GridEX.EditControls.EditBase)this._cbSalarie).VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbLibelleSalarie
			// 
			this._tbLibelleSalarie.CbAssocie = this._cbSalarie;
			((System.Windows.Forms.Control)this._tbLibelleSalarie).Font = new System.Drawing.Font("Tahoma", 9F);
			((Janus.Windows.GridEX.EditControls.EditBase)this._tbLibelleSalarie).ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			((System.Windows.Forms.Control)this._tbLibelleSalarie).Location = new System.Drawing.Point(98, 6);
			((System.Windows.Forms.Control)this._tbLibelleSalarie).Name = "_tbLibelleSalarie";
			this._tbLibelleSalarie.ProprieteAssociee = "Label";
			((System.Windows.Forms.Control)this._tbLibelleSalarie).Size = new System.Drawing.Size(280, 22);
			((System.Windows.Forms.Control)this._tbLibelleSalarie).TabIndex = 1;
			((Janus.Windows.GridEX.EditControls.EditBase)this._tbLibelleSalarie).VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _dpDJTP
			// 
			((System.Windows.Forms.Control)this._dpDJTP).DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateFin", true));
			((Janus.Windows.CalendarCombo.CalendarCombo)this._dpDJTP).DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			((System.Windows.Forms.Control)this._dpDJTP).ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			((System.Windows.Forms.Control)this._dpDJTP).Location = new System.Drawing.Point(10, 83);
			((System.Windows.Forms.Control)this._dpDJTP).Name = "_dpDJTP";
			((Janus.Windows.CalendarCombo.CalendarCombo)this._dpDJTP).NullButtonText = "Aucune";
			((System.Windows.Forms.Control)this._dpDJTP).Size = new System.Drawing.Size(84, 20);
			((System.Windows.Forms.Control)this._dpDJTP).TabIndex = 4;
			((Janus.Windows.CalendarCombo.CalendarCombo)this._dpDJTP).TodayButtonText = "Aujourd\'hui";
			((Janus.Windows.CalendarCombo.CalendarCombo)this._dpDJTP).VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// _dpDateFinContrat
			// 
			((System.Windows.Forms.Control)this._dpDateFinContrat).DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "AEDDateFinContrat", true));
			((Janus.Windows.CalendarCombo.CalendarCombo)this._dpDateFinContrat).DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			((System.Windows.Forms.Control)this._dpDateFinContrat).ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			this._dpDateFinContrat.Label = this._lbDateFinContrat;
			((System.Windows.Forms.Control)this._dpDateFinContrat).Location = new System.Drawing.Point(10, 57);
			((System.Windows.Forms.Control)this._dpDateFinContrat).Name = "_dpDateFinContrat";
			((Janus.Windows.CalendarCombo.CalendarCombo)this._dpDateFinContrat).NullButtonText = "Aucune";
			((System.Windows.Forms.Control)this._dpDateFinContrat).Size = new System.Drawing.Size(84, 20);
			((System.Windows.Forms.Control)this._dpDateFinContrat).TabIndex = 3;
			((Janus.Windows.CalendarCombo.CalendarCombo)this._dpDateFinContrat).TodayButtonText = "Aujourd\'hui";
			((Janus.Windows.CalendarCombo.CalendarCombo)this._dpDateFinContrat).VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// _lbDateFinContrat
			// 
			((System.Windows.Forms.Control)this._lbDateFinContrat).AutoSize = true;
			this._lbDateFinContrat.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
			((System.Windows.Forms.Control)this._lbDateFinContrat).Font = new System.Drawing.Font("Tahoma", 9F);
			((System.Windows.Forms.Control)this._lbDateFinContrat).ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			((System.Windows.Forms.Control)this._lbDateFinContrat).Location = new System.Drawing.Point(64, 60);
			((System.Windows.Forms.Control)this._lbDateFinContrat).Name = "_lbDateFinContrat";
			((System.Windows.Forms.Control)this._lbDateFinContrat).Size = new System.Drawing.Size(130, 14);
			((System.Windows.Forms.Control)this._lbDateFinContrat).TabIndex = 6;
			((System.Windows.Forms.Control)this._lbDateFinContrat).Text = "Date de fin de contrat";
			// 
			// _dpDateDebut
			// 
			((System.Windows.Forms.Control)this._dpDateDebut).DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateDebut", true));
			((Janus.Windows.CalendarCombo.CalendarCombo)this._dpDateDebut).DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			((System.Windows.Forms.Control)this._dpDateDebut).ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			this._dpDateDebut.Label = this._lbDateDebut;
			((System.Windows.Forms.Control)this._dpDateDebut).Location = new System.Drawing.Point(10, 32);
			((System.Windows.Forms.Control)this._dpDateDebut).Name = "_dpDateDebut";
			((Janus.Windows.CalendarCombo.CalendarCombo)this._dpDateDebut).NullButtonText = "Aucune";
			((System.Windows.Forms.Control)this._dpDateDebut).Size = new System.Drawing.Size(84, 20);
			((System.Windows.Forms.Control)this._dpDateDebut).TabIndex = 2;
			((Janus.Windows.CalendarCombo.CalendarCombo)this._dpDateDebut).TodayButtonText = "Aujourd\'hui";
			((Janus.Windows.CalendarCombo.CalendarCombo)this._dpDateDebut).VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// _lbDateDebut
			// 
			((System.Windows.Forms.Control)this._lbDateDebut).AutoSize = true;
			this._lbDateDebut.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
			((System.Windows.Forms.Control)this._lbDateDebut).Font = new System.Drawing.Font("Tahoma", 9F);
			((System.Windows.Forms.Control)this._lbDateDebut).ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			((System.Windows.Forms.Control)this._lbDateDebut).Location = new System.Drawing.Point(67, 35);
			((System.Windows.Forms.Control)this._lbDateDebut).Name = "_lbDateDebut";
			((System.Windows.Forms.Control)this._lbDateDebut).Size = new System.Drawing.Size(88, 14);
			((System.Windows.Forms.Control)this._lbDateDebut).TabIndex = 5;
			((System.Windows.Forms.Control)this._lbDateDebut).Text = "Date de début";
			// 
			// _pnLabelsDeclaration
			// 
			((System.Windows.Forms.Control)this._pnLabelsDeclaration).Controls.Add((System.Windows.Forms.Control)this._lbSalarie);
			((System.Windows.Forms.Control)this._pnLabelsDeclaration).Controls.Add((System.Windows.Forms.Control)this._lbDJTP);
			((System.Windows.Forms.Control)this._pnLabelsDeclaration).Controls.Add((System.Windows.Forms.Control)this._lbDateFinContrat);
			((System.Windows.Forms.Control)this._pnLabelsDeclaration).Controls.Add((System.Windows.Forms.Control)this._lbDateDebut);
			((System.Windows.Forms.Control)this._pnLabelsDeclaration).Dock = System.Windows.Forms.DockStyle.Left;
			((System.Windows.Forms.Control)this._pnLabelsDeclaration).Location = new System.Drawing.Point(0, 0);
			((System.Windows.Forms.Control)this._pnLabelsDeclaration).Name = "_pnLabelsDeclaration";
			((System.Windows.Forms.Control)this._pnLabelsDeclaration).Size = new System.Drawing.Size(219, 116);
			this._pnLabelsDeclaration.TabIndex = 0;
			// 
			// _lbSalarie
			// 
			((System.Windows.Forms.Control)this._lbSalarie).AutoSize = true;
			this._lbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
			((System.Windows.Forms.Control)this._lbSalarie).Font = new System.Drawing.Font("Tahoma", 9F);
			((System.Windows.Forms.Control)this._lbSalarie).ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			((System.Windows.Forms.Control)this._lbSalarie).Location = new System.Drawing.Point(40, 10);
			((System.Windows.Forms.Control)this._lbSalarie).Name = "_lbSalarie";
			((System.Windows.Forms.Control)this._lbSalarie).Size = new System.Drawing.Size(41, 14);
			((System.Windows.Forms.Control)this._lbSalarie).TabIndex = 7;
			((System.Windows.Forms.Control)this._lbSalarie).Text = "Salarié";
			// 
			// _lbDJTP
			// 
			((System.Windows.Forms.Control)this._lbDJTP).AutoSize = true;
			this._lbDJTP.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
			((System.Windows.Forms.Control)this._lbDJTP).Font = new System.Drawing.Font("Tahoma", 9F);
			((System.Windows.Forms.Control)this._lbDJTP).ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			((System.Windows.Forms.Control)this._lbDJTP).Location = new System.Drawing.Point(7, 86);
			((System.Windows.Forms.Control)this._lbDJTP).Name = "_lbDJTP";
			((System.Windows.Forms.Control)this._lbDJTP).Size = new System.Drawing.Size(190, 14);
			((System.Windows.Forms.Control)this._lbDJTP).TabIndex = 6;
			((System.Windows.Forms.Control)this._lbDJTP).Text = "Date dernier jour travaillé et payé";
			// 
			// OptionsDADSU_AED
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(623, 259);
			this.Name = "OptionsDADSU_AED";
			this.Text = "OptionsDADSU_AED";
			((System.Windows.Forms.Control)this.PnFicheContainer).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.BindingSource).EndInit();
			((System.Windows.Forms.Control)this.PnContenu).ResumeLayout(false);
			((System.Windows.Forms.Control)this.PnActions).ResumeLayout(false);
			((System.Windows.Forms.Control)this._pnDeclaration.PnContenu).ResumeLayout(false);
			((System.Windows.Forms.Control)this._pnDeclaration).ResumeLayout(false);
			((System.Windows.Forms.Control)this._pnSaisiesDeclaration).ResumeLayout(false);
			((System.Windows.Forms.Control)this._pnSaisiesDeclaration).PerformLayout();
			((System.ComponentModel.ISupportInitialize)this._cbSalarie).EndInit();
			((System.Windows.Forms.Control)this._pnLabelsDeclaration).ResumeLayout(false);
			((System.Windows.Forms.Control)this._pnLabelsDeclaration).PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		public Guid IdDADSU
		{
			get
			{
				return ((IUbiInstanceIdHolder)_dadsu).InstanceId;
			}
		}

		private OptionsDADSU_AED()
			: this(null, null)
		{
		}

		public OptionsDADSU_AED(PaieForm owner, IDADSU dadsu)
			: base(PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
		{
			InitializeComponent();
			_dadsu = dadsu;
			Text = "Attestation employeur";
			Titre = "Options";
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			DADSUBindingObject paieBindingObject = new DADSUBindingObject();
			paieBindingObject.SetBusinessObject((UbiTransactable)_dadsu);
			BindingSource.DataSource = paieBindingObject;
			_cbSalarie.Enabled = false;
		}

		protected override bool SpecificCommitTransaction()
		{
			if (!_dadsu.IdSalarie.HasValue)
			{
				MessageBox.Show("Vous devez sélectionner un salarié.", "Attention");
				_cbSalarie.Focus();
				return false;
			}

			if (_dadsu.DateDebut == null) {
				MessageBox.Show("Veuillez saisir la date de début.", "Attention");
				_dpDateDebut.Focus();
				return false;
			}

			if (_dadsu.AEDDateFinContrat == null) {
				MessageBox.Show("Veuillez saisir la date de fin de contrat.", "Attention");
				_dpDateFinContrat.Focus();
				return false;
			}

			if (_dadsu.DateFin == null) {
				MessageBox.Show("Veuillez saisir la date de dernier jour travaillé et payé.", "Attention");
				_dpDJTP.Focus();
				return false;
			}

			if (_dadsu.DateDebut > _dadsu.AEDDateFinContrat)
			{
				MessageBox.Show("La date de début ne peut être supérieure à la date de fin de contrat.", "Attention");
				_dpDateDebut.Focus();
				return false;
			}

			if (_dadsu.DateDebut > _dadsu.DateFin)
			{
				MessageBox.Show("La date de début ne peut être supérieure à la date de dernier jour travaillé et payé.", "Attention");
				_dpDateDebut.Focus();
				return false;
			}

			if (_dadsu.DateFin > _dadsu.AEDDateFinContrat)
			{
				MessageBox.Show("La date de dernier jour travaillé et payé ne peut être supérieure à la date de fin de contrat.", "Attention");
				_dpDateFinContrat.Focus();
				return false;
			}

            AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUPaie_Old.SetNumeroOrdreSuivant(CurrentPaieMainManager, _dadsu);

            return true;
		}
	}
}
