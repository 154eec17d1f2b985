/*
 * Lays out the emitter/company page of the new DADS-U wizard as styled panels with no behaviour of
 * its own. InitializeComponent stacks a page title and four sections in the inherited scrolling
 * content panel: declaration emitter, contacts, report recipient and depositor. Each section is a
 * 32-pixel sub-title over a 100-pixel body with a 200-pixel Labels strip on its left. Panels are
 * added bottom-first because WinForms docks the last-added control first, which puts the title at
 * y=10, the first sub-title at y=42, and so on down the page.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    /// <summary>
    /// Flagged as the wizard's last page by the Profile value set at the end of
    /// InitializeComponent.
    /// </summary>
    internal class NouvelleDADSU_Emetteur : PaieWizardPageContenu
    {
        #region Attributs

        private System.ComponentModel.IContainer components;
        private PaiePanel _panelTitrePageEmetteur;
        private PaiePanel _panelTitreEmetteurDeclaration;
        private PaiePanel _panelEmetteurDeclaration;
        private PaiePanel _panelLeftEmetteurDeclaration;
        private PaiePanel _panelContacts;
        private PaiePanel _panelLeftContacts;
        private PaiePanel _panelTitreContacts;
        private PaiePanel _panelDestinataire;
        private PaiePanel _panelLeftDestinataire;
        private PaiePanel _panelTitreDestinataire;
        private PaiePanel _panelDeposant;
        private PaiePanel _panelLeftDeposant;
        private PaiePanel _panelTitreDeposant;
        #endregion

        #region Constructeurs

        public NouvelleDADSU_Emetteur()
        {
            // Cet appel est requis par le Concepteur de Windows Forms.
            InitializeComponent();
        }
        #endregion Constructeurs

        #region Methodes
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this._panelTitrePageEmetteur = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelTitreEmetteurDeclaration = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelEmetteurDeclaration = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelLeftEmetteurDeclaration = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelDeposant = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelLeftDeposant = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelTitreDeposant = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelDestinataire = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelLeftDestinataire = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelTitreDestinataire = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelContacts = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelLeftContacts = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelTitreContacts = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.panelContenuPage.SuspendLayout();
            this._panelEmetteurDeclaration.SuspendLayout();
            this._panelDeposant.SuspendLayout();
            this._panelDestinataire.SuspendLayout();
            this._panelContacts.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContenuPage
            // 
            this.panelContenuPage.AutoScroll = true;
            this.panelContenuPage.Controls.Add(this._panelDeposant);
            this.panelContenuPage.Controls.Add(this._panelTitreDeposant);
            this.panelContenuPage.Controls.Add(this._panelDestinataire);
            this.panelContenuPage.Controls.Add(this._panelTitreDestinataire);
            this.panelContenuPage.Controls.Add(this._panelContacts);
            this.panelContenuPage.Controls.Add(this._panelTitreContacts);
            this.panelContenuPage.Controls.Add(this._panelEmetteurDeclaration);
            this.panelContenuPage.Controls.Add(this._panelTitreEmetteurDeclaration);
            this.panelContenuPage.Controls.Add(this._panelTitrePageEmetteur);
            // 
            // _panelTitrePageEmetteur
            // 
            this._panelTitrePageEmetteur.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this._panelTitrePageEmetteur.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.TitrePageFiche;
            this._panelTitrePageEmetteur.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTitrePageEmetteur.Location = new System.Drawing.Point(10, 10);
            this._panelTitrePageEmetteur.Name = "_panelTitrePageEmetteur";
            this._panelTitrePageEmetteur.Size = new System.Drawing.Size(434, 32);
            this._panelTitrePageEmetteur.TabIndex = 52;
            this._panelTitrePageEmetteur.Titre = "Emetteur / Entreprise";
            // 
            // _panelTitreEmetteurDeclaration
            // 
            this._panelTitreEmetteurDeclaration.BackColor = System.Drawing.Color.White;
            this._panelTitreEmetteurDeclaration.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.SousTitre;
            this._panelTitreEmetteurDeclaration.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTitreEmetteurDeclaration.Location = new System.Drawing.Point(10, 42);
            this._panelTitreEmetteurDeclaration.Name = "_panelTitreEmetteurDeclaration";
            this._panelTitreEmetteurDeclaration.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._panelTitreEmetteurDeclaration.Size = new System.Drawing.Size(434, 32);
            this._panelTitreEmetteurDeclaration.TabIndex = 53;
            this._panelTitreEmetteurDeclaration.Titre = "Emetteur de la déclaration";
            // 
            // _panelEmetteurDeclaration
            // 
            this._panelEmetteurDeclaration.BackColor = System.Drawing.Color.Transparent;
            this._panelEmetteurDeclaration.Controls.Add(this._panelLeftEmetteurDeclaration);
            this._panelEmetteurDeclaration.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelEmetteurDeclaration.Location = new System.Drawing.Point(10, 74);
            this._panelEmetteurDeclaration.Name = "_panelEmetteurDeclaration";
            this._panelEmetteurDeclaration.Size = new System.Drawing.Size(434, 100);
            this._panelEmetteurDeclaration.TabIndex = 54;
            this._panelEmetteurDeclaration.Titre = null;
            // 
            // _panelLeftEmetteurDeclaration
            // 
            this._panelLeftEmetteurDeclaration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this._panelLeftEmetteurDeclaration.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Labels;
            this._panelLeftEmetteurDeclaration.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLeftEmetteurDeclaration.Location = new System.Drawing.Point(0, 0);
            this._panelLeftEmetteurDeclaration.Name = "_panelLeftEmetteurDeclaration";
            this._panelLeftEmetteurDeclaration.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLeftEmetteurDeclaration.Size = new System.Drawing.Size(200, 100);
            this._panelLeftEmetteurDeclaration.TabIndex = 0;
            this._panelLeftEmetteurDeclaration.Titre = null;
            // 
            // _panelDeposant
            // 
            this._panelDeposant.BackColor = System.Drawing.Color.Transparent;
            this._panelDeposant.Controls.Add(this._panelLeftDeposant);
            this._panelDeposant.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelDeposant.Location = new System.Drawing.Point(10, 470);
            this._panelDeposant.Name = "_panelDeposant";
            this._panelDeposant.Size = new System.Drawing.Size(434, 100);
            this._panelDeposant.TabIndex = 60;
            this._panelDeposant.Titre = null;
            // 
            // _panelLeftDeposant
            // 
            this._panelLeftDeposant.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this._panelLeftDeposant.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Labels;
            this._panelLeftDeposant.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLeftDeposant.Location = new System.Drawing.Point(0, 0);
            this._panelLeftDeposant.Name = "_panelLeftDeposant";
            this._panelLeftDeposant.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLeftDeposant.Size = new System.Drawing.Size(200, 100);
            this._panelLeftDeposant.TabIndex = 0;
            this._panelLeftDeposant.Titre = null;
            // 
            // _panelTitreDeposant
            // 
            this._panelTitreDeposant.BackColor = System.Drawing.Color.Transparent;
            this._panelTitreDeposant.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.SousTitre;
            this._panelTitreDeposant.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTitreDeposant.Location = new System.Drawing.Point(10, 438);
            this._panelTitreDeposant.Name = "_panelTitreDeposant";
            this._panelTitreDeposant.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._panelTitreDeposant.Size = new System.Drawing.Size(434, 32);
            this._panelTitreDeposant.TabIndex = 59;
            this._panelTitreDeposant.Titre = "Déposant déclaration de résultat / destinataire";
            // 
            // _panelDestinataire
            // 
            this._panelDestinataire.BackColor = System.Drawing.Color.Transparent;
            this._panelDestinataire.Controls.Add(this._panelLeftDestinataire);
            this._panelDestinataire.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelDestinataire.Location = new System.Drawing.Point(10, 338);
            this._panelDestinataire.Name = "_panelDestinataire";
            this._panelDestinataire.Size = new System.Drawing.Size(434, 100);
            this._panelDestinataire.TabIndex = 58;
            this._panelDestinataire.Titre = null;
            // 
            // _panelLeftDestinataire
            // 
            this._panelLeftDestinataire.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this._panelLeftDestinataire.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Labels;
            this._panelLeftDestinataire.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLeftDestinataire.Location = new System.Drawing.Point(0, 0);
            this._panelLeftDestinataire.Name = "_panelLeftDestinataire";
            this._panelLeftDestinataire.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLeftDestinataire.Size = new System.Drawing.Size(200, 100);
            this._panelLeftDestinataire.TabIndex = 0;
            this._panelLeftDestinataire.Titre = null;
            // 
            // _panelTitreDestinataire
            // 
            this._panelTitreDestinataire.BackColor = System.Drawing.Color.Transparent;
            this._panelTitreDestinataire.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.SousTitre;
            this._panelTitreDestinataire.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTitreDestinataire.Location = new System.Drawing.Point(10, 306);
            this._panelTitreDestinataire.Name = "_panelTitreDestinataire";
            this._panelTitreDestinataire.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._panelTitreDestinataire.Size = new System.Drawing.Size(434, 32);
            this._panelTitreDestinataire.TabIndex = 57;
            this._panelTitreDestinataire.Titre = "Destinataire du compte-rendu d\'exploitation";
            // 
            // _panelContacts
            // 
            this._panelContacts.BackColor = System.Drawing.Color.Transparent;
            this._panelContacts.Controls.Add(this._panelLeftContacts);
            this._panelContacts.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelContacts.Location = new System.Drawing.Point(10, 206);
            this._panelContacts.Name = "_panelContacts";
            this._panelContacts.Size = new System.Drawing.Size(434, 100);
            this._panelContacts.TabIndex = 56;
            this._panelContacts.Titre = null;
            // 
            // _panelLeftContacts
            // 
            this._panelLeftContacts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this._panelLeftContacts.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Labels;
            this._panelLeftContacts.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLeftContacts.Location = new System.Drawing.Point(0, 0);
            this._panelLeftContacts.Name = "_panelLeftContacts";
            this._panelLeftContacts.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLeftContacts.Size = new System.Drawing.Size(200, 100);
            this._panelLeftContacts.TabIndex = 0;
            this._panelLeftContacts.Titre = null;
            // 
            // _panelTitreContacts
            // 
            this._panelTitreContacts.BackColor = System.Drawing.Color.Transparent;
            this._panelTitreContacts.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.SousTitre;
            this._panelTitreContacts.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTitreContacts.Location = new System.Drawing.Point(10, 174);
            this._panelTitreContacts.Name = "_panelTitreContacts";
            this._panelTitreContacts.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._panelTitreContacts.Size = new System.Drawing.Size(434, 32);
            this._panelTitreContacts.TabIndex = 55;
            this._panelTitreContacts.Titre = "Contacts émetteur";
            // 
            // NouvelleDADSU_Emetteur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NouvelleDADSU_Emetteur";
            this.Profile = AlteTra.Desktop.Forms.Tools.PaieWizardPageContenu.PageProfile.LastPage;
            this.panelContenuPage.ResumeLayout(false);
            this._panelEmetteurDeclaration.ResumeLayout(false);
            this._panelDeposant.ResumeLayout(false);
            this._panelDestinataire.ResumeLayout(false);
            this._panelContacts.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
