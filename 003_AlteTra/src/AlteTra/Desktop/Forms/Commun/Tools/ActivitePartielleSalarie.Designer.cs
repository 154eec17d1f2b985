using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools;
using UIButton = Janus.Windows.EditControls.UIButton;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    partial class ActivitePartielleSalarie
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


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GridEXLayout _cbRubriquesPaiePartiel_DesignTimeLayout = new GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivitePartielleSalarie));
            this._pnActivitePartielle = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSelectionDonnees = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbRubriquePaiePartiel = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._tbRubriquePaiePartiel = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbRubriquesPaiePartiel = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._lbEmplacementGeneration = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._btFichier = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._tbFichier = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbMoisReference = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._dpMoisReference = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbRubriquesPaiePartiel = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnActivitePartielle.PnContenu.SuspendLayout();
            this._pnActivitePartielle.SuspendLayout();
            this._pnSelectionDonnees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbRubriquesPaiePartiel)).BeginInit();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnActivitePartielle);
            this.PnFicheContainer.Size = new System.Drawing.Size(654, 152);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this.BtOK.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this.BtOK.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(674, 152);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 152);
            // 
            // _pnActivitePartielle
            // 
            this._pnActivitePartielle.Collapsable = false;
            this._pnActivitePartielle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnActivitePartielle.Location = new System.Drawing.Point(1, 2);
            this._pnActivitePartielle.Name = "_pnActivitePartielle";
            // 
            // _pnActivitePartielle.PnContenu
            // 
            this._pnActivitePartielle.PnContenu.Controls.Add(this._pnSelectionDonnees);
            this._pnActivitePartielle.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnActivitePartielle.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnActivitePartielle.PnContenu.Name = "Contenu";
            this._pnActivitePartielle.PnContenu.Size = new System.Drawing.Size(651, 118);
            this._pnActivitePartielle.Size = new System.Drawing.Size(651, 148);
            this._pnActivitePartielle.TabIndex = 6;
            this._pnActivitePartielle.Titre = "Sélection des données";
            // 
            // _pnSelectionDonnees
            // 
            this._pnSelectionDonnees.Controls.Add(this._lbRubriquePaiePartiel);
            this._pnSelectionDonnees.Controls.Add(this._tbRubriquePaiePartiel);
            this._pnSelectionDonnees.Controls.Add(this._cbRubriquesPaiePartiel);
            this._pnSelectionDonnees.Controls.Add(this._lbEmplacementGeneration);
            this._pnSelectionDonnees.Controls.Add(this._btFichier);
            this._pnSelectionDonnees.Controls.Add(this._tbFichier);
            this._pnSelectionDonnees.Controls.Add(this._lbMoisReference);
            this._pnSelectionDonnees.Controls.Add(this._dpMoisReference);
            this._pnSelectionDonnees.Location = new System.Drawing.Point(0, 0);
            this._pnSelectionDonnees.Name = "_pnSelectionDonnees";
            this._pnSelectionDonnees.Size = new System.Drawing.Size(651, 102);
            this._pnSelectionDonnees.TabIndex = 2;
            // 
            // _lbRubriquePaiePartiel
            // 
            this._lbRubriquePaiePartiel.AutoEllipsis = true;
            this._lbRubriquePaiePartiel.AutoSize = true;
            this._lbRubriquePaiePartiel.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbRubriquePaiePartiel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbRubriquePaiePartiel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbRubriquePaiePartiel.Location = new System.Drawing.Point(8, 42);
            this._lbRubriquePaiePartiel.Name = "_lbRubriquePaiePartiel";
            this._lbRubriquePaiePartiel.Size = new System.Drawing.Size(131, 14);
            this._lbRubriquePaiePartiel.TabIndex = 2;
            this._lbRubriquePaiePartiel.Text = "Code Rubrique de paie";
            // 
            // _tbRubriquePaiePartiel
            // 
            this._tbRubriquePaiePartiel.CbAssocie = this._cbRubriquesPaiePartiel;
            this._tbRubriquePaiePartiel.DecimalKeepZero = false;
            this._tbRubriquePaiePartiel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbRubriquePaiePartiel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbRubriquePaiePartiel.Location = new System.Drawing.Point(268, 39);
            this._tbRubriquePaiePartiel.Name = "_tbRubriquePaiePartiel";
            this._tbRubriquePaiePartiel.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbRubriquePaiePartiel.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbRubriquePaiePartiel.ProprieteAssociee = "Libelle";
            this._tbRubriquePaiePartiel.Size = new System.Drawing.Size(334, 22);
            this._tbRubriquePaiePartiel.TabIndex = 13;
            this._tbRubriquePaiePartiel.TbAssocie = null;
            this._tbRubriquePaiePartiel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbRubriquesPaiePartiel
            // 
            this._cbRubriquesPaiePartiel.Classe = PaieCBListe.ClasseType.Rubrique;
            this._cbRubriquesPaiePartiel.CustomStyle = PaieCBListe.PaieStyle.None;
            this._cbRubriquesPaiePartiel.DataSourceExterne = null;
            _cbRubriquesPaiePartiel_DesignTimeLayout.LayoutString = resources.GetString("_cbRubriquesPaiePartiel_DesignTimeLayout.LayoutString");
            this._cbRubriquesPaiePartiel.DesignTimeLayout = _cbRubriquesPaiePartiel_DesignTimeLayout;
            this._cbRubriquesPaiePartiel.DisplayMember = "Label";
            this._cbRubriquesPaiePartiel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbRubriquesPaiePartiel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._cbRubriquesPaiePartiel.Location = new System.Drawing.Point(179, 39);
            this._cbRubriquesPaiePartiel.Name = "_cbRubriquesPaiePartiel";
            this._cbRubriquesPaiePartiel.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbRubriquesPaiePartiel.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbRubriquesPaiePartiel.SelectedIndex = -1;
            this._cbRubriquesPaiePartiel.SelectedItem = null;
            this._cbRubriquesPaiePartiel.SelectInDataSource = true;
            this._cbRubriquesPaiePartiel.Size = new System.Drawing.Size(83, 22);
            this._cbRubriquesPaiePartiel.TabIndex = 3;
            this._cbRubriquesPaiePartiel.ValueMember = "InstanceId";
            this._cbRubriquesPaiePartiel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbRubriquesPaiePartiel.ValueChanged += new System.EventHandler(this.cbRubriquesPaiePartiel_ValueChanged);
            // 
            // _lbEmplacementGeneration
            // 
            this._lbEmplacementGeneration.AutoEllipsis = true;
            this._lbEmplacementGeneration.AutoSize = true;
            this._lbEmplacementGeneration.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEmplacementGeneration.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEmplacementGeneration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEmplacementGeneration.Location = new System.Drawing.Point(8, 69);
            this._lbEmplacementGeneration.Name = "_lbEmplacementGeneration";
            this._lbEmplacementGeneration.Size = new System.Drawing.Size(162, 14);
            this._lbEmplacementGeneration.TabIndex = 5;
            this._lbEmplacementGeneration.Text = "Emplacement de génération";
            // 
            // _btFichier
            // 
            this._btFichier.ActionBindingSource = this.BindingSource;
            this._btFichier.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._btFichier.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this._btFichier.Location = new System.Drawing.Point(608, 65);
            this._btFichier.Name = "_btFichier";
            this._btFichier.Size = new System.Drawing.Size(23, 23);
            this._btFichier.TabIndex = 7;
            this._btFichier.Text = "...";
            this._btFichier.UseThemes = false;
            this._btFichier.Click += new System.EventHandler(this._btFichier_Click);
            // 
            // _tbFichier
            // 
            this._tbFichier.DecimalKeepZero = false;
            this._tbFichier.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbFichier.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbFichier.Location = new System.Drawing.Point(179, 66);
            this._tbFichier.Name = "_tbFichier";
            this._tbFichier.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbFichier.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbFichier.Size = new System.Drawing.Size(423, 22);
            this._tbFichier.TabIndex = 6;
            this._tbFichier.TbAssocie = null;
            this._tbFichier.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbMoisReference
            // 
            this._lbMoisReference.AutoEllipsis = true;
            this._lbMoisReference.AutoSize = true;
            this._lbMoisReference.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbMoisReference.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbMoisReference.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbMoisReference.Location = new System.Drawing.Point(8, 16);
            this._lbMoisReference.Name = "_lbMoisReference";
            this._lbMoisReference.Size = new System.Drawing.Size(48, 14);
            this._lbMoisReference.TabIndex = 0;
            this._lbMoisReference.Text = "Période";
            // 
            // _dpMoisReference
            // 
            this._dpMoisReference.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpMoisReference.Location = new System.Drawing.Point(179, 13);
            this._dpMoisReference.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpMoisReference.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpMoisReference.Name = "_dpMoisReference";
            this._dpMoisReference.NullButtonText = "Aucune";
            this._dpMoisReference.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._dpMoisReference.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._dpMoisReference.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
            this._dpMoisReference.Size = new System.Drawing.Size(84, 20);
            this._dpMoisReference.TabIndex = 1;
            this._dpMoisReference.TodayButtonText = "Aujourd\'hui";
            this._dpMoisReference.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _lbRubriquesPaiePartiel
            //
            this._lbRubriquesPaiePartiel.AutoEllipsis = true;
            this._lbRubriquesPaiePartiel.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbRubriquesPaiePartiel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._lbRubriquesPaiePartiel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbRubriquesPaiePartiel.Location = new System.Drawing.Point(0, 0);
            this._lbRubriquesPaiePartiel.Name = "_lbRubriquesPaiePartiel";
            this._lbRubriquesPaiePartiel.Size = new System.Drawing.Size(100, 23);
            this._lbRubriquesPaiePartiel.TabIndex = 0;
            // 
            // ActivitePartielleSalarie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 262);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivitePartielleSalarie";
            this.Text = "Form1";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnActivitePartielle.PnContenu.ResumeLayout(false);
            this._pnActivitePartielle.ResumeLayout(false);
            this._pnSelectionDonnees.ResumeLayout(false);
            this._pnSelectionDonnees.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbRubriquesPaiePartiel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private PaieCollapsiblePanel _pnActivitePartielle;
        private PaiePanelNew _pnSelectionDonnees;
        private PaieCBDate _dpMoisReference;
        private PaieLabelNew _lbMoisReference;
        private PaieLabelNew _lbRubriquesPaiePartiel;
        private PaieTextBox _tbRubriquePaiePartiel;
        private PaieLabelNew _lbEmplacementGeneration;
        private PaieButton _btFichier;
        private PaieTextBox _tbFichier;
        private PaieLabelNew _lbRubriquePaiePartiel;
        private PaieCBListe _cbRubriquesPaiePartiel;
    
    
    }
}
