using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Janus.Windows.UI;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;

namespace AlteTra.Desktop.Forms.DSN.Editions
{
	[ExcludeFromCodeCoverage]
	partial class DSNSelectionVersements
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;
		private PaiePanelNew Contenu;
		private PaieCollapsiblePanel _paieCollapsibleSelection;
		private PaieCBDate _edPeriodeAu;
		private PaieCBDate _edPeriodeDu;
		private PaieLabelNew _lbPeriodeAu;
		private PaieLabelNew _lbPeriodeDu;
		private PaieCollapsiblePanel _paieCollapsibleAffichage;
		private PaieLabelNew paieLabelPeriodicite;
		private PaieLabelNew lblVersements;
		private PaieCBEnum CBEnumTypeVersements;
		private PaieLabelNew _lbPeriode;
		private PaieCheckedComboBox _cbPeriodicite;
		private PaieCollapsiblePanel _paieCollapsibleChoixDonnee;
		private PaieCheckedComboBox _cbEtablissementsDeclares;
		private PaieLabelNew _lbSalarie;
		private PaieLabelNew _lbSelectionEtablissement;
		private PaieCBListe _cbSalariesA;
		private PaieCBListe _cbSalariesDe;
		private PaieLabelNew _lbSalariesA;
		private PaieLabelNew _lbSalarieDe;
		private PaieCheckBox _ckDetailSalarie;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout _cbEtablissementsDeclares_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNSelectionVersements));
			Janus.Windows.GridEX.GridEXLayout _cbSalariesA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbSalariesDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbPeriodicite_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.Contenu = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._paieCollapsibleSelection = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._lbPeriode = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._edPeriodeAu = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
			this._edPeriodeDu = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
			this._lbPeriodeAu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._lbPeriodeDu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._paieCollapsibleAffichage = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._cbEtablissementsDeclares = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
			this._lbSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._lbSelectionEtablissement = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._cbSalariesA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._cbSalariesDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._lbSalariesA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._lbSalarieDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._cbPeriodicite = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
			this.paieLabelPeriodicite = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this.lblVersements = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this.CBEnumTypeVersements = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
			this._paieCollapsibleChoixDonnee = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._ckDetailSalarie = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
			this.PnChoixContainer.SuspendLayout();
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			this._paieCollapsibleSelection.PnContenu.SuspendLayout();
			this._paieCollapsibleSelection.SuspendLayout();
			this._paieCollapsibleAffichage.PnContenu.SuspendLayout();
			this._paieCollapsibleAffichage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
			this._paieCollapsibleChoixDonnee.PnContenu.SuspendLayout();
			this._paieCollapsibleChoixDonnee.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnChoixContainer
			// 
			this.PnChoixContainer.Controls.Add(this._paieCollapsibleChoixDonnee);
			this.PnChoixContainer.Controls.Add(this._paieCollapsibleAffichage);
			this.PnChoixContainer.Controls.Add(this._paieCollapsibleSelection);
			this.PnChoixContainer.Size = new System.Drawing.Size(433, 302);
			this.PnChoixContainer.TabIndex = 0;
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Size = new System.Drawing.Size(436, 423);
			// 
			// BtOK
			// 
			this.BtOK.Location = new System.Drawing.Point(163, 13);
			this.BtOK.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
			this.BtOK.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
			this.BtOK.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
			this.BtOK.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
			this.BtOK.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
			this.BtOK.TabIndex = 0;
			// 
			// PnContenu
			// 
			this.PnContenu.Size = new System.Drawing.Size(456, 423);
			// 
			// PnActions
			// 
			this.PnActions.Location = new System.Drawing.Point(0, 423);
			this.PnActions.Size = new System.Drawing.Size(456, 50);
			// 
			// Contenu
			// 
			this.Contenu.Location = new System.Drawing.Point(0, 30);
			this.Contenu.Name = "Contenu";
			this.Contenu.Size = new System.Drawing.Size(365, 70);
			this.Contenu.TabIndex = 1;
			// 
			// _paieCollapsibleSelection
			// 
			this._paieCollapsibleSelection.Collapsable = false;
			this._paieCollapsibleSelection.Dock = System.Windows.Forms.DockStyle.Top;
			this._paieCollapsibleSelection.Location = new System.Drawing.Point(0, 0);
			this._paieCollapsibleSelection.Name = "_paieCollapsibleSelection";
			// 
			// _paieCollapsibleSelection.PnContenu
			// 
			this._paieCollapsibleSelection.PnContenu.Controls.Add(this._lbPeriode);
			this._paieCollapsibleSelection.PnContenu.Controls.Add(this._edPeriodeAu);
			this._paieCollapsibleSelection.PnContenu.Controls.Add(this._edPeriodeDu);
			this._paieCollapsibleSelection.PnContenu.Controls.Add(this._lbPeriodeAu);
			this._paieCollapsibleSelection.PnContenu.Controls.Add(this._lbPeriodeDu);
			this._paieCollapsibleSelection.PnContenu.Controls.Add(this._lbSelectionEtablissement);
			this._paieCollapsibleSelection.PnContenu.Controls.Add(this._cbEtablissementsDeclares);
			this._paieCollapsibleSelection.PnContenu.Controls.Add(this._lbSalarie);
			this._paieCollapsibleSelection.PnContenu.Controls.Add(this._cbSalariesA);
			this._paieCollapsibleSelection.PnContenu.Controls.Add(this._cbSalariesDe);
			this._paieCollapsibleSelection.PnContenu.Controls.Add(this._lbSalariesA);
			this._paieCollapsibleSelection.PnContenu.Controls.Add(this._lbSalarieDe);
			this._paieCollapsibleSelection.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._paieCollapsibleSelection.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._paieCollapsibleSelection.PnContenu.Name = "Contenu";
			this._paieCollapsibleSelection.PnContenu.Size = new System.Drawing.Size(433, 98);
			this._paieCollapsibleSelection.Size = new System.Drawing.Size(433, 128);
			this._paieCollapsibleSelection.TabIndex = 4;
			this._paieCollapsibleSelection.Titre = "Filtres";
			// 
			// _lbPeriode
			// 
			this._lbPeriode.AutoEllipsis = true;
			this._lbPeriode.AutoSize = true;
			this._lbPeriode.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbPeriode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lbPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbPeriode.Location = new System.Drawing.Point(11, 11);
			this._lbPeriode.Name = "_lbPeriode";
			this._lbPeriode.Size = new System.Drawing.Size(48, 14);
			this._lbPeriode.TabIndex = 23;
			this._lbPeriode.Text = "Période";
			// 
			// _edPeriodeAu
			// 
			this._edPeriodeAu.DropDownCalendar.Visible = false;
			this._edPeriodeAu.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this._edPeriodeAu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._edPeriodeAu.Location = new System.Drawing.Point(306, 8);
			this._edPeriodeAu.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
			this._edPeriodeAu.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this._edPeriodeAu.Name = "_edPeriodeAu";
			this._edPeriodeAu.NullButtonText = "Aucune";
			this._edPeriodeAu.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
			this._edPeriodeAu.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this._edPeriodeAu.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
			this._edPeriodeAu.Size = new System.Drawing.Size(116, 20);
			this._edPeriodeAu.TabIndex = 19;
			this._edPeriodeAu.TodayButtonText = "Aujourd\'hui";
			this._edPeriodeAu.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// _edPeriodeDu
			// 
			this._edPeriodeDu.DropDownCalendar.Visible = false;
			this._edPeriodeDu.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this._edPeriodeDu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._edPeriodeDu.Location = new System.Drawing.Point(162, 8);
			this._edPeriodeDu.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
			this._edPeriodeDu.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this._edPeriodeDu.Name = "_edPeriodeDu";
			this._edPeriodeDu.NullButtonText = "Aucune";
			this._edPeriodeDu.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
			this._edPeriodeDu.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this._edPeriodeDu.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
			this._edPeriodeDu.Size = new System.Drawing.Size(116, 20);
			this._edPeriodeDu.TabIndex = 17;
			this._edPeriodeDu.TodayButtonText = "Aujourd\'hui";
			this._edPeriodeDu.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// _lbPeriodeAu
			// 
			this._lbPeriodeAu.AutoEllipsis = true;
			this._lbPeriodeAu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbPeriodeAu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lbPeriodeAu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbPeriodeAu.Location = new System.Drawing.Point(286, 11);
			this._lbPeriodeAu.Name = "_lbPeriodeAu";
			this._lbPeriodeAu.Size = new System.Drawing.Size(22, 14);
			this._lbPeriodeAu.TabIndex = 20;
			this._lbPeriodeAu.Text = "à :";
			// 
			// _lbPeriodeDu
			// 
			this._lbPeriodeDu.AutoEllipsis = true;
			this._lbPeriodeDu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbPeriodeDu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lbPeriodeDu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbPeriodeDu.Location = new System.Drawing.Point(133, 11);
			this._lbPeriodeDu.Name = "_lbPeriodeDu";
			this._lbPeriodeDu.Size = new System.Drawing.Size(30, 14);
			this._lbPeriodeDu.TabIndex = 18;
			this._lbPeriodeDu.Text = "De :";
			// 
			// _lbSelectionEtablissement
			// 
			this._lbSelectionEtablissement.AutoEllipsis = true;
			this._lbSelectionEtablissement.AutoSize = true;
			this._lbSelectionEtablissement.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbSelectionEtablissement.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lbSelectionEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbSelectionEtablissement.Location = new System.Drawing.Point(11, 38);
			this._lbSelectionEtablissement.Name = "_lbSelectionEtablissement";
			this._lbSelectionEtablissement.Size = new System.Drawing.Size(87, 14);
			this._lbSelectionEtablissement.TabIndex = 31;
			this._lbSelectionEtablissement.Text = "Etablissements";
			// 
			// _cbEtablissementsDeclares
			// 
			this._cbEtablissementsDeclares.ButtonCancelText = "Annuler";
			this._cbEtablissementsDeclares.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
			this._cbEtablissementsDeclares.Confidentialite = null;
			this._cbEtablissementsDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox.PaieStyle.None;
			this._cbEtablissementsDeclares.DataSourceExterne = null;
			_cbEtablissementsDeclares_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsDeclares_DesignTimeLayout.LayoutString");
			this._cbEtablissementsDeclares.DesignTimeLayout = _cbEtablissementsDeclares_DesignTimeLayout;
			this._cbEtablissementsDeclares.EnumDatasource = null;
			this._cbEtablissementsDeclares.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cbEtablissementsDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._cbEtablissementsDeclares.Location = new System.Drawing.Point(168, 33);
			this._cbEtablissementsDeclares.Name = "_cbEtablissementsDeclares";
			this._cbEtablissementsDeclares.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this._cbEtablissementsDeclares.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this._cbEtablissementsDeclares.ParentForm = this;
			this._cbEtablissementsDeclares.SaveSettings = false;
			this._cbEtablissementsDeclares.Size = new System.Drawing.Size(254, 22);
			this._cbEtablissementsDeclares.TabIndex = 26;
			this._cbEtablissementsDeclares.ValueAsEnums = null;
			this._cbEtablissementsDeclares.ValuesDataMember = null;
			this._cbEtablissementsDeclares.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbSalariesA
			// 
			this._cbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbSalariesA.DataSourceExterne = null;
			_cbSalariesA_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesA_DesignTimeLayout.LayoutString");
			this._cbSalariesA.DesignTimeLayout = _cbSalariesA_DesignTimeLayout;
			this._cbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._cbSalariesA.Location = new System.Drawing.Point(325, 59);
			this._cbSalariesA.Name = "_cbSalariesA";
			this._cbSalariesA.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this._cbSalariesA.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this._cbSalariesA.SelectedIndex = -1;
			this._cbSalariesA.SelectedItem = null;
			this._cbSalariesA.Size = new System.Drawing.Size(97, 22);
			this._cbSalariesA.TabIndex = 28;
			this._cbSalariesA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbSalariesDe
			// 
			this._cbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbSalariesDe.DataSourceExterne = null;
			_cbSalariesDe_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesDe_DesignTimeLayout.LayoutString");
			this._cbSalariesDe.DesignTimeLayout = _cbSalariesDe_DesignTimeLayout;
			this._cbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._cbSalariesDe.Location = new System.Drawing.Point(199, 60);
			this._cbSalariesDe.Name = "_cbSalariesDe";
			this._cbSalariesDe.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this._cbSalariesDe.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this._cbSalariesDe.SelectedIndex = -1;
			this._cbSalariesDe.SelectedItem = null;
			this._cbSalariesDe.Size = new System.Drawing.Size(97, 22);
			this._cbSalariesDe.TabIndex = 27;
			this._cbSalariesDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbSalariesA
			// 
			this._lbSalariesA.AutoEllipsis = true;
			this._lbSalariesA.AutoSize = true;
			this._lbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbSalariesA.Location = new System.Drawing.Point(300, 62);
			this._lbSalariesA.Name = "_lbSalariesA";
			this._lbSalariesA.Size = new System.Drawing.Size(21, 14);
			this._lbSalariesA.TabIndex = 30;
			this._lbSalariesA.Text = "à :";
			// 
			// _lbSalarieDe
			// 
			this._lbSalarieDe.AutoEllipsis = true;
			this._lbSalarieDe.AutoSize = true;
			this._lbSalarieDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbSalarieDe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lbSalarieDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbSalarieDe.Location = new System.Drawing.Point(165, 62);
			this._lbSalarieDe.Name = "_lbSalarieDe";
			this._lbSalarieDe.Size = new System.Drawing.Size(30, 14);
			this._lbSalarieDe.TabIndex = 29;
			this._lbSalarieDe.Text = "De :";
			// 
			// _paieCollapsibleAffichage
			// 
			this._paieCollapsibleAffichage.Collapsable = false;
			this._paieCollapsibleAffichage.Dock = System.Windows.Forms.DockStyle.Top;
			this._paieCollapsibleAffichage.Location = new System.Drawing.Point(0, 128);
			this._paieCollapsibleAffichage.Name = "_paieCollapsibleAffichage";
			// 
			// _paieCollapsibleAffichage.PnContenu
			// 
			this._paieCollapsibleAffichage.PnContenu.Controls.Add(this._cbPeriodicite);
			this._paieCollapsibleAffichage.PnContenu.Controls.Add(this.paieLabelPeriodicite);
			this._paieCollapsibleAffichage.PnContenu.Controls.Add(this.lblVersements);
			this._paieCollapsibleAffichage.PnContenu.Controls.Add(this.CBEnumTypeVersements);
			this._paieCollapsibleAffichage.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._paieCollapsibleAffichage.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._paieCollapsibleAffichage.PnContenu.Name = "Contenu";
			this._paieCollapsibleAffichage.PnContenu.Size = new System.Drawing.Size(433, 64);
			this._paieCollapsibleAffichage.Size = new System.Drawing.Size(433, 94);
			this._paieCollapsibleAffichage.TabIndex = 5;
			this._paieCollapsibleAffichage.Titre = "Affichage";
			// 
			// _lbSalarie
			// 
			this._lbSalarie.AutoEllipsis = true;
			this._lbSalarie.AutoSize = true;
			this._lbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbSalarie.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbSalarie.Location = new System.Drawing.Point(11, 62);
			this._lbSalarie.Name = "_lbSalarie";
			this._lbSalarie.Size = new System.Drawing.Size(46, 14);
			this._lbSalarie.TabIndex = 32;
			this._lbSalarie.Text = "Salariés";
			// 
			// _cbPeriodicite
			// 
			this._cbPeriodicite.ButtonCancelText = "Annuler";
			this._cbPeriodicite.Confidentialite = null;
			this._cbPeriodicite.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox.PaieStyle.None;
			this._cbPeriodicite.DataSourceExterne = null;
			_cbPeriodicite_DesignTimeLayout.LayoutString = resources.GetString("_cbPeriodicite_DesignTimeLayout.LayoutString");
			this._cbPeriodicite.DesignTimeLayout = _cbPeriodicite_DesignTimeLayout;
			this._cbPeriodicite.EnumDatasource = null;
			this._cbPeriodicite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cbPeriodicite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._cbPeriodicite.Location = new System.Drawing.Point(162, 34);
			this._cbPeriodicite.Name = "_cbPeriodicite";
			this._cbPeriodicite.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this._cbPeriodicite.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this._cbPeriodicite.ParentForm = this;
			this._cbPeriodicite.SaveSettings = false;
			this._cbPeriodicite.Size = new System.Drawing.Size(254, 22);
			this._cbPeriodicite.TabIndex = 22;
			this._cbPeriodicite.ValueAsEnums = null;
			this._cbPeriodicite.ValuesDataMember = null;
			this._cbPeriodicite.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// paieLabelPeriodicite
			// 
			this.paieLabelPeriodicite.AutoEllipsis = true;
			this.paieLabelPeriodicite.AutoSize = true;
			this.paieLabelPeriodicite.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this.paieLabelPeriodicite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.paieLabelPeriodicite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.paieLabelPeriodicite.Location = new System.Drawing.Point(11, 42);
			this.paieLabelPeriodicite.Name = "paieLabelPeriodicite";
			this.paieLabelPeriodicite.Size = new System.Drawing.Size(67, 14);
			this.paieLabelPeriodicite.TabIndex = 13;
			this.paieLabelPeriodicite.Text = "Périodicité ";
			// 
			// lblVersements
			// 
			this.lblVersements.AutoEllipsis = true;
			this.lblVersements.AutoSize = true;
			this.lblVersements.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this.lblVersements.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVersements.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.lblVersements.Location = new System.Drawing.Point(11, 12);
			this.lblVersements.Name = "lblVersements";
			this.lblVersements.Size = new System.Drawing.Size(102, 14);
			this.lblVersements.TabIndex = 12;
			this.lblVersements.Text = "Type versements";
			// 
			// CBEnumTypeVersements
			// 
			this.CBEnumTypeVersements.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.CBEnumTypeVersements.EnumDatasource = null;
			this.CBEnumTypeVersements.FilterEnumDataSource = null;
			this.CBEnumTypeVersements.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CBEnumTypeVersements.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this.CBEnumTypeVersements.Location = new System.Drawing.Point(162, 7);
			this.CBEnumTypeVersements.Name = "CBEnumTypeVersements";
			this.CBEnumTypeVersements.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
			this.CBEnumTypeVersements.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
			this.CBEnumTypeVersements.SelectInDataSource = true;
			this.CBEnumTypeVersements.Size = new System.Drawing.Size(254, 22);
			this.CBEnumTypeVersements.TabIndex = 11;
			this.CBEnumTypeVersements.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// _paieCollapsibleChoixDonnee
			// 
			this._paieCollapsibleChoixDonnee.Collapsable = false;
			this._paieCollapsibleChoixDonnee.Dock = System.Windows.Forms.DockStyle.Top;
			this._paieCollapsibleChoixDonnee.Location = new System.Drawing.Point(0, 222);
			this._paieCollapsibleChoixDonnee.Name = "_paieCollapsibleChoixDonnee";
			// 
			// _paieCollapsibleChoixDonnee.PnContenu
			// 
			this._paieCollapsibleChoixDonnee.PnContenu.Controls.Add(this._ckDetailSalarie);
			this._paieCollapsibleChoixDonnee.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._paieCollapsibleChoixDonnee.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._paieCollapsibleChoixDonnee.PnContenu.Name = "Contenu";
			this._paieCollapsibleChoixDonnee.PnContenu.Size = new System.Drawing.Size(433, 34);
			this._paieCollapsibleChoixDonnee.Size = new System.Drawing.Size(433, 64);
			this._paieCollapsibleChoixDonnee.TabIndex = 6;
			this._paieCollapsibleChoixDonnee.Titre = "Choix des données";
			// 
			// _ckDetailSalarie
			// 
			this._ckDetailSalarie.AutoSize = true;
			this._ckDetailSalarie.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ckDetailSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._ckDetailSalarie.Location = new System.Drawing.Point(14, 8);
			this._ckDetailSalarie.Name = "_ckDetailSalarie";
			this._ckDetailSalarie.Size = new System.Drawing.Size(115, 18);
			this._ckDetailSalarie.TabIndex = 6;
			this._ckDetailSalarie.Text = "Détail par Salarié";
			this._ckDetailSalarie.UseVisualStyleBackColor = true;
			this._ckDetailSalarie.CheckedChanged += new System.EventHandler(this._ckDetailSalarie_CheckedChanged);
			// 
			// DSNSelectionVersements
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(456, 533);
			this.Name = "DSNSelectionVersements";
			this.Text = "Préparation versements";
			this.Titre = "Préparation versements";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DSNVersements_FormClosing);
			this.PnChoixContainer.ResumeLayout(false);
			this.PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			this._paieCollapsibleSelection.PnContenu.ResumeLayout(false);
			this._paieCollapsibleSelection.PnContenu.PerformLayout();
			this._paieCollapsibleSelection.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).EndInit();
			this._paieCollapsibleAffichage.PnContenu.ResumeLayout(false);
			this._paieCollapsibleAffichage.PnContenu.PerformLayout();
			this._paieCollapsibleAffichage.ResumeLayout(false);
			this._paieCollapsibleChoixDonnee.PnContenu.ResumeLayout(false);
			this._paieCollapsibleChoixDonnee.PnContenu.PerformLayout();
			this._paieCollapsibleChoixDonnee.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
