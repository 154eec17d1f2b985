using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.Commun.Pages
{
    partial class APropos
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PaieTextBox _tbAvertissement;
        private PaieTextBox _tbVersionLogiciel;
        private PaieButton _btMore;
        private PaieButton _btMentionsLegales;
        private System.Windows.Forms.Label labelIDDN;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(APropos));
            this._tbVersionLogiciel = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbAvertissement = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._btMore = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btMentionsLegales = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.labelIDDN = new System.Windows.Forms.Label();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this.labelIDDN);
            this.PnFicheContainer.Controls.Add(this._btMentionsLegales);
            this.PnFicheContainer.Controls.Add(this._btMore);
            this.PnFicheContainer.Controls.Add(this._tbAvertissement);
            this.PnFicheContainer.Controls.Add(this._tbVersionLogiciel);
            this.PnFicheContainer.Size = new System.Drawing.Size(559, 213);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(579, 213);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 213);
            this.PnActions.Size = new System.Drawing.Size(579, 50);
            // 
            // _tbVersionLogiciel
            // 
            this._tbVersionLogiciel.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.MultilineLabel;
            this._tbVersionLogiciel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbVersionLogiciel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbVersionLogiciel.Location = new System.Drawing.Point(41, 28);
            this._tbVersionLogiciel.Name = "_tbVersionLogiciel";
            this._tbVersionLogiciel.Size = new System.Drawing.Size(484, 22);
            this._tbVersionLogiciel.TabIndex = 1;
            this._tbVersionLogiciel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
            // 
            // _tbAvertissement
            // 
            this._tbAvertissement.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.MultilineLabel;
            this._tbAvertissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbAvertissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbAvertissement.Location = new System.Drawing.Point(41, 85);
            this._tbAvertissement.Multiline = true;
            this._tbAvertissement.Name = "_tbAvertissement";
            this._tbAvertissement.Size = new System.Drawing.Size(484, 94);
            this._tbAvertissement.TabIndex = 2;
            this._tbAvertissement.Text = resources.GetString("_tbAvertissement.Text");
            this._tbAvertissement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
            // 
            // _btMore
            // 
            this._btMore.ActionBindingSource = this.BindingSource;
            this._btMore.Location = new System.Drawing.Point(13, 27);
            this._btMore.Name = "_btMore";
            this._btMore.Size = new System.Drawing.Size(23, 23);
            this._btMore.TabIndex = 3;
            this._btMore.Text = "...";
            this._btMore.Click += new System.EventHandler(this._btMore_Click);
            // 
            // _btMentionsLegales
            // 
            this._btMentionsLegales.ActionBindingSource = this.BindingSource;
            this._btMentionsLegales.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Link;
            this._btMentionsLegales.Location = new System.Drawing.Point(41, 184);
            this._btMentionsLegales.Name = "_btMentionsLegales";
            this._btMentionsLegales.Size = new System.Drawing.Size(171, 23);
            this._btMentionsLegales.TabIndex = 4;
            this._btMentionsLegales.Text = "Afficher les mentions légales";
            this._btMentionsLegales.Click += new System.EventHandler(this._btMentionsLegales_Click);
            // 
            // labelIDDN
            // 
            this.labelIDDN.AutoSize = true;
            this.labelIDDN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.labelIDDN.Location = new System.Drawing.Point(41, 55);
            this.labelIDDN.Name = "labelIDDN";
            this.labelIDDN.Size = new System.Drawing.Size(244, 13);
            this.labelIDDN.TabIndex = 5;
            this.labelIDDN.Text = "N° IDDN Abrégé : IDDN.FR.001.190017.xxx.2016";
            // 
            // APropos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 323);
            this.Name = "APropos";
            this.Text = "APropos";
            this.PnFicheContainer.ResumeLayout(false);
            this.PnFicheContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
