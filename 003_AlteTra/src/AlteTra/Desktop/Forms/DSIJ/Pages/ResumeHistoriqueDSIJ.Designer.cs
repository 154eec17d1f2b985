using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Valdera.Winforms;
using Valdera.Winforms.Binding;
using Valdera.Winforms.Controls;
using AlteTra.Model;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    internal class ResumeHistoriqueDSIJ : ResumeControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private UbiBindingSource _linkedDSIJSalarieBindingSource;
        private PaieLabel _lbSalarieCode;
        private PaieTextBox _tbSalarieCode;
        private PaieTextBox _tbDateFin;
        private PaieTextBox _tbDateDebut;
        private PaieTextBox _tbSalariePrenom;
        private PaieTextBox _tbSalarieNomFamille;
        private PaieLabel _lbTypeDeclaration;
        private PaieLabel _lbDateFin;
        private PaieLabel _lbDateDebut;
        private PaieLabel _lbSalariePrenom;
        private PaieLabel _lbSalarieNomFamille;
        private PaieTextBox _tbTypeDeclaration;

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
            this._linkedDSIJSalarieBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._lbSalarieCode = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbSalarieCode = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbSalarieNomFamille = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbSalariePrenom = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbDateDebut = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbDateFin = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbTypeDeclaration = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbSalarieNomFamille = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbSalariePrenom = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbDateDebut = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbDateFin = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbTypeDeclaration = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ResumeBindingSource)).BeginInit();
            this.panelContenuBordure.SuspendLayout();
            this.panelContenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkedDSIJSalarieBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ResumeBindingSource
            // 
            this.ResumeBindingSource.DataSource = typeof(DSIJBindingObject);
            this.ResumeBindingSource.DataSourceType = typeof(DSIJBindingObject);
            // 
            // panelContenu
            // 
            this.panelContenu.Controls.Add(this._tbTypeDeclaration);
            this.panelContenu.Controls.Add(this._tbDateFin);
            this.panelContenu.Controls.Add(this._tbDateDebut);
            this.panelContenu.Controls.Add(this._tbSalariePrenom);
            this.panelContenu.Controls.Add(this._tbSalarieNomFamille);
            this.panelContenu.Controls.Add(this._lbTypeDeclaration);
            this.panelContenu.Controls.Add(this._lbDateFin);
            this.panelContenu.Controls.Add(this._lbDateDebut);
            this.panelContenu.Controls.Add(this._lbSalariePrenom);
            this.panelContenu.Controls.Add(this._lbSalarieNomFamille);
            this.panelContenu.Controls.Add(this._tbSalarieCode);
            this.panelContenu.Controls.Add(this._lbSalarieCode);
            // 
            // _linkedDSIJSalarieBindingSource
            // 
            this._linkedDSIJSalarieBindingSource.AllowNew = true;
            this._linkedDSIJSalarieBindingSource.DataSource = typeof(DSIJSalarieBindingObject);
            this._linkedDSIJSalarieBindingSource.DataSourceType = typeof(DSIJSalarieBindingObject);
            // 
            // _lbSalarieCode
            // 
            this._lbSalarieCode.AutoSize = true;
            this._lbSalarieCode.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbSalarieCode.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbSalarieCode.IsMandatory = false;
            this._lbSalarieCode.Location = new System.Drawing.Point(23, 24);
            this._lbSalarieCode.Name = "_lbSalarieCode";
            this._lbSalarieCode.RegularExpression = null;
            this._lbSalarieCode.Size = new System.Drawing.Size(32, 13);
            this._lbSalarieCode.TabIndex = 0;
            this._lbSalarieCode.Text = "Code";
            // 
            // _tbSalarieCode
            // 
            this._tbSalarieCode.CbAssocie = null;
            this._tbSalarieCode.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
            this._tbSalarieCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedDSIJSalarieBindingSource, "Code", true));
            this._tbSalarieCode.Font = new System.Drawing.Font("Tahoma", 8F);
            this._tbSalarieCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._tbSalarieCode.IsMandatory = false;
            this._tbSalarieCode.Label = this._lbSalarieCode;
            this._tbSalarieCode.Location = new System.Drawing.Point(134, 21);
            this._tbSalarieCode.Name = "_tbSalarieCode";
            this._tbSalarieCode.ProprieteAssociee = null;
            this._tbSalarieCode.RegularExpression = null;
            this._tbSalarieCode.Size = new System.Drawing.Size(295, 20);
            this._tbSalarieCode.TabIndex = 1;
            // 
            // _lbSalarieNomFamille
            // 
            this._lbSalarieNomFamille.AutoSize = true;
            this._lbSalarieNomFamille.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbSalarieNomFamille.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbSalarieNomFamille.IsMandatory = false;
            this._lbSalarieNomFamille.Location = new System.Drawing.Point(23, 54);
            this._lbSalarieNomFamille.Name = "_lbSalarieNomFamille";
            this._lbSalarieNomFamille.RegularExpression = null;
            this._lbSalarieNomFamille.Size = new System.Drawing.Size(76, 13);
            this._lbSalarieNomFamille.TabIndex = 2;
            this._lbSalarieNomFamille.Text = "Nom de famille";
            // 
            // _lbSalariePrenom
            // 
            this._lbSalariePrenom.AutoSize = true;
            this._lbSalariePrenom.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbSalariePrenom.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbSalariePrenom.IsMandatory = false;
            this._lbSalariePrenom.Location = new System.Drawing.Point(23, 84);
            this._lbSalariePrenom.Name = "_lbSalariePrenom";
            this._lbSalariePrenom.RegularExpression = null;
            this._lbSalariePrenom.Size = new System.Drawing.Size(43, 13);
            this._lbSalariePrenom.TabIndex = 3;
            this._lbSalariePrenom.Text = "Prénom";
            // 
            // _lbDateDebut
            // 
            this._lbDateDebut.AutoSize = true;
            this._lbDateDebut.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbDateDebut.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbDateDebut.IsMandatory = false;
            this._lbDateDebut.Location = new System.Drawing.Point(23, 114);
            this._lbDateDebut.Name = "_lbDateDebut";
            this._lbDateDebut.RegularExpression = null;
            this._lbDateDebut.Size = new System.Drawing.Size(61, 13);
            this._lbDateDebut.TabIndex = 4;
            this._lbDateDebut.Text = "Date début";
            // 
            // _lbDateFin
            // 
            this._lbDateFin.AutoSize = true;
            this._lbDateFin.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbDateFin.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbDateFin.IsMandatory = false;
            this._lbDateFin.Location = new System.Drawing.Point(23, 144);
            this._lbDateFin.Name = "_lbDateFin";
            this._lbDateFin.RegularExpression = null;
            this._lbDateFin.Size = new System.Drawing.Size(45, 13);
            this._lbDateFin.TabIndex = 5;
            this._lbDateFin.Text = "Date fin";
            // 
            // _lbTypeDeclaration
            // 
            this._lbTypeDeclaration.AutoSize = true;
            this._lbTypeDeclaration.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbTypeDeclaration.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbTypeDeclaration.IsMandatory = false;
            this._lbTypeDeclaration.Location = new System.Drawing.Point(23, 174);
            this._lbTypeDeclaration.Name = "_lbTypeDeclaration";
            this._lbTypeDeclaration.RegularExpression = null;
            this._lbTypeDeclaration.Size = new System.Drawing.Size(102, 13);
            this._lbTypeDeclaration.TabIndex = 6;
            this._lbTypeDeclaration.Text = "Type de déclaration";
            // 
            // _tbSalarieNomFamille
            // 
            this._tbSalarieNomFamille.CbAssocie = null;
            this._tbSalarieNomFamille.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
            this._tbSalarieNomFamille.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedDSIJSalarieBindingSource, "NomFamille", true));
            this._tbSalarieNomFamille.Font = new System.Drawing.Font("Tahoma", 8F);
            this._tbSalarieNomFamille.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._tbSalarieNomFamille.IsMandatory = false;
            this._tbSalarieNomFamille.Label = this._lbSalarieNomFamille;
            this._tbSalarieNomFamille.Location = new System.Drawing.Point(134, 51);
            this._tbSalarieNomFamille.Name = "_tbSalarieNomFamille";
            this._tbSalarieNomFamille.ProprieteAssociee = null;
            this._tbSalarieNomFamille.RegularExpression = null;
            this._tbSalarieNomFamille.Size = new System.Drawing.Size(295, 20);
            this._tbSalarieNomFamille.TabIndex = 7;
            // 
            // _tbSalariePrenom
            // 
            this._tbSalariePrenom.CbAssocie = null;
            this._tbSalariePrenom.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
            this._tbSalariePrenom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedDSIJSalarieBindingSource, "Prenom", true));
            this._tbSalariePrenom.Font = new System.Drawing.Font("Tahoma", 8F);
            this._tbSalariePrenom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._tbSalariePrenom.IsMandatory = false;
            this._tbSalariePrenom.Label = this._lbSalariePrenom;
            this._tbSalariePrenom.Location = new System.Drawing.Point(134, 81);
            this._tbSalariePrenom.Name = "_tbSalariePrenom";
            this._tbSalariePrenom.ProprieteAssociee = null;
            this._tbSalariePrenom.RegularExpression = null;
            this._tbSalariePrenom.Size = new System.Drawing.Size(295, 20);
            this._tbSalariePrenom.TabIndex = 8;
            // 
            // _tbDateDebut
            // 
            this._tbDateDebut.CbAssocie = null;
            this._tbDateDebut.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
            this._tbDateDebut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "DateDebut", true));
            this._tbDateDebut.Font = new System.Drawing.Font("Tahoma", 8F);
            this._tbDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._tbDateDebut.IsMandatory = false;
            this._tbDateDebut.Label = this._lbDateDebut;
            this._tbDateDebut.Location = new System.Drawing.Point(134, 111);
            this._tbDateDebut.Name = "_tbDateDebut";
            this._tbDateDebut.ProprieteAssociee = null;
            this._tbDateDebut.RegularExpression = null;
            this._tbDateDebut.Size = new System.Drawing.Size(295, 20);
            this._tbDateDebut.TabIndex = 9;
            // 
            // _tbDateFin
            // 
            this._tbDateFin.CbAssocie = null;
            this._tbDateFin.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
            this._tbDateFin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "DateFin", true));
            this._tbDateFin.Font = new System.Drawing.Font("Tahoma", 8F);
            this._tbDateFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._tbDateFin.IsMandatory = false;
            this._tbDateFin.Location = new System.Drawing.Point(134, 141);
            this._tbDateFin.Name = "_tbDateFin";
            this._tbDateFin.ProprieteAssociee = null;
            this._tbDateFin.RegularExpression = null;
            this._tbDateFin.Size = new System.Drawing.Size(295, 20);
            this._tbDateFin.TabIndex = 10;
            // 
            // _tbTypeDeclaration
            // 
            this._tbTypeDeclaration.CbAssocie = null;
            this._tbTypeDeclaration.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
            this._tbTypeDeclaration.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "TypeDeclarationLocalizedLabel", true));
            this._tbTypeDeclaration.Font = new System.Drawing.Font("Tahoma", 8F);
            this._tbTypeDeclaration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._tbTypeDeclaration.IsMandatory = false;
            this._tbTypeDeclaration.Label = this._lbTypeDeclaration;
            this._tbTypeDeclaration.Location = new System.Drawing.Point(134, 171);
            this._tbTypeDeclaration.Name = "_tbTypeDeclaration";
            this._tbTypeDeclaration.ProprieteAssociee = null;
            this._tbTypeDeclaration.RegularExpression = null;
            this._tbTypeDeclaration.Size = new System.Drawing.Size(295, 20);
            this._tbTypeDeclaration.TabIndex = 11;
            // 
            // ResumeHistoriqueDSIJ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ResumeHistoriqueDSIJ";
            ((System.ComponentModel.ISupportInitialize)(this.ResumeBindingSource)).EndInit();
            this.panelContenuBordure.ResumeLayout(false);
            this.panelContenu.ResumeLayout(false);
            this.panelContenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkedDSIJSalarieBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public ResumeHistoriqueDSIJ()
        {
            InitializeComponent();

            this.Ecran = typeof(FicheHistoriqueDSIJ);
            _linkedDSIJSalarieBindingSource.DataSource = ResumeBindingSource;
            _linkedDSIJSalarieBindingSource.DataMember = "DSIJSalarie";
        }
    }
}
