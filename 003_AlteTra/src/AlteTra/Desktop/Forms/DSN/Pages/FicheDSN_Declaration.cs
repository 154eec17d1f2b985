/*
 * Declares the DSN fiche page titled "Déclaration", built on DSNFicheControl. It hides the group
 * panels of eight S89 rubriques, but it excludes only four of them (S89.G00.91 to .94) from the
 * visible pages, so the panels for 32, 33, 35 and 43 are hidden while those rubriques still count
 * as visible pages. The designer setup only creates the component container and sets font scaling.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.DSN.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class FicheDSN_Declaration : DSNFicheControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Chains to the page constructor with a null page.
        /// </summary>
        private FicheDSN_Declaration()
            : this(null)
        {
        }

        public FicheDSN_Declaration(PaieRibbonPage page)
            : base(page)
        {
            InitializeComponent();
        }

        protected override bool DoFiltreAffichagePages
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// A panel whose rubrique number matches one of the eight listed values is hidden. Any
        /// other panel keeps its current visibility, since nothing here sets it back to true.
        /// </summary>
        protected override void FiltreRubriquesPage(DADSU_GroupePanel groupePanel)
        {
            if (groupePanel.Rubrique.Numero == "S89.G00.32" || groupePanel.Rubrique.Numero == "S89.G00.33" 
                || groupePanel.Rubrique.Numero == "S89.G00.35" || groupePanel.Rubrique.Numero == "S89.G00.43" 
                || groupePanel.Rubrique.Numero == "S89.G00.91" || groupePanel.Rubrique.Numero == "S89.G00.92"
                || groupePanel.Rubrique.Numero == "S89.G00.93" || groupePanel.Rubrique.Numero == "S89.G00.94")
            {
                groupePanel.Visible = false;
            }
        }

        /// <summary>
        /// Only numbers 91 to 94 are excluded, so S89.G00.32 returns true here even though
        /// FiltreRubriquesPage hides its panel.
        /// </summary>
        public override bool EstVisiblePage(RubriqueGroupe rubrique)
        {
            return rubrique.Numero != "S89.G00.91" && rubrique.Numero != "S89.G00.92"
            && rubrique.Numero != "S89.G00.93" && rubrique.Numero != "S89.G00.94";
        }

        public override string Titre
        {
            get
            {
                return "Déclaration";
            }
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
