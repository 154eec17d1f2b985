namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    partial class ResumeBulletin
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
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
            this._lbSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDateDebut = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDateFin = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbNumero = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._tbSalarie = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbDateDebut = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbDateFin = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbNumero = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            ((System.ComponentModel.ISupportInitialize)( this.ResumeBindingSource )).BeginInit();
            this.panelContenuBordure.SuspendLayout();
            this.panelContenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ResumeBindingSource
            // 
            this.ResumeBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.BulletinBindingObject);
            this.ResumeBindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.BulletinBindingObject);
            // 
            // labelTitre
            // 
            this.labelTitre.Size = new System.Drawing.Size(200, 22);
            this.labelTitre.Text = "Aucune donnée à afficher";
            // 
            // panelContenu
            // 
            this.panelContenu.Controls.Add(this._tbNumero);
            this.panelContenu.Controls.Add(this._tbDateFin);
            this.panelContenu.Controls.Add(this._tbDateDebut);
            this.panelContenu.Controls.Add(this._tbSalarie);
            this.panelContenu.Controls.Add(this._lbNumero);
            this.panelContenu.Controls.Add(this._lbDateFin);
            this.panelContenu.Controls.Add(this._lbDateDebut);
            this.panelContenu.Controls.Add(this._lbSalarie);
            // 
            // _lbSalarie
            // 
            this._lbSalarie.AutoSize = true;
            this._lbSalarie.CustomStyle = Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)( 77 )))), ((int)(((byte)( 77 )))), ((int)(((byte)( 77 )))));
            this._lbSalarie.Location = new System.Drawing.Point(81, 21);
            this._lbSalarie.Name = "_lbSalarie";
            this._lbSalarie.Size = new System.Drawing.Size(41, 14);
            this._lbSalarie.TabIndex = 0;
            this._lbSalarie.Text = "Salarié";
            // 
            // _lbDateDebut
            // 
            this._lbDateDebut.AutoSize = true;
            this._lbDateDebut.CustomStyle = Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbDateDebut.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)( 77 )))), ((int)(((byte)( 77 )))), ((int)(((byte)( 77 )))));
            this._lbDateDebut.Location = new System.Drawing.Point(81, 47);
            this._lbDateDebut.Name = "_lbDateDebut";
            this._lbDateDebut.Size = new System.Drawing.Size(41, 14);
            this._lbDateDebut.TabIndex = 1;
            this._lbDateDebut.Text = "Début";
            // 
            // _lbDateFin
            // 
            this._lbDateFin.AutoSize = true;
            this._lbDateFin.CustomStyle = Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbDateFin.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)( 77 )))), ((int)(((byte)( 77 )))), ((int)(((byte)( 77 )))));
            this._lbDateFin.Location = new System.Drawing.Point(81, 73);
            this._lbDateFin.Name = "_lbDateFin";
            this._lbDateFin.Size = new System.Drawing.Size(22, 14);
            this._lbDateFin.TabIndex = 2;
            this._lbDateFin.Text = "Fin";
            // 
            // _lbNumero
            // 
            this._lbNumero.AutoSize = true;
            this._lbNumero.CustomStyle = Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbNumero.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNumero.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)( 77 )))), ((int)(((byte)( 77 )))), ((int)(((byte)( 77 )))));
            this._lbNumero.Location = new System.Drawing.Point(81, 99);
            this._lbNumero.Name = "_lbNumero";
            this._lbNumero.Size = new System.Drawing.Size(50, 14);
            this._lbNumero.TabIndex = 3;
            this._lbNumero.Text = "Numéro";
            // 
            // _tbSalarie
            // 
            this._tbSalarie.CustomStyle = Tools.PaieTextBox.PaieStyle.Label;
            this._tbSalarie.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "LabelSalarie", true));
            this._tbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)( 77 )))), ((int)(((byte)( 77 )))), ((int)(((byte)( 77 )))));
            this._tbSalarie.Location = new System.Drawing.Point(199, 16);
            this._tbSalarie.Name = "_tbSalarie";
            this._tbSalarie.Size = new System.Drawing.Size(272, 22);
            this._tbSalarie.TabIndex = 5;
            this._tbSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbDateDebut
            // 
            this._tbDateDebut.CustomStyle = Tools.PaieTextBox.PaieStyle.Cell;
            this._tbDateDebut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "DateDebut", true));
            this._tbDateDebut.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)( 77 )))), ((int)(((byte)( 77 )))), ((int)(((byte)( 77 )))));
            this._tbDateDebut.Location = new System.Drawing.Point(199, 42);
            this._tbDateDebut.Name = "_tbDateDebut";
            this._tbDateDebut.Size = new System.Drawing.Size(100, 22);
            this._tbDateDebut.TabIndex = 6;
            this._tbDateDebut.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbDateFin
            // 
            this._tbDateFin.CustomStyle = Tools.PaieTextBox.PaieStyle.Label;
            this._tbDateFin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "DateFin", true));
            this._tbDateFin.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbDateFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)( 77 )))), ((int)(((byte)( 77 )))), ((int)(((byte)( 77 )))));
            this._tbDateFin.Location = new System.Drawing.Point(199, 68);
            this._tbDateFin.Name = "_tbDateFin";
            this._tbDateFin.Size = new System.Drawing.Size(100, 22);
            this._tbDateFin.TabIndex = 7;
            this._tbDateFin.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbNumero
            // 
            this._tbNumero.CustomStyle = Tools.PaieTextBox.PaieStyle.Label;
            this._tbNumero.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "Numero", true));
            this._tbNumero.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNumero.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)( 77 )))), ((int)(((byte)( 77 )))), ((int)(((byte)( 77 )))));
            this._tbNumero.Location = new System.Drawing.Point(199, 94);
            this._tbNumero.Name = "_tbNumero";
            this._tbNumero.Size = new System.Drawing.Size(100, 22);
            this._tbNumero.TabIndex = 8;
            this._tbNumero.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // ResumeBulletin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ResumeBulletin";
            ((System.ComponentModel.ISupportInitialize)( this.ResumeBindingSource )).EndInit();
            this.panelContenuBordure.ResumeLayout(false);
            this.panelContenu.ResumeLayout(false);
            this.panelContenu.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNumero;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbDateFin;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbDateDebut;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbSalarie;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbNumero;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateFin;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateDebut;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalarie;
    }
}
