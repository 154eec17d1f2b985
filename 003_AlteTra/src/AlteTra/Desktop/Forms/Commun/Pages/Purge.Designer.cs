namespace AlteTra.Desktop.Forms.Commun.Pages
{
    internal partial class Purge
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._pnExplication = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tbExplication = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._ckSuppressionDeclarations = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.lbCheminArchivageDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.tbCheminArchivageDeclaration = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.btCheminArchivageDeclaration = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._pnDate = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbDate2 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._dpDateFin = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._dpDateDebut = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbDate1 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnRecommandations = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tbRecommandations = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnExplication.SuspendLayout();
            this._pnDate.SuspendLayout();
            this._pnRecommandations.SuspendLayout();
            this._ckSuppressionDeclarations.SuspendLayout();
            this.lbCheminArchivageDeclaration.SuspendLayout();
            this.tbCheminArchivageDeclaration.SuspendLayout();
            this.btCheminArchivageDeclaration.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnRecommandations);
            this.PnFicheContainer.Controls.Add(this._pnDate);
            this.PnFicheContainer.Controls.Add(this._pnExplication);
            this.PnFicheContainer.Padding = new System.Windows.Forms.Padding(20);
            this.PnFicheContainer.Size = new System.Drawing.Size(654, 282);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(674, 282);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 282);
            // 
            // _pnExplication
            // 
            this._pnExplication.Controls.Add(this.tbCheminArchivageDeclaration);
            this._pnExplication.Controls.Add(this.btCheminArchivageDeclaration);
            this._pnExplication.Controls.Add(this.lbCheminArchivageDeclaration);
            this._pnExplication.Controls.Add(this._ckSuppressionDeclarations);
            this._pnExplication.Controls.Add(this._tbExplication);
            this._pnExplication.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnExplication.Location = new System.Drawing.Point(20, 20);
            this._pnExplication.Name = "_pnExplication";
            this._pnExplication.Size = new System.Drawing.Size(614, 160);
            this._pnExplication.TabIndex = 0;
            // 
            // _tbExplication
            // 
            this._tbExplication.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.MultilineLabel;
            this._tbExplication.DecimalKeepZero = false;
            this._tbExplication.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tbExplication.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbExplication.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._tbExplication.Location = new System.Drawing.Point(0, 0);
            this._tbExplication.Name = "_tbExplication";
            this._tbExplication.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbExplication.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this._tbExplication.Size = new System.Drawing.Size(614, 22);
            this._tbExplication.TabIndex = 1;
            this._tbExplication.Text = "Ce traitement va supprimer tous les éléments de paie antérieurs à la date sélectionnée et qui ont servi à établir vos déclarations précédentes.";
            this._tbExplication.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _ckSuppressionDeclarations
            // 
            this._ckSuppressionDeclarations.AutoSize = true;
            this._ckSuppressionDeclarations.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckSuppressionDeclarations.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckSuppressionDeclarations.Location = new System.Drawing.Point(0, 96);
            this._ckSuppressionDeclarations.Name = "_ckSuppressionDeclarations";
            this._ckSuppressionDeclarations.Size = new System.Drawing.Size(166, 18);
            this._ckSuppressionDeclarations.TabIndex = 2;
            this._ckSuppressionDeclarations.Text = "Suppression des déclarations (avec archivage du flux déclaratif)";
            this._ckSuppressionDeclarations.UseVisualStyleBackColor = true;
            this._ckSuppressionDeclarations.CheckedChanged += new System.EventHandler(this._ckSuppressionDeclarations_CheckedChanged);
            // 
            // tbCheminArchivageDeclaration
            // 
            this.tbCheminArchivageDeclaration.DecimalKeepZero = false;
            this.tbCheminArchivageDeclaration.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tbCheminArchivageDeclaration.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.tbCheminArchivageDeclaration.Location = new System.Drawing.Point(160, 125);
            this.tbCheminArchivageDeclaration.Name = "tbCheminOutilCoherenceDSN";
            this.tbCheminArchivageDeclaration.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.tbCheminArchivageDeclaration.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this.tbCheminArchivageDeclaration.Size = new System.Drawing.Size(420, 22);
            this.tbCheminArchivageDeclaration.TabIndex = 52;
            this.tbCheminArchivageDeclaration.TbAssocie = null;
            this.tbCheminArchivageDeclaration.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // btCheminArchivageDeclaration
            // 
            this.btCheminArchivageDeclaration.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.btCheminArchivageDeclaration.EnabledByBindingSource = false;
            this.btCheminArchivageDeclaration.FlatBorderColor = System.Drawing.Color.FromArgb(0, 115, 193);
            this.btCheminArchivageDeclaration.Location = new System.Drawing.Point(582, 125);
            this.btCheminArchivageDeclaration.Name = "btCheminOutilCoherenceDSN";
            this.btCheminArchivageDeclaration.Size = new System.Drawing.Size(23, 23);
            this.btCheminArchivageDeclaration.TabIndex = 53;
            this.btCheminArchivageDeclaration.Text = "...";
            this.btCheminArchivageDeclaration.UseThemes = false;
            this.btCheminArchivageDeclaration.Click += new System.EventHandler(this.btCheminArchivageDeclaration_Click);
            // 
            // lbCheminArchivageDeclaration
            // 
            this.lbCheminArchivageDeclaration.AutoEllipsis = true;
            this.lbCheminArchivageDeclaration.AutoSize = true;
            this.lbCheminArchivageDeclaration.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.lbCheminArchivageDeclaration.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbCheminArchivageDeclaration.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lbCheminArchivageDeclaration.Location = new System.Drawing.Point(0, 130);
            this.lbCheminArchivageDeclaration.Name = "lbCheminOutilCoherenceDSN";
            this.lbCheminArchivageDeclaration.Size = new System.Drawing.Size(181, 14);
            this.lbCheminArchivageDeclaration.TabIndex = 51;
            this.lbCheminArchivageDeclaration.Text = "Sauvegarde des déclarations";
            // 
            // _pnDate
            // 
            this._pnDate.Controls.Add(this._lbDate2);
            this._pnDate.Controls.Add(this._dpDateFin);
            this._pnDate.Controls.Add(this._dpDateDebut);
            this._pnDate.Controls.Add(this._lbDate1);
            this._pnDate.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnDate.Location = new System.Drawing.Point(20, 118);
            this._pnDate.Name = "_pnDate";
            this._pnDate.Size = new System.Drawing.Size(614, 30);
            this._pnDate.TabIndex = 1;
            // 
            // _lbDate2
            // 
            this._lbDate2.AutoEllipsis = true;
            this._lbDate2.AutoSize = true;
            this._lbDate2.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbDate2.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDate2.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbDate2.Location = new System.Drawing.Point(300, 3);
            this._lbDate2.Name = "_lbDate2";
            this._lbDate2.Size = new System.Drawing.Size(32, 14);
            this._lbDate2.TabIndex = 3;
            this._lbDate2.Text = "au : ";
            // 
            // _dpDateFin
            // 
            this._dpDateFin.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dpDateFin.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._dpDateFin.Location = new System.Drawing.Point(338, 1);
            this._dpDateFin.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateFin.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateFin.Name = "_dpDateFin";
            this._dpDateFin.NullButtonText = "Aucune";
            this._dpDateFin.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._dpDateFin.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this._dpDateFin.Size = new System.Drawing.Size(84, 20);
            this._dpDateFin.TabIndex = 2;
            this._dpDateFin.TodayButtonText = "Aujourd'hui";
            this._dpDateFin.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _dpDateDebut
            // 
            this._dpDateDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dpDateDebut.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._dpDateDebut.Location = new System.Drawing.Point(189, 0);
            this._dpDateDebut.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateDebut.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateDebut.Name = "_dpDateDebut";
            this._dpDateDebut.NullButtonText = "Aucune";
            this._dpDateDebut.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._dpDateDebut.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this._dpDateDebut.Size = new System.Drawing.Size(84, 20);
            this._dpDateDebut.TabIndex = 1;
            this._dpDateDebut.TodayButtonText = "Aujourd'hui";
            this._dpDateDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _lbDate1
            // 
            this._lbDate1.AutoEllipsis = true;
            this._lbDate1.AutoSize = true;
            this._lbDate1.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbDate1.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDate1.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbDate1.Location = new System.Drawing.Point(0, 3);
            this._lbDate1.Name = "_lbDate1";
            this._lbDate1.Size = new System.Drawing.Size(188, 14);
            this._lbDate1.TabIndex = 0;
            this._lbDate1.Text = "Supprimer tous les éléments du :";
            // 
            // _pnRecommandations
            // 
            this._pnRecommandations.Controls.Add(this._tbRecommandations);
            this._pnRecommandations.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnRecommandations.Location = new System.Drawing.Point(20, 188);
            this._pnRecommandations.Name = "_pnRecommandations";
            this._pnRecommandations.Size = new System.Drawing.Size(614, 74);
            this._pnRecommandations.TabIndex = 2;
            // 
            // _tbRecommandations
            // 
            this._tbRecommandations.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.MultilineLabel;
            this._tbRecommandations.DecimalKeepZero = false;
            this._tbRecommandations.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tbRecommandations.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbRecommandations.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._tbRecommandations.Location = new System.Drawing.Point(0, 0);
            this._tbRecommandations.Name = "_tbRecommandations";
            this._tbRecommandations.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbRecommandations.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this._tbRecommandations.Size = new System.Drawing.Size(614, 22);
            this._tbRecommandations.TabIndex = 0;
            this._tbRecommandations.Text = "Attention ...";
            this._tbRecommandations.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // Purge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 392);
            this.Name = "Purge";
            this.Text = "Purge";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnExplication.ResumeLayout(false);
            this._pnExplication.PerformLayout();
            this._pnDate.ResumeLayout(false);
            this._pnDate.PerformLayout();
            this._pnRecommandations.ResumeLayout(false);
            this._pnRecommandations.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnExplication;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbExplication;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckSuppressionDeclarations;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew lbCheminArchivageDeclaration;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox tbCheminArchivageDeclaration;
        private AlteTra.Desktop.Forms.Tools.PaieButton btCheminArchivageDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnRecommandations;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbRecommandations;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnDate;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateDebut;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDate1;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateFin;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDate2;
    }
}
