/*
 * Shows a modal list of salaried shareholding rows of one kind (Action, Option or
 * BonSouscription), chosen once through typeActionnariatDSN when the form is constructed. That
 * kind selects the binding object type, the grid columns, the grid-name suffix, the entry form,
 * the import class, the list loader and the delete call, so every method branches on the same
 * field. The static AfficheModale creates and shows the form. The period header is seeded in
 * OnLoad and calls UpdateListe when its dates change. Import and delete both end by calling
 * LoadDataSource, which first reads the header's dates back into the fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using static AlteTra.Velnefen.ImportPaie.FlatFileImport.MainImportHelper;
using AlteTra.Desktop.Forms.DADSU.Import;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Report.BindingObjects;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using static AlteTra.Velnefen.ImportPaie.FlatFileImport.MainImportHelper.ImportFileType;
using static AlteTra.Desktop.Forms.Tools.PaieGrille;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class SalarieActionnariatDSN_Liste : PaieListe
    {
        /// <summary>
        /// Column keys that GrilleFiltrageColonneExportee keeps out of the export, whatever their
        /// visibility.
        /// </summary>
        private string[] ListeColonnesNonInformatives = { "Img", "Statut", "Selector", "Initialisee" };
        /// <summary>
        /// The constructor supplies the start value. LoadDataSource then overwrites it from the
        /// period header, so later reloads follow the user's choice.
        /// </summary>
        private UbiDate dateDebutSelection;
        private UbiDate dateFinSelection;
        /// <summary>
        /// Set once in the constructor and never changed. Aucun matches no branch, so the form gets
        /// no columns, no data, no entry form and no import.
        /// </summary>
        private TypeActionnariatDSN typeActionnariatDSN;
        private IContainer components;
        private EnteteSelectionListeFiltrePeriode enteteSelectionListeFiltrePeriode;
        #region Constructeur

        /// <summary>
        /// Entry form type for the current kind. GetTypeFicheSaisie returns null for Aucun.
        /// </summary>
        protected override Type Ecran => GetTypeFicheSaisie();
        /// <summary>
        /// Only the main grid has its layout registered for saving.
        /// </summary>
        public override PaieGrille[] GrillesRegisteredForSaveLayout => new[] { Liste };
        protected override bool ShowPnFiltres => true;

        private Type GetTypeFicheSaisie()
        {
            if (typeActionnariatDSN == TypeActionnariatDSN.Action) return typeof(SalarieActionDSN_Fiche);
            if (typeActionnariatDSN == TypeActionnariatDSN.Option) return typeof(SalarieOptionDSN_Fiche);
            if (typeActionnariatDSN == TypeActionnariatDSN.BonSouscription) return typeof(SalarieBonSouscriptionDSN_Fiche);
            return null;
        }

        /// <summary>
        /// Used by the designer. With Aucun and null dates, no data source type is set and no
        /// columns are added.
        /// </summary>
        private SalarieActionnariatDSN_Liste() : this(null, null, null, TypeActionnariatDSN.Aucun) { } // Designer)
        private SalarieActionnariatDSN_Liste(PaieForm owner, UbiDate dateDebutSelection, UbiDate dateFinSelection, TypeActionnariatDSN typeActionnariatDSN)
            : base(owner, false)
        {
            // Must run first: it creates enteteSelectionListeFiltrePeriode and sets a default
            // Titre, which the lines below replace.
            InitializeComponent();
            this.typeActionnariatDSN = typeActionnariatDSN;
            Title = "DSN";
            // Clears the designer title, so Aucun ends with an empty Titre rather than the generic
            // one.
            Titre = string.Empty;
            if (typeActionnariatDSN == TypeActionnariatDSN.Action)
            {
                Titre = "Saisie des Actions";
            }
            else if (typeActionnariatDSN == TypeActionnariatDSN.BonSouscription)
            {
                Titre = "Saisie des Bons de souscription";
            }
            else if (typeActionnariatDSN == TypeActionnariatDSN.Option)
            {
                Titre = "Saisie des Options";
            }
            Height = CstDesign.InnerFormHeight;
            // Uses the same binding object type that CastDataRow builds for this kind.
            if (typeActionnariatDSN == TypeActionnariatDSN.Action) BindingSource.DataSourceType = typeof(SalarieActionsDSNBindingObject);
            if (typeActionnariatDSN == TypeActionnariatDSN.Option) BindingSource.DataSourceType = typeof(SalarieOptionsDSNBindingObject);
            if (typeActionnariatDSN == TypeActionnariatDSN.BonSouscription) BindingSource.DataSourceType = typeof(SalarieBonsSouscriptionDSNBindingObject);
            this.dateDebutSelection = dateDebutSelection;
            this.dateFinSelection = dateFinSelection;
            // Relies on typeActionnariatDSN having been assigned above. Called earlier, it would
            // add no columns.
            DesignGrille();
        }

        /// <summary>
        /// Gives each kind its own grid name. Aucun gets an empty suffix.
        /// </summary>
        protected override string GetSuffixGridName()
        {
            string suffix = string.Empty;
            if (typeActionnariatDSN == TypeActionnariatDSN.Action)
            {
                suffix = "_Actions";
            }
            else if (typeActionnariatDSN == TypeActionnariatDSN.Option)
            {
                suffix = "_Options";
            }
            else if (typeActionnariatDSN == TypeActionnariatDSN.BonSouscription)
            {
                suffix = "_Bons";
            }
            return suffix;
        }

        private void DesignGrille()
        {
            if (typeActionnariatDSN == TypeActionnariatDSN.Action)
            {
                foreach (var col in new ListeColonnesSalarieActions())
                {
                    Liste.ColumnAdd(col);
                }
            }
            if (typeActionnariatDSN == TypeActionnariatDSN.Option)
            {
                foreach (var col in new ListeColonnesSalarieOptions())
                {
                    Liste.ColumnAdd(col);
                }
            }
            if (typeActionnariatDSN == TypeActionnariatDSN.BonSouscription)
            {
                foreach (var col in new ListeColonnesSalarieBonsSouscription())
                {
                    Liste.ColumnAdd(col);
                }
            }
            // Uses |= so Importer, Filtre and ExportExcel are added on top of the actions the grid
            // already has.
            Liste.Actions |= PaieAction.Importer | PaieAction.Filtre | PaieAction.ExportExcel;
            Liste.ImporterLignes = ImporterLignes;
            Liste.SupprimerLignes = SupprimerLignes;
            Liste.ColonneExportee = GrilleFiltrageColonneExportee;
            // The grid calls this callback before SupprimerLignes and can cancel the delete
            // through the event args.
            Liste.AvantSupprimerLignes = AvantSupprimerLigne;
        }

        private void ImporterLignes()
        {
            // RIEN is kept for Aucun. In that case the wizard is not shown and no reload happens.
            ClassToImport classToImport = ClassToImport.RIEN;
            if (typeActionnariatDSN == TypeActionnariatDSN.Action)
            {
                classToImport = ClassToImport.SalariesActionsDSN;
            }
            else if (typeActionnariatDSN == TypeActionnariatDSN.Option)
            {
                classToImport = ClassToImport.SalariesOptionsDSN;
            }
            else if (typeActionnariatDSN == TypeActionnariatDSN.BonSouscription)
            {
                classToImport = ClassToImport.SalariesBonsSouscriptionDSN;
            }
            if (classToImport != ClassToImport.RIEN)
            {
                ImportWizard.AfficheModale(classToImport, this);
                // Reloads after the modal wizard closes, so imported rows appear at once.
                LoadDataSource();
            }
        }

        /// <summary>
        /// The delete goes ahead only if at least one data row is unchecked. Example: three rows,
        /// all checked, leave bNoChecked false and set e.Cancel. A grid with no data rows is
        /// cancelled the same way.
        /// </summary>
        private void AvantSupprimerLigne(PaieRowActionCancelEventArgs e)
        {
            bool bNoChecked = false;
            foreach (GridEXRow row in Liste.GetDataRows())
            {
                if (row.CheckState == RowCheckState.Unchecked) bNoChecked = true;
            }

            if (!bNoChecked) e.Cancel = true;
        }

        private bool GrilleFiltrageColonneExportee(PaieGrille sender, GridEXColumn col)
        {
            // The array is cast to IList to reach Contains. A column is exported only when its key
            // is not in the list and it is visible. For example, a visible "Statut" column is
            // still left out.
            return !((IList)ListeColonnesNonInformatives).Contains(col.Key) && col.Visible;
        }

        /// <summary>
        /// Turns a view row into a binding object. For the current kind, the business object is
        /// fetched through CurrentPaieMainManager and wrapped. If that lookup returns null, or the
        /// kind is Aucun, the original row is returned unchanged.
        /// </summary>
        protected override object CastDataRow(object dataRow)
        {
            if (typeActionnariatDSN == TypeActionnariatDSN.Action)
            {
                ISalarieActionsDSN sActionDSN = (dataRow as VueSalarieActionsDSN).GetSalarieActionDSNFromVue(CurrentPaieMainManager);
                if (sActionDSN != null)
                {
                    SalarieActionsDSNBindingObject result = new SalarieActionsDSNBindingObject();
                    result.SetBusinessObject(sActionDSN);
                    return result;
                }
            }
            if (typeActionnariatDSN == TypeActionnariatDSN.Option)
            {
                ISalarieOptionsDSN sOptionDSN = (dataRow as VueSalarieOptionsDSN).GetSalarieOptionDSNFromVue(CurrentPaieMainManager);
                if (sOptionDSN != null)
                {
                    SalarieOptionsDSNBindingObject result = new SalarieOptionsDSNBindingObject();
                    result.SetBusinessObject(sOptionDSN);
                    return result;
                }
            }
            if (typeActionnariatDSN == TypeActionnariatDSN.BonSouscription)
            {
                ISalarieBonsSouscriptionDSN sBonSouscriptionDSN = (dataRow as VueSalarieBonsSouscriptionDSN).GetSalarieBonSouscriptionDSNFromVue(CurrentPaieMainManager);
                if (sBonSouscriptionDSN != null)
                {
                    SalarieBonsSouscriptionDSNBindingObject result = new SalarieBonsSouscriptionDSNBindingObject();
                    result.SetBusinessObject(sBonSouscriptionDSN);
                    return result;
                }
            }
            return dataRow;
        }

        private void SupprimerLignes(List<GridEXRow> rows)
        {
            // One list for all kinds. Only the branch for the current kind fills it and sends it.
            List<Guid> listToDelete = new List<Guid>();
            if (typeActionnariatDSN == TypeActionnariatDSN.Action)
            {
                foreach (var row in rows)
                {
                    VueSalarieActionsDSN sAction = row.DataRow as VueSalarieActionsDSN;
                    // Rows whose DataRow is not the expected view type are skipped, not sent with
                    // an empty id.
                    if (sAction != null) listToDelete.Add(sAction.IdSalarieAction);
                }
                // Sends only the collected ids. An empty list is still passed when no row matched.
                PaieAppelsMainManagerHelper.DSN.SupprimerSalarieActions(this, CurrentPaieMainManager, listToDelete);
            }
            if (typeActionnariatDSN == TypeActionnariatDSN.Option)
            {
                foreach (var row in rows)
                {
                    VueSalarieOptionsDSN sOptions = row.DataRow as VueSalarieOptionsDSN;
                    if (sOptions != null) listToDelete.Add(sOptions.IdSalarieOption);
                }
                PaieAppelsMainManagerHelper.DSN.SupprimerSalarieOptions(this, CurrentPaieMainManager, listToDelete);
            }
            if (typeActionnariatDSN == TypeActionnariatDSN.BonSouscription)
            {
                foreach (var row in rows)
                {
                    VueSalarieBonsSouscriptionDSN sBon = row.DataRow as VueSalarieBonsSouscriptionDSN;
                    if (sBon != null) listToDelete.Add(sBon.IdSalarieBonSouscription);
                }
                PaieAppelsMainManagerHelper.DSN.SupprimerSalarieBonsSouscription(this, CurrentPaieMainManager, listToDelete);
            }
            // Reloads after the delete, using the header's current period.
            LoadDataSource();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Gives the header the starting dates before the base load runs. UpdateListe is
            // registered as the callback for later period changes.
            enteteSelectionListeFiltrePeriode.InitChampsSelection(dateDebutSelection, dateFinSelection, UpdateListe);
            base.OnLoad(e);
            // Column auto-fit is switched off after the base load completes.
            Liste.AutoFit = false;
        }

        /// <summary>
        /// Rebinds directly with the dates the header supplies. It does not store them in the
        /// fields, but LoadDataSource reads them back from the header anyway.
        /// </summary>
        private void UpdateListe(UbiDate dateDebut, UbiDate dateFin)
        {
            if (typeActionnariatDSN == TypeActionnariatDSN.Action)
            {
                BindingSource.DataSource = ListeVuesSalarieActionsDSN.RemplitListeSalarieActions(CurrentPaieMainManager, dateDebut, dateFin);
            }
            if (typeActionnariatDSN == TypeActionnariatDSN.Option)
            {
                BindingSource.DataSource = ListeVuesSalarieOptionsDSN.RemplitListeSalarieOptions(CurrentPaieMainManager, dateDebut, dateFin);
            }
            if (typeActionnariatDSN == TypeActionnariatDSN.BonSouscription)
            {
                BindingSource.DataSource = ListeVuesSalarieBonsSouscriptionsDSN.RemplitListeSalarieBonsSouscription(CurrentPaieMainManager, dateDebut, dateFin);
            }
        }

        public override void LoadDataSource()
        {
            // Copies the header's current period into the two fields by ref, so the reload and any
            // later reload use the same range.
            enteteSelectionListeFiltrePeriode.GetInfosSelection(ref dateDebutSelection, ref dateFinSelection);
            if (typeActionnariatDSN == TypeActionnariatDSN.Action)
            {
                BindingSource.DataSource = ListeVuesSalarieActionsDSN.RemplitListeSalarieActions(CurrentPaieMainManager, dateDebutSelection, dateFinSelection);
            }
            if (typeActionnariatDSN == TypeActionnariatDSN.Option)
            {
                BindingSource.DataSource = ListeVuesSalarieOptionsDSN.RemplitListeSalarieOptions(CurrentPaieMainManager, dateDebutSelection, dateFinSelection);
            }
            if (typeActionnariatDSN == TypeActionnariatDSN.BonSouscription)
            {
                BindingSource.DataSource = ListeVuesSalarieBonsSouscriptionsDSN.RemplitListeSalarieBonsSouscription(CurrentPaieMainManager, dateDebutSelection, dateFinSelection);
            }
        }
        #endregion

        #region Public Methodes
        /// <summary>
        /// Shows the form modally and disposes it on exit. Every path returns false.
        /// </summary>
        public static bool AfficheModale(PaieForm owner, UbiDate dateDebutSelection, UbiDate dateFinSelection, TypeActionnariatDSN typeActionnariatDSN)
        {
            using (var listeTF = new SalarieActionnariatDSN_Liste(owner, dateDebutSelection, dateFinSelection, typeActionnariatDSN))
            {
                if ((listeTF == null) || listeTF.IsDisposed) return false;
                listeTF.ShowDialog();
                return false;
            }
        }
        #endregion

        private void SalarieActionnariatDSN_Liste_Shown(object sender, EventArgs e)
        {
            // Moves to the first row once the form is displayed.
            Liste.MoveFirst();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the period header is created, docked to fill PnFiltres and
        /// sized, and while the Shown handler is subscribed. BindingSource and Liste are wrapped in
        /// BeginInit and EndInit during the same setup.
        /// </summary>
        private void InitializeComponent()
        {
            GridEXLayout listeDesignTimeLayout = new GridEXLayout();
            enteteSelectionListeFiltrePeriode = new EnteteSelectionListeFiltrePeriode();
            PnFicheContainer.SuspendLayout();
            ((ISupportInitialize)BindingSource).BeginInit();
            ((ISupportInitialize)Liste).BeginInit();
            PnFiltres.SuspendLayout();
            PnContenu.SuspendLayout();
            SuspendLayout();
            // PnFicheContainer
            PnFicheContainer.Size = new Size(754, 242);
            // Liste
            listeDesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            Liste.DesignTimeLayout = listeDesignTimeLayout;
            Liste.Font = new Font("Microsoft Sans Serif", 8.25F);
            Liste.Size = new Size(751, 183);
            Liste.TabIndex = 2;
            // PnFiltres
            PnFiltres.Controls.Add(enteteSelectionListeFiltrePeriode);
            PnFiltres.Location = new Point(1, 1);
            PnFiltres.Size = new Size(751, 56);
            // PnContenu
            PnContenu.Size = new Size(774, 242);
            // PnActions
            PnActions.Location = new Point(0, 242);
            PnActions.Size = new Size(774, 50);
            // enteteSelectionListeFiltrePeriode
            enteteSelectionListeFiltrePeriode.Dock = DockStyle.Fill;
            enteteSelectionListeFiltrePeriode.Location = new Point(0, 0);
            enteteSelectionListeFiltrePeriode.Name = "enteteSelectionListeFiltrePeriode";
            enteteSelectionListeFiltrePeriode.Size = new Size(751, 56);
            enteteSelectionListeFiltrePeriode.TabIndex = 0;
            // SalarieActionnariatDSN_Liste
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(774, 352);
            Name = "SalarieActionnariatDSN_Liste";
            SaveFormSize = true;
            Text = "Liste des items Actionnariat";
            Titre = "Saisie des items Actionnariat";
            Shown += SalarieActionnariatDSN_Liste_Shown;
            PnFicheContainer.ResumeLayout(false);
            ((ISupportInitialize)BindingSource).EndInit();
            ((ISupportInitialize)Liste).EndInit();
            PnFiltres.ResumeLayout(false);
            PnContenu.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
