using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Janus.Windows.Common;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX.EditControls;
using Valdera.Winforms.Binding;
using System.Resources;

using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
	internal partial class SalarieActionDSN_Fiche
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		#region Variables

		private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel CollapsibleInformationsPanel;
		private PaieListeCotEtabForContrat CbEtablissement;
		private PaieLabel LbEtablissement;
		private PaieLabel LbDateDSN;
		private PaieLabel LbCodeContexte;
		private AlteTra.Desktop.Forms.Tools.PaieCBDate DtpDateDSN;
		private AlteTra.Desktop.Forms.Tools.PaieCBEnum CbCodeContexte;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox TbLibelleEtablissement;
		private PaieLabel LbSalarie;
		private PaieLabel LbNombreActions;
		private AlteTra.Desktop.Forms.Tools.PaieCBDate DtpDateAcquisition;
		private PaieLabel LbDateAcquisition;
		private AlteTra.Desktop.Forms.Tools.PaieCBDate DtpDateAttribution;
		private PaieLabel LbDateAttribution;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox TbFractionGain;
		private PaieLabel LbFractionGain;
		private PaieLabel LbValeurUnitaire;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox TbNombreActions;
		private PaieListeCotEtabForContrat CbSalarie;
		private PaieTextBox TbValeurUnitaire;
		#endregion

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout CbEtablissement_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(SalarieActionDSN_Fiche));
			Janus.Windows.GridEX.GridEXLayout CbSalarie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.EditControls.UIComboBoxItem UIComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem UIComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
			this.CollapsibleInformationsPanel = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this.TbValeurUnitaire = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this.CbSalarie = new PaieListeCotEtabForContrat();
			this.DtpDateAcquisition = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
			this.LbDateAcquisition = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this.DtpDateAttribution = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
			this.LbDateAttribution = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this.TbFractionGain = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this.LbFractionGain = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this.LbValeurUnitaire = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this.TbNombreActions = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this.LbNombreActions = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this.LbSalarie = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this.TbLibelleEtablissement = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this.CbEtablissement = new PaieListeCotEtabForContrat();
			this.CbCodeContexte = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
			this.DtpDateDSN = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
			this.LbCodeContexte = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this.LbEtablissement = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this.LbDateDSN = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			this.CollapsibleInformationsPanel.PnContenu.SuspendLayout();
			this.CollapsibleInformationsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CbSalarie)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CbEtablissement)).BeginInit();
			this.SuspendLayout();
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Controls.Add(this.CollapsibleInformationsPanel);
			this.PnFicheContainer.Size = new System.Drawing.Size(658, 494);
			// 
			// BindingSource
			// 
			this.BindingSource.DataSource = typeof(SalarieActionsDSNBindingObject);
			this.BindingSource.DataSourceType = typeof(SalarieActionsDSNBindingObject);
			this.BindingSource.OnBeforeSubmit += new Valdera.Winforms.Binding.UbiBindingSource.BeforeSubmitEventHandler(this.BindingSource_OnBeforeSubmit);
			// 
			// BtOK
			// 
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
			// 
			// PnContenu
			// 
			this.PnContenu.Size = new System.Drawing.Size(678, 494);
			// 
			// PnActions
			// 
			this.PnActions.Location = new System.Drawing.Point(0, 494);
			this.PnActions.Size = new System.Drawing.Size(678, 50);
			// 
			// CollapsibleInformationsPanel
			// 
			this.CollapsibleInformationsPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.CollapsibleInformationsPanel.Location = new System.Drawing.Point(1, 1);
			this.CollapsibleInformationsPanel.Name = "CollapsibleInformationsPanel";
			// 
			// CollapsibleInformationsPanel.PnContenu
			// 
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.TbValeurUnitaire);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.CbSalarie);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.DtpDateAcquisition);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbDateAcquisition);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.DtpDateAttribution);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbDateAttribution);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.TbFractionGain);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbFractionGain);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbValeurUnitaire);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.TbNombreActions);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbNombreActions);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbSalarie);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.TbLibelleEtablissement);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.CbCodeContexte);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.DtpDateDSN);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbCodeContexte);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.CbEtablissement);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbEtablissement);
			this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbDateDSN);
			this.CollapsibleInformationsPanel.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CollapsibleInformationsPanel.PnContenu.Location = new System.Drawing.Point(0, 30);
			this.CollapsibleInformationsPanel.PnContenu.Name = "Contenu";
			this.CollapsibleInformationsPanel.PnContenu.Size = new System.Drawing.Size(655, 460);
			this.CollapsibleInformationsPanel.Size = new System.Drawing.Size(655, 490);
			this.CollapsibleInformationsPanel.TabIndex = 1;
			this.CollapsibleInformationsPanel.Titre = "Informations";
			// 
			// TbValeurUnitaire
			// 
			this.TbValeurUnitaire.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "ValeurUnitaireAction", true));
			this.TbValeurUnitaire.DecimalKeepZero = false;
			this.TbValeurUnitaire.Font = new System.Drawing.Font("Tahoma", 9F);
			this.TbValeurUnitaire.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.TbValeurUnitaire.Location = new System.Drawing.Point(119, 181);
			this.TbValeurUnitaire.MaxLength = 8;
			this.TbValeurUnitaire.Name = "TbValeurUnitaire";
			this.TbValeurUnitaire.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this.TbValeurUnitaire.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this.TbValeurUnitaire.Size = new System.Drawing.Size(96, 22);
			this.TbValeurUnitaire.TabIndex = 5;
			this.TbValeurUnitaire.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// CbSalarie
			// 
			this.CbSalarie.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Salarie;
			this.CbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this.CbSalarie.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "MatriculeSalarie", true));
			this.CbSalarie.DataSourceExterne = null;
			CbSalarie_DesignTimeLayout.LayoutString = resources.GetString("CbSalarie_DesignTimeLayout.LayoutString");
			this.CbSalarie.DesignTimeLayout = CbSalarie_DesignTimeLayout;
			this.CbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
			this.CbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.CbSalarie.Location = new System.Drawing.Point(94, 36);
			this.CbSalarie.Name = "CbSalarie";
			this.CbSalarie.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this.CbSalarie.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this.CbSalarie.ProprieteLiee = AlteTra.Desktop.Forms.Tools.PaieCBListe.ProprieteType.Code;
			this.CbSalarie.SelectedIndex = -1;
			this.CbSalarie.SelectedItem = null;
			this.CbSalarie.Size = new System.Drawing.Size(96, 22);
			this.CbSalarie.TabIndex = 1;
			this.CbSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.CbSalarie.ValueChanged += new System.EventHandler(this.CbSalarie_ValueChanged);
			// 
			// DtpDateAcquisition
			// 
			this.DtpDateAcquisition.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateAcquisitionDefinitive", true));
			this.DtpDateAcquisition.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this.DtpDateAcquisition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.DtpDateAcquisition.Location = new System.Drawing.Point(119, 279);
			this.DtpDateAcquisition.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
			this.DtpDateAcquisition.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.DtpDateAcquisition.Name = "DtpDateAcquisition";
			this.DtpDateAcquisition.NullButtonText = "Aucune";
			this.DtpDateAcquisition.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
			this.DtpDateAcquisition.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this.DtpDateAcquisition.Size = new System.Drawing.Size(96, 20);
			this.DtpDateAcquisition.TabIndex = 8;
			this.DtpDateAcquisition.TodayButtonText = "Aujourd\'hui";
			this.DtpDateAcquisition.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// LbDateAcquisition
			// 
			this.LbDateAcquisition.Font = new System.Drawing.Font("Tahoma", 9F);
			this.LbDateAcquisition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.LbDateAcquisition.Location = new System.Drawing.Point(6, 281);
			this.LbDateAcquisition.Name = "LbDateAcquisition";
			this.LbDateAcquisition.Size = new System.Drawing.Size(109, 20);
			this.LbDateAcquisition.TabIndex = 25;
			this.LbDateAcquisition.Text = "Date d\'acquisition";
			// 
			// DtpDateAttribution
			// 
			this.DtpDateAttribution.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateAttribution", true));
			this.DtpDateAttribution.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this.DtpDateAttribution.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.DtpDateAttribution.Location = new System.Drawing.Point(119, 248);
			this.DtpDateAttribution.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
			this.DtpDateAttribution.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.DtpDateAttribution.Name = "DtpDateAttribution";
			this.DtpDateAttribution.NullButtonText = "Aucune";
			this.DtpDateAttribution.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
			this.DtpDateAttribution.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this.DtpDateAttribution.Size = new System.Drawing.Size(96, 20);
			this.DtpDateAttribution.TabIndex = 7;
			this.DtpDateAttribution.TodayButtonText = "Aujourd\'hui";
			this.DtpDateAttribution.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// LbDateAttribution
			// 
			this.LbDateAttribution.Font = new System.Drawing.Font("Tahoma", 9F);
			this.LbDateAttribution.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.LbDateAttribution.Location = new System.Drawing.Point(6, 250);
			this.LbDateAttribution.Name = "LbDateAttribution";
			this.LbDateAttribution.Size = new System.Drawing.Size(109, 20);
			this.LbDateAttribution.TabIndex = 23;
			this.LbDateAttribution.Text = "Date d\'attribution";
			// 
			// TbFractionGain
			// 
			this.TbFractionGain.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "FractionGainAcquisitionFr", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "P"));
			this.TbFractionGain.DecimalKeepZero = false;
			this.TbFractionGain.Font = new System.Drawing.Font("Tahoma", 9F);
			this.TbFractionGain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.TbFractionGain.Location = new System.Drawing.Point(119, 216);
			this.TbFractionGain.Name = "TbFractionGain";
			this.TbFractionGain.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this.TbFractionGain.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this.TbFractionGain.ProprieteAssociee = "";
			this.TbFractionGain.Size = new System.Drawing.Size(96, 22);
			this.TbFractionGain.TabIndex = 6;
			this.TbFractionGain.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// LbFractionGain
			// 
			this.LbFractionGain.Font = new System.Drawing.Font("Tahoma", 9F);
			this.LbFractionGain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.LbFractionGain.Location = new System.Drawing.Point(6, 218);
			this.LbFractionGain.Name = "LbFractionGain";
			this.LbFractionGain.Size = new System.Drawing.Size(101, 18);
			this.LbFractionGain.TabIndex = 21;
			this.LbFractionGain.Text = "Fraction du gain";
			// 
			// LbValeurUnitaire
			// 
			this.LbValeurUnitaire.Font = new System.Drawing.Font("Tahoma", 9F);
			this.LbValeurUnitaire.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.LbValeurUnitaire.Location = new System.Drawing.Point(6, 186);
			this.LbValeurUnitaire.Name = "LbValeurUnitaire";
			this.LbValeurUnitaire.Size = new System.Drawing.Size(101, 20);
			this.LbValeurUnitaire.TabIndex = 19;
			this.LbValeurUnitaire.Text = "Valeur unitaire";
			// 
			// TbNombreActions
			// 
			this.TbNombreActions.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "NombreActions", true));
			this.TbNombreActions.DecimalKeepZero = false;
			this.TbNombreActions.Font = new System.Drawing.Font("Tahoma", 9F);
			this.TbNombreActions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.TbNombreActions.Location = new System.Drawing.Point(119, 152);
			this.TbNombreActions.MaxLength = 8;
			this.TbNombreActions.Name = "TbNombreActions";
			this.TbNombreActions.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this.TbNombreActions.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this.TbNombreActions.ProprieteAssociee = "";
			this.TbNombreActions.Size = new System.Drawing.Size(96, 22);
			this.TbNombreActions.TabIndex = 4;
			this.TbNombreActions.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// LbNombreActions
			// 
			this.LbNombreActions.Font = new System.Drawing.Font("Tahoma", 9F);
			this.LbNombreActions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.LbNombreActions.Location = new System.Drawing.Point(6, 157);
			this.LbNombreActions.Name = "LbNombreActions";
			this.LbNombreActions.Size = new System.Drawing.Size(104, 19);
			this.LbNombreActions.TabIndex = 17;
			this.LbNombreActions.Text = "Nombre d\'actions";
			// 
			// LbSalarie
			// 
			this.LbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
			this.LbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.LbSalarie.Location = new System.Drawing.Point(6, 41);
			this.LbSalarie.Name = "LbSalarie";
			this.LbSalarie.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.LbSalarie.Size = new System.Drawing.Size(79, 14);
			this.LbSalarie.TabIndex = 15;
			this.LbSalarie.Text = "Salarié";
			// 
			// TbLibelleEtablissement
			// 
			this.TbLibelleEtablissement.CbAssocie = this.CbEtablissement;
			this.TbLibelleEtablissement.DecimalKeepZero = false;
			this.TbLibelleEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
			this.TbLibelleEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.TbLibelleEtablissement.Location = new System.Drawing.Point(196, 4);
			this.TbLibelleEtablissement.Name = "TbLibelleEtablissement";
			this.TbLibelleEtablissement.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this.TbLibelleEtablissement.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this.TbLibelleEtablissement.ProprieteAssociee = "RaisonSociale";
			this.TbLibelleEtablissement.ReadOnly = true;
			this.TbLibelleEtablissement.Size = new System.Drawing.Size(456, 22);
			this.TbLibelleEtablissement.TabIndex = 9;
			this.TbLibelleEtablissement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// CbEtablissement
			// 
			this.CbEtablissement.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
			this.CbEtablissement.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this.CbEtablissement.DataSourceExterne = null;
			CbEtablissement_DesignTimeLayout.LayoutString = resources.GetString("CbEtablissement_DesignTimeLayout.LayoutString");
			this.CbEtablissement.DesignTimeLayout = CbEtablissement_DesignTimeLayout;
			this.CbEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
			this.CbEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.CbEtablissement.Location = new System.Drawing.Point(94, 5);
			this.CbEtablissement.Name = "CbEtablissement";
			this.CbEtablissement.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this.CbEtablissement.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this.CbEtablissement.SelectedIndex = -1;
			this.CbEtablissement.SelectedItem = null;
			this.CbEtablissement.Size = new System.Drawing.Size(96, 22);
			this.CbEtablissement.TabIndex = 0;
			this.CbEtablissement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.CbEtablissement.ValueChanged += new System.EventHandler(this.CbEtablissement_ValueChanged);
			// 
			// CbCodeContexte
			// 
			this.CbCodeContexte.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.CbCodeContexte.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.BindingSource, "CodeContexte", true));
			this.CbCodeContexte.EnumDatasource = null;
			this.CbCodeContexte.FilterEnumDataSource = null;
			this.CbCodeContexte.Font = new System.Drawing.Font("Tahoma", 9F);
			this.CbCodeContexte.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			UIComboBoxItem1.FormatStyle.Alpha = 0;
			UIComboBoxItem1.IsSeparator = false;
			UIComboBoxItem1.Text = "01- oui";
			UIComboBoxItem1.Value = "01";
			UIComboBoxItem2.FormatStyle.Alpha = 0;
			UIComboBoxItem2.IsSeparator = false;
			UIComboBoxItem2.Text = "02 - non";
			UIComboBoxItem2.Value = "02";
			this.CbCodeContexte.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            UIComboBoxItem1,
            UIComboBoxItem2});
			this.CbCodeContexte.Location = new System.Drawing.Point(119, 120);
			this.CbCodeContexte.Name = "CbCodeContexte";
			this.CbCodeContexte.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
			this.CbCodeContexte.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this.CbCodeContexte.SelectInDataSource = true;
			this.CbCodeContexte.Size = new System.Drawing.Size(96, 22);
			this.CbCodeContexte.TabIndex = 3;
			this.CbCodeContexte.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// DtpDateDSN
			// 
			this.DtpDateDSN.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateDSN", true));
			this.DtpDateDSN.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this.DtpDateDSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.DtpDateDSN.Location = new System.Drawing.Point(94, 71);
			this.DtpDateDSN.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
			this.DtpDateDSN.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.DtpDateDSN.Name = "DtpDateDSN";
			this.DtpDateDSN.NullButtonText = "Aucune";
			this.DtpDateDSN.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
			this.DtpDateDSN.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this.DtpDateDSN.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
			this.DtpDateDSN.Size = new System.Drawing.Size(96, 20);
			this.DtpDateDSN.TabIndex = 2;
			this.DtpDateDSN.TodayButtonText = "Aujourd\'hui";
			this.DtpDateDSN.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// LbCodeContexte
			// 
			this.LbCodeContexte.Font = new System.Drawing.Font("Tahoma", 9F);
			this.LbCodeContexte.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.LbCodeContexte.Location = new System.Drawing.Point(6, 125);
			this.LbCodeContexte.Name = "LbCodeContexte";
			this.LbCodeContexte.Size = new System.Drawing.Size(89, 17);
			this.LbCodeContexte.TabIndex = 10;
			this.LbCodeContexte.Text = "Code contexte";
			// 
			// LbEtablissement
			// 
			this.LbEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
			this.LbEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.LbEtablissement.Location = new System.Drawing.Point(6, 9);
			this.LbEtablissement.Name = "LbEtablissement";
			this.LbEtablissement.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.LbEtablissement.Size = new System.Drawing.Size(82, 14);
			this.LbEtablissement.TabIndex = 0;
			this.LbEtablissement.Text = "Etablissement";
			// 
			// LbDateDSN
			// 
			this.LbDateDSN.Font = new System.Drawing.Font("Tahoma", 9F);
			this.LbDateDSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.LbDateDSN.Location = new System.Drawing.Point(6, 74);
			this.LbDateDSN.Name = "LbDateDSN";
			this.LbDateDSN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.LbDateDSN.Size = new System.Drawing.Size(82, 14);
			this.LbDateDSN.TabIndex = 2;
			this.LbDateDSN.Text = "Date DSN";
			// 
			// SalarieActionDSN_Fiche
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(678, 604);
			this.Name = "SalarieActionDSN_Fiche";
			this.Text = "Action";
			this.Title = "Action";
			this.Titre = "Action";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SalarieActionDSN_Fiche_FormClosing);
			this.Shown += new System.EventHandler(this.SalarieActionDSN_Fiche_Shown);
			this.PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			this.CollapsibleInformationsPanel.PnContenu.ResumeLayout(false);
			this.CollapsibleInformationsPanel.PnContenu.PerformLayout();
			this.CollapsibleInformationsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CbSalarie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbEtablissement)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
