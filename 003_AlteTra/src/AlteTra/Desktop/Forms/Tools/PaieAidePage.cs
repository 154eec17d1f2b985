/*
 * Shows help text in a small window. Callers set the heading through Titre and choose the text
 * with SetNumeroRubrique, which fills a read-only rich text box from
 * DADSUBase.GetTexteAideRubrique for a given version and number. The constructor builds the nested
 * panels first: a title strip docked at the top and a message panel filling the rest.
 */
using System;
using System.Windows.Forms;
using AlteTra.Winforms.Controls;
using System.Drawing;
using System.ComponentModel;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Desktop.Forms.Tools
{
    internal class PaieAidePage : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private PaiePanel _panelBordureContenu;
        private PaiePanel _panelContenu;
        private PaiePanel _panelTitre;
        private PaiePanel _panelMessage;
        private System.Windows.Forms.RichTextBox rtbMessage;
        
        /// <summary>
        /// Write-only, so callers can set the heading but never read it back.
        /// </summary>
        public string Titre
        {
            set
            {
                _panelTitre.Titre = value;

            }
        }

        public void SetNumeroRubrique( string version , string numero )
        {
            // Each call replaces the whole text.
            rtbMessage.Text = DADSUBase.GetTexteAideRubrique( version, numero, true ); 
        }

        public PaieAidePage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates rtbMessage; before that the field is
            // null.
            rtbMessage.BackColor = CstColors.HelpBackColor;
            this.Icon = CstIcons.Logo_DS;
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaieAidePage));
            this._panelBordureContenu = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelContenu = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelMessage = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.rtbMessage = new System.Windows.Forms.RichTextBox();
            this._panelTitre = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelBordureContenu.SuspendLayout();
            this._panelContenu.SuspendLayout();
            this._panelMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelBordureContenu
            // 
            this._panelBordureContenu.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this._panelBordureContenu.Controls.Add(this._panelContenu);
            this._panelBordureContenu.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Help;
            this._panelBordureContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelBordureContenu.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._panelBordureContenu.Image = null;
            this._panelBordureContenu.Location = new System.Drawing.Point(0, 0);
            this._panelBordureContenu.Name = "_panelBordureContenu";
            this._panelBordureContenu.PanelAOuvrirFermer = null;
            this._panelBordureContenu.Selected = false;
            this._panelBordureContenu.Size = new System.Drawing.Size(405, 346);
            this._panelBordureContenu.TabIndex = 0;
            this._panelBordureContenu.Titre = null;
            // 
            // _panelContenu
            // 
            this._panelContenu.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this._panelContenu.Controls.Add(this._panelMessage);
            this._panelContenu.Controls.Add(this._panelTitre);
            this._panelContenu.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Help;
            this._panelContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelContenu.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._panelContenu.Image = null;
            this._panelContenu.Location = new System.Drawing.Point(0, 0);
            this._panelContenu.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this._panelContenu.Name = "_panelContenu";
            this._panelContenu.PanelAOuvrirFermer = null;
            this._panelContenu.Selected = false;
            this._panelContenu.Size = new System.Drawing.Size(405, 346);
            this._panelContenu.TabIndex = 0;
            this._panelContenu.Titre = null;
            // 
            // _panelMessage
            // 
            this._panelMessage.BackColor = System.Drawing.Color.Transparent;
            this._panelMessage.Controls.Add(this.rtbMessage);
            this._panelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelMessage.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._panelMessage.Image = null;
            this._panelMessage.Location = new System.Drawing.Point(0, 32);
            this._panelMessage.Name = "_panelMessage";
            this._panelMessage.Padding = new System.Windows.Forms.Padding(20, 20, 20, 20);
            this._panelMessage.PanelAOuvrirFermer = null;
            this._panelMessage.Selected = false;
            this._panelMessage.Size = new System.Drawing.Size(405, 314);
            this._panelMessage.TabIndex = 2;
            this._panelMessage.Titre = null;
            // 
            // rtbMessage
            // 
            this.rtbMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbMessage.Location = new System.Drawing.Point(20, 20);
            this.rtbMessage.Name = "rtbMessage";
            this.rtbMessage.ReadOnly = true;
            this.rtbMessage.Size = new System.Drawing.Size(365, 274);
            this.rtbMessage.TabIndex = 2;
            this.rtbMessage.Text = "";
            // 
            // _panelTitre
            // 
            this._panelTitre.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this._panelTitre.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.TitrePageFiche;
            this._panelTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTitre.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._panelTitre.Image = null;
            this._panelTitre.Location = new System.Drawing.Point(0, 0);
            this._panelTitre.Name = "_panelTitre";
            this._panelTitre.PanelAOuvrirFermer = null;
            this._panelTitre.Selected = false;
            this._panelTitre.Size = new System.Drawing.Size(405, 32);
            this._panelTitre.TabIndex = 0;
            this._panelTitre.Titre = null;
            // 
            // PaieAidePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 346);
            this.Controls.Add(this._panelBordureContenu);
            this.Name = "PaieAidePage";
            this.Text = "Aide ...";
            this._panelBordureContenu.ResumeLayout(false);
            this._panelContenu.ResumeLayout(false);
            this._panelMessage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
