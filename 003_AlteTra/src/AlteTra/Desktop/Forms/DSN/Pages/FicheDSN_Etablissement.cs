/*
 * Declares the DSN page that shows one establishment. Assigning Etablissement rebinds
 * BindingSource to the new object and calls ActualiseInfos(false), after which Titre shows its
 * RaisonSociale. The constructor hides PnPages once the designer setup has run, and group
 * filtering hides the panels of three S21 rubriques.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.DSN.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class FicheDSN_Etablissement : DSNFicheControl
    {
        private FDSNEtablissement _etablissement;
        private System.ComponentModel.IContainer components;

        public FDSNEtablissement Etablissement
        {
            get
            {
                return _etablissement;
            }
            set
            {
                // Assigning the same instance again does nothing, so rebinding and refresh happen
                // only on a real change. Assigning null still rebinds the source to null.
                if (_etablissement != value)
                {
                    _etablissement = value;
                    BindingSource.DataSource = _etablissement;
                    ActualiseInfos(false);
                }
            }
        }

        protected override bool DoFiltreAffichagePages
        {
            get
            {
                return true;
            }
        }

        public override string Titre
        {
            get
            {
                // A fixed label is used while no establishment is set.
                if (Etablissement == null)
                    return "Etablissement";
                return Etablissement.RaisonSociale;
            }
        }

        private FicheDSN_Etablissement()
            : this(null, NatureDSN.Normale)
        {
        }

        public FicheDSN_Etablissement(PaieRibbonPage page, NatureDSN nature)
            : base(page)
        {
            InitializeComponent();
            PnPages.Visible = false;
        }

        protected override void FiltreRubriquesPage(DADSU_GroupePanel groupePanel)
        {
            // Because | binds tighter than &&, the null check guards all three comparisons. A null
            // panel is skipped, and a panel numbered S21.G00.20, .22 or .23 is hidden.
            if (groupePanel != null && groupePanel.Rubrique.Numero == "S21.G00.22"
                | groupePanel.Rubrique.Numero == "S21.G00.20" | groupePanel.Rubrique.Numero == "S21.G00.23")
                groupePanel.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSourceType = typeof(AlteTra.CalculsDADSU.Fiches.FEtablissement);
            // 
            // PnTools
            // 
            this.PnTools.Location = new System.Drawing.Point(0, 61);
            this.PnTools.Size = new System.Drawing.Size(535, 54);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Location = new System.Drawing.Point(0, 115);
            this.PanelContenuFiche.Size = new System.Drawing.Size(535, 35);
            // 
            // FicheDSN_Etablissement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FicheDSN_Etablissement";
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
