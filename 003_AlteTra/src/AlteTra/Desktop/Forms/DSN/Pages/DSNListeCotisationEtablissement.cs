/*
 * Shows establishment contribution records (CotisationEtablissementDSNBindingObject) as a modal
 * list with one grid that can filter, add, edit, delete and import rows. Import runs the import
 * wizard for DSN contributions, then reloads the grid's data. Ecran gives the base class
 * DSNCotisationEtablissement as its screen type, and only the Liste grid is registered for layout
 * saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using AlteTra.Report.BindingObjects;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.Desktop.Forms.DADSU.Import;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;

namespace AlteTra.Desktop.Forms.DSN.Pages {
    internal class DSNListeCotisationEtablissement : PaieListe {
        private System.ComponentModel.IContainer components;

        override public PaieGrille[] GrillesRegisteredForSaveLayout {
            get {
                return new PaieGrille[] {
                    Liste
                };
            }
        } 

        public DSNListeCotisationEtablissement() : this(null) {
            InitializeComponent();
        }

        private DSNListeCotisationEtablissement(PaieForm owner) : base(owner, false) {
            InitializeComponent();
            // Each combined flag turns on one grid action, including Importer, which calls the
            // ImporterLignes callback set next.
            Liste.Actions = (AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Filtre | AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Ajouter | AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Modifier | AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Supprimer | AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Importer);
            Liste.ImporterLignes = new PaieGrille.ImporterLigneEvent(this.ImporterLignes);
            BindingSource.DataSourceType = typeof(CotisationEtablissementDSNBindingObject);
        }

        /// <summary>
        /// The wizard call is modal, so LoadDataSource runs only after the wizard closes and then
        /// picks up any imported rows.
        /// </summary>
        private void ImporterLignes() {
            ImportWizard.AfficheModale(MainImportHelper.ClassToImport.Cotisation_DSN, this);
            LoadDataSource();
        }

        /// <summary>
        /// The using block disposes the form once the modal dialog returns.
        /// </summary>
        public static void AfficheModale(PaieForm owner) {
            using (DSNListeCotisationEtablissement dsnListeVersementForm = new DSNListeCotisationEtablissement(owner)) {
                if (dsnListeVersementForm != null && !dsnListeVersementForm.IsDisposed) {
                    dsnListeVersementForm.ShowDialog();
                }
            }
        }

        override protected Type Ecran {
            get {
                return typeof(DSNCotisationEtablissement);
            }
        }

        override protected void UpdateFormLayout(Dictionary<string, object> dictionaryLayout) {
            if (dictionaryLayout != null) {
                if (dictionaryLayout.ContainsKey("Filtre")) {
                }
            }
        }

        override protected void InitValeursFormLayout(Dictionary<string, object> dictionaryLayout) {
            if (dictionaryLayout != null) {
                if (dictionaryLayout.ContainsKey("Filtre")) {
                }
            }
        }

        private void BindingSource_CurrentChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Disposes the designer-created components, then lets the base form release the rest.
        /// </summary>
        override protected void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            GridEXLayout listeLayout = new GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNListeCotisationEtablissement));
            PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)BindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Liste).BeginInit();
            PnContenu.SuspendLayout();
            this.SuspendLayout();
            BindingSource.DataSource = typeof(CotisationEtablissementDSNBindingObject);
            BindingSource.DataSourceType = typeof(CotisationEtablissementDSNBindingObject);
            BindingSource.CurrentChanged += new EventHandler(this.BindingSource_CurrentChanged);
            listeLayout.LayoutString = resources.GetString("Liste_DesignTimeLayout.LayoutString");
            Liste.DesignTimeLayout = listeLayout;
            Liste.Size = new System.Drawing.Size(651, 139);
            PnFiltres.Location = new System.Drawing.Point(1, 1);
            PnFiltres.Size = new System.Drawing.Size(651, 37);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 289);
            this.Name = "DSNListeVersements";
            this.Text = "";
            this.Title = "";
            this.Titre = "Liste des cotisations des Etablissements";
            PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)BindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)Liste).EndInit();
            PnContenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
