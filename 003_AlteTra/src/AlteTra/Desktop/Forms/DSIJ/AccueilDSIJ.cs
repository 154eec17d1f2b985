/*
 * Lays out the DSIJ home menu as a form holding six menu item controls in two columns. Once
 * loaded, it shows the dossier item only when the payroll declaration setting is DSIJ, and it sets
 * the menu title.
 */
using AlteTra.Desktop.Forms.DSIJ.MenuItems;
using AlteTra.Desktop.Forms.Dossier.MenuItems;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DSIJ
{
    internal class AccueilDSIJ : Forms.Tools.MenuForm
    {
        private System.ComponentModel.IContainer components = null;
        private Dossier_MenuItem menuItemDossierDSIJ;
        private NouvelleDSIJ_MenuItem menuItemNouvelleDSIJ;
        private AssistantDSIJ_MenuItem menuItemAssistantDSIJ;
        private HistoriquesDSIJ_MenuItem menuItemHistoriquesDSIJ;
        private ParametrageDSIJ_MenuItem menuItemParametrageDSIJ;
        private SuiviDSIJ_MenuItem menuItemEnvoiMultipleDSIJ;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuItemDossierDSIJ = new Dossier.MenuItems.Dossier_MenuItem();
            this.menuItemNouvelleDSIJ = new MenuItems.NouvelleDSIJ_MenuItem();
            this.menuItemAssistantDSIJ = new MenuItems.AssistantDSIJ_MenuItem();
            this.menuItemHistoriquesDSIJ = new MenuItems.HistoriquesDSIJ_MenuItem();
            this.menuItemParametrageDSIJ = new MenuItems.ParametrageDSIJ_MenuItem();
            this.menuItemEnvoiMultipleDSIJ = new MenuItems.SuiviDSIJ_MenuItem();
            base.SuspendLayout();
            this.menuItemDossierDSIJ.AutoSize = true;
            this.menuItemDossierDSIJ.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.menuItemDossierDSIJ.Location = new System.Drawing.Point(568, 318);
            this.menuItemDossierDSIJ.Name = "menuItemDossierDSIJ";
            this.menuItemDossierDSIJ.Padding = new System.Windows.Forms.Padding(5);
            this.menuItemDossierDSIJ.Size = new System.Drawing.Size(278, 161);
            this.menuItemDossierDSIJ.TabIndex = 10;            
            this.menuItemNouvelleDSIJ.AutoSize = true;
            this.menuItemNouvelleDSIJ.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.menuItemNouvelleDSIJ.Location = new System.Drawing.Point(224, 87);
            this.menuItemNouvelleDSIJ.Name = "menuItemNouvelleDSIJ";
            this.menuItemNouvelleDSIJ.Padding = new System.Windows.Forms.Padding(5);
            this.menuItemNouvelleDSIJ.Size = new System.Drawing.Size(315, 100);
            this.menuItemNouvelleDSIJ.TabIndex = 11;            
            this.menuItemAssistantDSIJ.AutoSize = true;
            this.menuItemAssistantDSIJ.Location = new System.Drawing.Point(224, 210);
            this.menuItemAssistantDSIJ.Name = "menuItemAssistantDSIJ";
            this.menuItemAssistantDSIJ.Size = new System.Drawing.Size(315, 78);
            this.menuItemAssistantDSIJ.TabIndex = 12;            
            this.menuItemHistoriquesDSIJ.AutoSize = true;
            this.menuItemHistoriquesDSIJ.Location = new System.Drawing.Point(568, 87);
            this.menuItemHistoriquesDSIJ.Name = "menuItemHistoriquesDSIJ";
            this.menuItemHistoriquesDSIJ.Size = new System.Drawing.Size(278, 74);
            this.menuItemHistoriquesDSIJ.TabIndex = 13;            
            this.menuItemParametrageDSIJ.AutoSize = true;
            this.menuItemParametrageDSIJ.Location = new System.Drawing.Point(568, 210);
            this.menuItemParametrageDSIJ.Name = "menuItemParametrageDSIJ";
            this.menuItemParametrageDSIJ.Size = new System.Drawing.Size(278, 102);
            this.menuItemParametrageDSIJ.TabIndex = 14;            
            this.menuItemEnvoiMultipleDSIJ.AutoSize = true;
            this.menuItemEnvoiMultipleDSIJ.Location = new System.Drawing.Point(224, 318);
            this.menuItemEnvoiMultipleDSIJ.Name = "menuItemEnvoiMultipleDSIJ";
            this.menuItemEnvoiMultipleDSIJ.Size = new System.Drawing.Size(315, 78);
            this.menuItemEnvoiMultipleDSIJ.TabIndex = 15;            
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(858, 521);
            base.Controls.Add(this.menuItemEnvoiMultipleDSIJ);
            base.Controls.Add(this.menuItemParametrageDSIJ);
            base.Controls.Add(this.menuItemHistoriquesDSIJ);
            base.Controls.Add(this.menuItemAssistantDSIJ);
            base.Controls.Add(this.menuItemNouvelleDSIJ);
            base.Controls.Add(this.menuItemDossierDSIJ);
            base.Name = "AccueilDSIJ";
            this.Text = "Accueil";
            base.Controls.SetChildIndex(this.menuItemDossierDSIJ, 0);
            base.Controls.SetChildIndex(this.menuItemNouvelleDSIJ, 0);
            base.Controls.SetChildIndex(this.menuItemAssistantDSIJ, 0);
            base.Controls.SetChildIndex(this.menuItemHistoriquesDSIJ, 0);
            base.Controls.SetChildIndex(this.menuItemParametrageDSIJ, 0);
            base.Controls.SetChildIndex(this.menuItemEnvoiMultipleDSIJ, 0);
            base.ResumeLayout(false);
            base.PerformLayout();

        }

        /// <summary>
        /// Parameterless constructor that forwards a null owner to the main constructor.
        /// </summary>
        private AccueilDSIJ() : this(null) { }

        public AccueilDSIJ(PaieForm owner) : base(owner)
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Read at load time rather than at construction, so the visibility follows the setting
            // as it stands when the form is loaded.
            menuItemDossierDSIJ.Visible = PaieSettings.Declaration == PaieSettings.TypeDeclaration.DSIJ;
            TitreMenuForm = "DSIJ";
        }

    }
}
