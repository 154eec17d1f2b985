/*
 * Shows a read-only summary of one payroll item: the inherited ResumeBindingSource is typed to
 * RubriqueBindingObject, the title label binds to its Label, and four read-only text boxes bind to
 * Code, Libelle and two localized labels. Until a current item is bound, the title reads "Aucune
 * donnée à afficher".
 */
using AlteTra.Desktop.Forms.Tools;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    /// <summary>
    /// Fenêtre résumé des Rubrique de paie.
    /// </summary>
    internal class ResumeRubrique : ResumeControl
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public ResumeRubrique()
        {
            InitializeComponent();
            // Stores the FicheRubrique type itself, not an instance.
            Ecran = typeof(FicheRubrique);
        }

        #region Méthodes

        #region Overrides

        /// <summary>
        /// On nettoie nos resources.
        /// </summary>
        /// <param name="disposing">Disposing</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components here, so it stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called on both paths so that the base class releases its own controls.
            base.Dispose(disposing);
        }

        #endregion Overrides

        #endregion Méthodes

        #region Code généré par le Concepteur de Windows Forms

        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this._lbCode = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbLibelle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbSens = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbType = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbCode = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbLibelle = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbSens = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbType = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ResumeBindingSource)).BeginInit();
            this.panelContenuBordure.SuspendLayout();
            this.panelContenu.SuspendLayout();
            this.SuspendLayout();
            //
            // ResumeBindingSource
            //
            this.ResumeBindingSource.DataSource = typeof(RubriqueBindingObject);
            this.ResumeBindingSource.DataSourceType = typeof(RubriqueBindingObject);
            //
            // ResumeRubrique.Label
            //
            this.labelTitre.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "Label", true));
            this.labelTitre.Size = new System.Drawing.Size(200, 22);
            this.labelTitre.Text = "Aucune donnée à afficher";
            //
            // panelContenu
            //
            this.panelContenu.Controls.Add(this._tbSens);
            this.panelContenu.Controls.Add(this._lbType);
            this.panelContenu.Controls.Add(this._tbType);
            this.panelContenu.Controls.Add(this._lbSens);
            this.panelContenu.Controls.Add(this._tbLibelle);
            this.panelContenu.Controls.Add(this._lbLibelle);
            this.panelContenu.Controls.Add(this._tbCode);
            this.panelContenu.Controls.Add(this._lbCode);
            //
            // _lbCode
            //
            this._lbCode.AutoSize = true;
            this._lbCode.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbCode.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbCode.Location = new System.Drawing.Point(51, 64);
            this._lbCode.Name = "_lbCode";
            this._lbCode.Size = new System.Drawing.Size(32, 13);
            this._lbCode.TabIndex = 3;
            this._lbCode.Text = "Code";
            //
            // _lbLibelle
            //
            this._lbLibelle.AutoSize = true;
            this._lbLibelle.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbLibelle.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbLibelle.Location = new System.Drawing.Point(51, 99);
            this._lbLibelle.Name = "_lbLibelle";
            this._lbLibelle.Size = new System.Drawing.Size(36, 13);
            this._lbLibelle.TabIndex = 4;
            this._lbLibelle.Text = "Libellé";
            //
            // _lbSens
            //
            this._lbSens.AutoSize = true;
            this._lbSens.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbSens.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbSens.Location = new System.Drawing.Point(51, 136);
            this._lbSens.Name = "_lbSens";
            this._lbSens.Size = new System.Drawing.Size(30, 13);
            this._lbSens.TabIndex = 5;
            this._lbSens.Text = "Sens";
            //
            // _lbType
            //
            this._lbType.AutoSize = true;
            this._lbType.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbType.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbType.Location = new System.Drawing.Point(51, 176);
            this._lbType.Name = "_lbType";
            this._lbType.Size = new System.Drawing.Size(31, 13);
            this._lbType.TabIndex = 6;
            this._lbType.Text = "Type";
            //
            // _tbCode
            //
            this._tbCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this._tbCode.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
            this._tbCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "Code", true));
            this._tbCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this._tbCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._tbCode.Location = new System.Drawing.Point(149, 61);
            this._tbCode.Name = "_tbCode";
            this._tbCode.ReadOnly = true;
            this._tbCode.Size = new System.Drawing.Size(261, 20);
            this._tbCode.TabIndex = 7;
            this._tbCode.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            //
            // _tbLibelle
            //
            this._tbLibelle.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
            this._tbLibelle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "Libelle", true));
            this._tbLibelle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this._tbLibelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._tbLibelle.Location = new System.Drawing.Point(149, 96);
            this._tbLibelle.Name = "_tbLibelle";
            this._tbLibelle.ReadOnly = true;
            this._tbLibelle.Size = new System.Drawing.Size(261, 20);
            this._tbLibelle.TabIndex = 8;
            this._tbLibelle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            //
            // _tbSens
            //
            this._tbSens.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
            this._tbSens.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "SensLocalizedLabel", true));
            this._tbSens.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this._tbSens.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._tbSens.Location = new System.Drawing.Point(149, 133);
            this._tbSens.Name = "_tbSens";
            this._tbSens.ReadOnly = true;
            this._tbSens.Size = new System.Drawing.Size(261, 20);
            this._tbSens.TabIndex = 9;
            this._tbSens.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            //
            // _tbType
            //
            this._tbType.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
            this._tbType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "TypeRubriqueLocalizedLabel", true));
            this._tbType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this._tbType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._tbType.Location = new System.Drawing.Point(149, 173);
            this._tbType.Name = "_tbType";
            this._tbType.ReadOnly = true;
            this._tbType.Size = new System.Drawing.Size(261, 20);
            this._tbType.TabIndex = 10;
            this._tbType.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            //
            // ResumeRubrique
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ResumeRubrique";
            ((System.ComponentModel.ISupportInitialize)(this.ResumeBindingSource)).EndInit();
            this.panelContenuBordure.ResumeLayout(false);
            this.panelContenu.ResumeLayout(false);
            this.panelContenu.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The Sens and Type boxes bind to the localized label properties rather than to raw
        /// values.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbSens;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbLibelle;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbCode;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbCode;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbType;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbSens;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbLibelle;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbType;
    }
}
