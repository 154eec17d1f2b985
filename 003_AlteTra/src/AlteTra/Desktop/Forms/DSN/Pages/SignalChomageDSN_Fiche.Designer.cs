using AlteTra.Report.BindingObjects;
namespace AlteTra.Desktop.Forms.DSN.Pages
{
    partial class SignalChomageDSN_Fiche
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            Janus.Windows.GridEX.GridEXLayout _cbSalarie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignalChomageDSN_Fiche));
            this._panelIdentification = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._panelSaisiesIdentification = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._dtDateValidite = new Forms.Tools.PaieCBDate();
            this._tbNomSalarie = new Forms.Tools.PaieTextBox();
            this._cbSalarie = new Forms.Tools.PaieCBListe();
            this._panelLabelsIdentification = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbDateValidite = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._panelChomage = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._dtDateDernierJourTravaille = new Forms.Tools.PaieCBDate();
            this._dtDateReprisePrevue = new Forms.Tools.PaieCBDate();
            this._dtDateFin = new Forms.Tools.PaieCBDate();
            this._dtDateDebut = new Forms.Tools.PaieCBDate();
            this._pnStatut = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._ckANePasSignaler = new Forms.Tools.PaieCheckBox();
            this._pnLabelsChomage = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbDernierJourTravaille = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDateReprisePrevue = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDateFin = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDateDebut = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._panelIdentification.PnContenu.SuspendLayout();
            this._panelIdentification.SuspendLayout();
            this._panelSaisiesIdentification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).BeginInit();
            this._panelLabelsIdentification.SuspendLayout();
            this._panelChomage.PnContenu.SuspendLayout();
            this._panelChomage.SuspendLayout();
            this._pnStatut.SuspendLayout();
            this._pnLabelsChomage.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._panelChomage);
            this.PnFicheContainer.Controls.Add(this._panelIdentification);
            this.PnFicheContainer.Size = new System.Drawing.Size(735, 259);
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(SalarieChomageSansRuptureDSNBindingObject);
            this.BindingSource.DataSourceType = typeof(SalarieChomageSansRuptureDSNBindingObject);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.TabIndex = 0;
            // 
            // PnContenu
            // 
            this.PnContenu.AutoScroll = true;
            this.PnContenu.Size = new System.Drawing.Size(755, 259);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 259);
            this.PnActions.Size = new System.Drawing.Size(755, 50);
            // 
            // _panelIdentification
            // 
            this._panelIdentification.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelIdentification.Location = new System.Drawing.Point(1, 1);
            this._panelIdentification.Name = "_panelIdentification";
            this._panelIdentification.PnContenu.Controls.Add(this._panelSaisiesIdentification);
            this._panelIdentification.PnContenu.Controls.Add(this._panelLabelsIdentification);
            this._panelIdentification.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelIdentification.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelIdentification.PnContenu.Name = "Contenu";
            this._panelIdentification.PnContenu.Size = new System.Drawing.Size(732, 72);
            this._panelIdentification.Size = new System.Drawing.Size(732, 102);
            this._panelIdentification.TabIndex = 0;
            this._panelIdentification.Titre = "Identification";
            // 
            // _panelSaisiesIdentification
            // 
            this._panelSaisiesIdentification.Controls.Add(this._dtDateValidite);
            this._panelSaisiesIdentification.Controls.Add(this._tbNomSalarie);
            this._panelSaisiesIdentification.Controls.Add(this._cbSalarie);
            this._panelSaisiesIdentification.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSaisiesIdentification.Location = new System.Drawing.Point(170, 0);
            this._panelSaisiesIdentification.Name = "_panelSaisiesIdentification";
            this._panelSaisiesIdentification.Size = new System.Drawing.Size(562, 72);
            this._panelSaisiesIdentification.TabIndex = 1;
            // 
            // _dtDateValidite
            // 
            this._dtDateValidite.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateValidite", true));
            this._dtDateValidite.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dtDateValidite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dtDateValidite.Location = new System.Drawing.Point(6, 39);
            this._dtDateValidite.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dtDateValidite.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dtDateValidite.Name = "_dtDateValidite";
            this._dtDateValidite.NullButtonText = "Aucune";
            this._dtDateValidite.Size = new System.Drawing.Size(96, 20);
            this._dtDateValidite.TabIndex = 2;
            this._dtDateValidite.TodayButtonText = "Aujourd\'hui";
            this._dtDateValidite.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _tbNomSalarie
            // 
            this._tbNomSalarie.CbAssocie = this._cbSalarie;
            this._tbNomSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNomSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbNomSalarie.Location = new System.Drawing.Point(108, 12);
            this._tbNomSalarie.Name = "_tbNomSalarie";
            this._tbNomSalarie.ProprieteAssociee = "Label";
            this._tbNomSalarie.Size = new System.Drawing.Size(380, 22);
            this._tbNomSalarie.TabIndex = 1;
            this._tbNomSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbSalarie
            // 
            this._cbSalarie.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.SalarieDADSU;
            this._cbSalarie.Confidentialite = null;
            this._cbSalarie.CustomStyle = Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalarie.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdSalarieDadsu", true));
            this._cbSalarie.DataSourceExterne = null;
            _cbSalarie_DesignTimeLayout.LayoutString = resources.GetString("_cbSalarie_DesignTimeLayout.LayoutString");
            this._cbSalarie.DesignTimeLayout = _cbSalarie_DesignTimeLayout;
            this._cbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalarie.Location = new System.Drawing.Point(6, 12);
            this._cbSalarie.Name = "_cbSalarie";
            this._cbSalarie.SelectedIndex = -1;
            this._cbSalarie.SelectedItem = null;
            this._cbSalarie.Size = new System.Drawing.Size(96, 22);
            this._cbSalarie.TabIndex = 0;
            this._cbSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _panelLabelsIdentification
            // 
            this._panelLabelsIdentification.Controls.Add(this._lbDateValidite);
            this._panelLabelsIdentification.Controls.Add(this._lbSalarie);
            this._panelLabelsIdentification.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLabelsIdentification.Location = new System.Drawing.Point(0, 0);
            this._panelLabelsIdentification.Name = "_panelLabelsIdentification";
            this._panelLabelsIdentification.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLabelsIdentification.Size = new System.Drawing.Size(170, 72);
            this._panelLabelsIdentification.TabIndex = 0;
            // 
            // _lbDateValidite
            // 
            this._lbDateValidite.AutoEllipsis = true;
            this._lbDateValidite.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateValidite.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateValidite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateValidite.Location = new System.Drawing.Point(50, 42);
            this._lbDateValidite.Name = "_lbDateValidite";
            this._lbDateValidite.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbDateValidite.Size = new System.Drawing.Size(114, 18);
            this._lbDateValidite.TabIndex = 3;
            this._lbDateValidite.Text = "Date de validité";
            // 
            // _lbSalarie
            // 
            this._lbSalarie.AutoEllipsis = true;
            this._lbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalarie.Location = new System.Drawing.Point(82, 17);
            this._lbSalarie.Name = "_lbSalarie";
            this._lbSalarie.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbSalarie.Size = new System.Drawing.Size(82, 14);
            this._lbSalarie.TabIndex = 1;
            this._lbSalarie.Text = "Salarié";
            // 
            // _panelChomage
            // 
            this._panelChomage.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelChomage.Location = new System.Drawing.Point(1, 103);
            this._panelChomage.Name = "_panelChomage";
            this._panelChomage.PnContenu.Controls.Add(this._dtDateDernierJourTravaille);
            this._panelChomage.PnContenu.Controls.Add(this._dtDateReprisePrevue);
            this._panelChomage.PnContenu.Controls.Add(this._dtDateFin);
            this._panelChomage.PnContenu.Controls.Add(this._dtDateDebut);
            this._panelChomage.PnContenu.Controls.Add(this._pnStatut);
            this._panelChomage.PnContenu.Controls.Add(this._pnLabelsChomage);
            this._panelChomage.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelChomage.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelChomage.PnContenu.Name = "Contenu";
            this._panelChomage.PnContenu.Size = new System.Drawing.Size(732, 116);
            this._panelChomage.Size = new System.Drawing.Size(732, 146);
            this._panelChomage.TabIndex = 1;
            this._panelChomage.Titre = "Chômage sans rupture de contrat de travail";
            // 
            // _dtDateDernierJourTravaille
            // 
            this._dtDateDernierJourTravaille.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DernierJourTravaille", true));
            this._dtDateDernierJourTravaille.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dtDateDernierJourTravaille.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dtDateDernierJourTravaille.Location = new System.Drawing.Point(176, 60);
            this._dtDateDernierJourTravaille.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dtDateDernierJourTravaille.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dtDateDernierJourTravaille.Name = "_dtDateDernierJourTravaille";
            this._dtDateDernierJourTravaille.NullButtonText = "Aucune";
            this._dtDateDernierJourTravaille.Size = new System.Drawing.Size(96, 20);
            this._dtDateDernierJourTravaille.TabIndex = 2;
            this._dtDateDernierJourTravaille.TodayButtonText = "Aujourd\'hui";
            this._dtDateDernierJourTravaille.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _dtDateReprisePrevue
            // 
            this._dtDateReprisePrevue.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateReprisePrevue", true));
            this._dtDateReprisePrevue.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dtDateReprisePrevue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dtDateReprisePrevue.Location = new System.Drawing.Point(176, 86);
            this._dtDateReprisePrevue.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dtDateReprisePrevue.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dtDateReprisePrevue.Name = "_dtDateReprisePrevue";
            this._dtDateReprisePrevue.NullButtonText = "Aucune";
            this._dtDateReprisePrevue.Size = new System.Drawing.Size(96, 20);
            this._dtDateReprisePrevue.TabIndex = 3;
            this._dtDateReprisePrevue.TodayButtonText = "Aujourd\'hui";
            this._dtDateReprisePrevue.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _dtDateFin
            // 
            this._dtDateFin.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateFin", true));
            this._dtDateFin.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dtDateFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dtDateFin.Location = new System.Drawing.Point(176, 34);
            this._dtDateFin.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dtDateFin.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dtDateFin.Name = "_dtDateFin";
            this._dtDateFin.NullButtonText = "Aucune";
            this._dtDateFin.Size = new System.Drawing.Size(96, 20);
            this._dtDateFin.TabIndex = 1;
            this._dtDateFin.TodayButtonText = "Aujourd\'hui";
            this._dtDateFin.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _dtDateDebut
            // 
            this._dtDateDebut.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateDebut", true));
            this._dtDateDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dtDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dtDateDebut.Location = new System.Drawing.Point(176, 8);
            this._dtDateDebut.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dtDateDebut.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dtDateDebut.Name = "_dtDateDebut";
            this._dtDateDebut.NullButtonText = "Aucune";
            this._dtDateDebut.Size = new System.Drawing.Size(96, 20);
            this._dtDateDebut.TabIndex = 0;
            this._dtDateDebut.TodayButtonText = "Aujourd\'hui";
            this._dtDateDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _pnStatut
            // 
            this._pnStatut.BackColor = System.Drawing.Color.Silver;
            this._pnStatut.Controls.Add(this._ckANePasSignaler);
            this._pnStatut.Dock = System.Windows.Forms.DockStyle.Right;
            this._pnStatut.Location = new System.Drawing.Point(578, 0);
            this._pnStatut.Name = "_pnStatut";
            this._pnStatut.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._pnStatut.Size = new System.Drawing.Size(154, 116);
            this._pnStatut.TabIndex = 46;
            // 
            // _ckANePasSignaler
            // 
            this._ckANePasSignaler.AutoSize = true;
            this._ckANePasSignaler.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "NePasSignaler", true));
            this._ckANePasSignaler.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckANePasSignaler.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckANePasSignaler.Location = new System.Drawing.Point(11, 10);
            this._ckANePasSignaler.Name = "_ckANePasSignaler";
            this._ckANePasSignaler.Size = new System.Drawing.Size(118, 18);
            this._ckANePasSignaler.TabIndex = 0;
            this._ckANePasSignaler.Text = "A ne pas signaler";
            this._ckANePasSignaler.UseVisualStyleBackColor = true;
            // 
            // _pnLabelsChomage
            // 
            this._pnLabelsChomage.Controls.Add(this._lbDernierJourTravaille);
            this._pnLabelsChomage.Controls.Add(this._lbDateReprisePrevue);
            this._pnLabelsChomage.Controls.Add(this._lbDateFin);
            this._pnLabelsChomage.Controls.Add(this._lbDateDebut);
            this._pnLabelsChomage.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsChomage.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsChomage.Name = "_pnLabelsChomage";
            this._pnLabelsChomage.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._pnLabelsChomage.Size = new System.Drawing.Size(170, 116);
            this._pnLabelsChomage.TabIndex = 44;
            // 
            // _lbDernierJourTravaille
            // 
            this._lbDernierJourTravaille.AutoEllipsis = true;
            this._lbDernierJourTravaille.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDernierJourTravaille.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDernierJourTravaille.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDernierJourTravaille.Location = new System.Drawing.Point(50, 62);
            this._lbDernierJourTravaille.Name = "_lbDernierJourTravaille";
            this._lbDernierJourTravaille.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbDernierJourTravaille.Size = new System.Drawing.Size(115, 15);
            this._lbDernierJourTravaille.TabIndex = 6;
            this._lbDernierJourTravaille.Text = "Dernier jour travaillé";
            // 
            // _lbDateReprisePrevue
            // 
            this._lbDateReprisePrevue.AutoEllipsis = true;
            this._lbDateReprisePrevue.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateReprisePrevue.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateReprisePrevue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateReprisePrevue.Location = new System.Drawing.Point(12, 88);
            this._lbDateReprisePrevue.Name = "_lbDateReprisePrevue";
            this._lbDateReprisePrevue.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbDateReprisePrevue.Size = new System.Drawing.Size(152, 18);
            this._lbDateReprisePrevue.TabIndex = 4;
            this._lbDateReprisePrevue.Text = "Date de reprise prévue";
            // 
            // _lbDateFin
            // 
            this._lbDateFin.AutoEllipsis = true;
            this._lbDateFin.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateFin.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateFin.Location = new System.Drawing.Point(50, 36);
            this._lbDateFin.Name = "_lbDateFin";
            this._lbDateFin.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbDateFin.Size = new System.Drawing.Size(114, 18);
            this._lbDateFin.TabIndex = 3;
            this._lbDateFin.Text = "Date de fin";
            // 
            // _lbDateDebut
            // 
            this._lbDateDebut.AutoEllipsis = true;
            this._lbDateDebut.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateDebut.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateDebut.Location = new System.Drawing.Point(50, 10);
            this._lbDateDebut.Name = "_lbDateDebut";
            this._lbDateDebut.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbDateDebut.Size = new System.Drawing.Size(114, 18);
            this._lbDateDebut.TabIndex = 2;
            this._lbDateDebut.Text = "Date de début";
            // 
            // SignalChomageDSN_Fiche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 369);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignalChomageDSN_Fiche";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Chômage sans rupture de contrat de travail";
            this.Title = "Chômage sans rupture de contrat de travail";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._panelIdentification.PnContenu.ResumeLayout(false);
            this._panelIdentification.ResumeLayout(false);
            this._panelSaisiesIdentification.ResumeLayout(false);
            this._panelSaisiesIdentification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).EndInit();
            this._panelLabelsIdentification.ResumeLayout(false);
            this._panelChomage.PnContenu.ResumeLayout(false);
            this._panelChomage.PnContenu.PerformLayout();
            this._panelChomage.ResumeLayout(false);
            this._pnStatut.ResumeLayout(false);
            this._pnStatut.PerformLayout();
            this._pnLabelsChomage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelIdentification;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelSaisiesIdentification;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelLabelsIdentification;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelChomage;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsChomage;
        private Forms.Tools.PaieTextBox _tbNomSalarie;
        private Forms.Tools.PaieCBListe _cbSalarie;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalarie;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateFin;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateDebut;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateReprisePrevue;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDernierJourTravaille;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateValidite;
        private Forms.Tools.PaieCBDate _dtDateValidite;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnStatut;
        private Forms.Tools.PaieCheckBox _ckANePasSignaler;
        private Forms.Tools.PaieCBDate _dtDateDernierJourTravaille;
        private Forms.Tools.PaieCBDate _dtDateReprisePrevue;
        private Forms.Tools.PaieCBDate _dtDateFin;
        private Forms.Tools.PaieCBDate _dtDateDebut;
    }
}
