namespace AlteTra.Desktop.Forms.DSN.Tools
{
    partial class DUCSPapierGeneration
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbEtablissement_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DUCSPapierGeneration));
            this._lbDebut = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbFin = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEtablissement = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbFichierDUCSTotal = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._btOK = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._dpDebut = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._dpFin = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._cbEtablissement = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._tbFichierDUCSTotal = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._btFichierDUCSTotal = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btFichierDUCSDetail = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._tbFichierDUCSDetail = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbFichierDUCSDetail = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissement)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbDebut
            // 
            this._lbDebut.AutoEllipsis = true;
            this._lbDebut.AutoSize = true;
            this._lbDebut.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbDebut.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDebut.Location = new System.Drawing.Point(22, 24);
            this._lbDebut.Name = "_lbDebut";
            this._lbDebut.Size = new System.Drawing.Size(41, 14);
            this._lbDebut.TabIndex = 0;
            this._lbDebut.Text = "Début";
            // 
            // _lbFin
            // 
            this._lbFin.AutoEllipsis = true;
            this._lbFin.AutoSize = true;
            this._lbFin.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbFin.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFin.Location = new System.Drawing.Point(22, 53);
            this._lbFin.Name = "_lbFin";
            this._lbFin.Size = new System.Drawing.Size(22, 14);
            this._lbFin.TabIndex = 1;
            this._lbFin.Text = "Fin";
            // 
            // _lbEtablissement
            // 
            this._lbEtablissement.AutoEllipsis = true;
            this._lbEtablissement.AutoSize = true;
            this._lbEtablissement.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEtablissement.Location = new System.Drawing.Point(22, 82);
            this._lbEtablissement.Name = "_lbEtablissement";
            this._lbEtablissement.Size = new System.Drawing.Size(82, 14);
            this._lbEtablissement.TabIndex = 2;
            this._lbEtablissement.Text = "Etablissement";
            // 
            // _lbFichierDUCSTotal
            // 
            this._lbFichierDUCSTotal.AutoEllipsis = true;
            this._lbFichierDUCSTotal.AutoSize = true;
            this._lbFichierDUCSTotal.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbFichierDUCSTotal.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFichierDUCSTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFichierDUCSTotal.Location = new System.Drawing.Point(22, 113);
            this._lbFichierDUCSTotal.Name = "_lbFichierDUCSTotal";
            this._lbFichierDUCSTotal.Size = new System.Drawing.Size(107, 14);
            this._lbFichierDUCSTotal.TabIndex = 3;
            this._lbFichierDUCSTotal.Text = "Fichier DUCS Total";
            // 
            // _btOK
            // 
            this._btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btOK.Location = new System.Drawing.Point(215, 179);
            this._btOK.Name = "_btOK";
            this._btOK.Size = new System.Drawing.Size(75, 23);
            this._btOK.TabIndex = 4;
            this._btOK.Text = "OK";
            // 
            // _dpDebut
            // 
            this._dpDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dpDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDebut.Location = new System.Drawing.Point(148, 21);
            this._dpDebut.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDebut.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDebut.Name = "_dpDebut";
            this._dpDebut.NullButtonText = "Aucune";
            this._dpDebut.Size = new System.Drawing.Size(84, 20);
            this._dpDebut.TabIndex = 5;
            this._dpDebut.TodayButtonText = "Aujourd\'hui";
            this._dpDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _dpFin
            // 
            this._dpFin.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dpFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpFin.Location = new System.Drawing.Point(148, 50);
            this._dpFin.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpFin.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpFin.Name = "_dpFin";
            this._dpFin.NullButtonText = "Aucune";
            this._dpFin.Size = new System.Drawing.Size(84, 20);
            this._dpFin.TabIndex = 6;
            this._dpFin.TodayButtonText = "Aujourd\'hui";
            this._dpFin.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _cbEtablissement
            // 
            this._cbEtablissement.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEtablissement.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEtablissement.DataSourceExterne = null;
            _cbEtablissement_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissement_DesignTimeLayout.LayoutString");
            this._cbEtablissement.DesignTimeLayout = _cbEtablissement_DesignTimeLayout;
            this._cbEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEtablissement.Location = new System.Drawing.Point(148, 77);
            this._cbEtablissement.Name = "_cbEtablissement";
            this._cbEtablissement.SelectedIndex = -1;
            this._cbEtablissement.SelectedItem = null;
            this._cbEtablissement.Size = new System.Drawing.Size(84, 22);
            this._cbEtablissement.TabIndex = 7;
            this._cbEtablissement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _tbFichierDUCSTotal
            // 
            this._tbFichierDUCSTotal.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbFichierDUCSTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbFichierDUCSTotal.Location = new System.Drawing.Point(148, 108);
            this._tbFichierDUCSTotal.Name = "_tbFichierDUCSTotal";
            this._tbFichierDUCSTotal.Size = new System.Drawing.Size(296, 22);
            this._tbFichierDUCSTotal.TabIndex = 8;
            this._tbFichierDUCSTotal.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _btFichierDUCSTotal
            // 
            this._btFichierDUCSTotal.Location = new System.Drawing.Point(450, 108);
            this._btFichierDUCSTotal.Name = "_btFichierDUCSTotal";
            this._btFichierDUCSTotal.Size = new System.Drawing.Size(22, 23);
            this._btFichierDUCSTotal.TabIndex = 9;
            this._btFichierDUCSTotal.Text = "...";
            this._btFichierDUCSTotal.Click += new System.EventHandler(this._btFichierDUCSTotal_Click);
            // 
            // _btFichierDUCSDetail
            // 
            this._btFichierDUCSDetail.Location = new System.Drawing.Point(450, 138);
            this._btFichierDUCSDetail.Name = "_btFichierDUCSDetail";
            this._btFichierDUCSDetail.Size = new System.Drawing.Size(22, 23);
            this._btFichierDUCSDetail.TabIndex = 12;
            this._btFichierDUCSDetail.Text = "...";
            this._btFichierDUCSDetail.Click += new System.EventHandler(this._btFichierDUCSDetail_Click);
            // 
            // _tbFichierDUCSDetail
            // 
            this._tbFichierDUCSDetail.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbFichierDUCSDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbFichierDUCSDetail.Location = new System.Drawing.Point(148, 138);
            this._tbFichierDUCSDetail.Name = "_tbFichierDUCSDetail";
            this._tbFichierDUCSDetail.Size = new System.Drawing.Size(296, 22);
            this._tbFichierDUCSDetail.TabIndex = 11;
            this._tbFichierDUCSDetail.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _lbFichierDUCSDetail
            // 
            this._lbFichierDUCSDetail.AutoEllipsis = true;
            this._lbFichierDUCSDetail.AutoSize = true;
            this._lbFichierDUCSDetail.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbFichierDUCSDetail.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFichierDUCSDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFichierDUCSDetail.Location = new System.Drawing.Point(22, 143);
            this._lbFichierDUCSDetail.Name = "_lbFichierDUCSDetail";
            this._lbFichierDUCSDetail.Size = new System.Drawing.Size(109, 14);
            this._lbFichierDUCSDetail.TabIndex = 10;
            this._lbFichierDUCSDetail.Text = "Fichier DUCS Détail";
            // 
            // DUCSPapierGeneration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 214);
            this.Controls.Add(this._btFichierDUCSDetail);
            this.Controls.Add(this._tbFichierDUCSDetail);
            this.Controls.Add(this._lbFichierDUCSDetail);
            this.Controls.Add(this._btFichierDUCSTotal);
            this.Controls.Add(this._tbFichierDUCSTotal);
            this.Controls.Add(this._cbEtablissement);
            this.Controls.Add(this._dpFin);
            this.Controls.Add(this._dpDebut);
            this.Controls.Add(this._btOK);
            this.Controls.Add(this._lbFichierDUCSTotal);
            this.Controls.Add(this._lbEtablissement);
            this.Controls.Add(this._lbFin);
            this.Controls.Add(this._lbDebut);
            this.Name = "DUCSPapierGeneration";
            this.Text = "DUCSPapierGeneration";
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissement)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDebut;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbFin;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissement;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbFichierDUCSTotal;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btOK;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDebut;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpFin;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbEtablissement;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbFichierDUCSTotal;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btFichierDUCSTotal;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btFichierDUCSDetail;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbFichierDUCSDetail;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbFichierDUCSDetail;
    }
}
