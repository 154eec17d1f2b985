/*
 * Implements the tracking page for DSIJ salary certificates on top of the generic declaration
 * tracking page, by overriding its hooks for loading rows, finding a declaration by id, enabling
 * actions, deleting, creating, sending, showing columns and offering groupings. Each grid row is a
 * DSIJPaieListeHelper.InfoDSIJ, and _getDSIJ unwraps it to its IDSIJ before every action.
 * Creation, rectification and reprise follow one pattern: refresh is suspended, an AssistantDSIJ
 * is opened on the new declaration's id, and refresh is resumed in a finally block that reselects
 * that id. Printing reloads the declaration through DeclarationDSIJManager and picks the
 * certificate form from the loaded form type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationDSIJ.Calculs;
using AlteTra.Model.Main;
using AlteTra.Desktop.Forms;
using AlteTra.Desktop.Forms.DSIJ.Editions;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Declarations.Pages;
using AlteTra.Desktop.Main;
using AlteTra.Report.ReportHelpers.DeclarationDSIJ;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    /// <summary>
    /// Ribbon buttons and context menu items here are added to the base page's ribbon group and
    /// menus, both in InitializeComponent and in the constructor.
    /// </summary>
    internal class DSIJ_SuiviDeclarations : Ancetre_SuiviDeclarations
    {
        private IContainer components;

        /// <summary>
        /// Each context menu item is shown only when its ribbon button is both enabled and visible,
        /// as set in FiltreActionsSpecifiques.
        /// </summary>
        private ButtonCommand _btRectifier;
        private ButtonCommand _btReprise;
        private ToolStripMenuItem _rectifierItem;
        private ToolStripMenuItem _repriseItem;
        /// <summary>
        /// Placed as a sub-item of the base page's ImprimerItemMenu by InitializeComponent.
        /// </summary>
        private ToolStripMenuItem _imprimerAttestationSalaireItem;

        /// <summary>
        /// Registers the DSIJ entity model with the grid so that it can build proxies for rows of
        /// that model.
        /// </summary>
        protected override void SetGrilleFactory(PaieGrille grille)
        {
            grille.FactoriesRegisteredForProxies.Add(CstDSIJ.EntiteModel);
        }

        /// <summary>
        /// Chains to the public constructor with no owner PaieForm.
        /// </summary>
        private DSIJ_SuiviDeclarations()
            : this(null)
        {
        }

        public DSIJ_SuiviDeclarations(PaieForm owner)
            : base(owner)
        {
            // Must run first: it creates _rectifierItem and _repriseItem, which the calls below
            // insert into the context menu.
            InitializeComponent();
            // Tells the grid that rows are InfoDSIJ, the type _getDSIJ and SupprimerDeclaration
            // cast to.
            ListeDeclarations.DataSourceType = typeof(DSIJPaieListeHelper.InfoDSIJ);
            BtModifierMenu.Visible = false;
            // The two inserts chain, giving the order Créer, Rectifier, Reprise in the context
            // menu.
            AddContextMenuItemAfter(CreerItem, _rectifierItem);
            AddContextMenuItemAfter(_rectifierItem, _repriseItem);
            // Replaces the caption set at the end of InitializeComponent.
            base.Text = "Suivi des attestations de salaire";
        }

        /// <summary>
        /// Returns null for a null declaration; any other value must be an InfoDSIJ, or the cast
        /// throws InvalidCastException.
        /// </summary>
        private IDSIJ _getDSIJ(IDeclarationSuivi declaration)
        {
            if (declaration == null) return null;
            return ((DSIJPaieListeHelper.InfoDSIJ)declaration).Dsij;
        }

        /// <summary>
        /// Without a current main manager the list gets no data source; otherwise rows come from
        /// DSIJPaieManager.GetInfosDSIJ with the chosen filter and null as second argument.
        /// </summary>
        protected override object GetDataSource(DeclarationsHelper.FiltreEnum filtre)
        {
            if (CurrentPaieMainManager != null) return DSIJPaieManager.GetInfosDSIJ(CurrentPaieMainManager, null, filtre);
            else return null;
        }

        protected override object GetDeclaration(Guid idDeclaration)
        {
            // Relies on the list's DataSource being the InfosDSIJ collection returned by
            // GetDataSource.
            return ((DSIJPaieListeHelper.InfosDSIJ)ListeDeclarations.DataSource).AbsoluteFindByIdDSIJ(idDeclaration);
        }

        protected override void FiltreActionsSpecifiques(IDeclarationSuivi declaration, bool lineSelected)
        {
            // With no selection dsij is null, so both actions are disabled and their menu items
            // hidden.
            var dsij = _getDSIJ(declaration);
            _btRectifier.Enabled = dsij != null && dsij.RectificativeAutorisee;
            _rectifierItem.Visible = _btRectifier.Enabled && _btRectifier.Visible;
            _btReprise.Enabled = dsij != null && dsij.RepriseAutorisee;
            _repriseItem.Visible = _btReprise.Enabled && _btReprise.Visible;
            // The refresh and regenerate menu items are hidden whatever the selection.
            _actualiserItem.Visible = false;
            RegenererItem.Visible = false;
        }

        protected override void SupprimerDeclaration(IDeclarationSuivi declaration, UbiErrorContainer errorContainer, DeclarationsHelper.Blocage blocage)
        {
            // The delete is done inside the transaction scope and only takes effect through
            // Commit, which reports problems into errorContainer.
            using (var ut = new UbiTransactionScope(CurrentPaieMainManager))
            {
                ((DSIJPaieListeHelper.InfoDSIJ)declaration).Delete();
                ut.Commit(errorContainer, true);
            }
        }

        protected override void CreerDeclaration()
        {
            // The popup creates the declaration; the assistant is then opened on its id so it can
            // be completed.
            var dlgCreation = new DSIJ_CreationPopup(this);
            if (dlgCreation.ShowDialog() == DialogResult.OK)
            {
                Guid? idToSelect = null;
                try
                {
                    // Refresh stays off while the assistant is open; the finally block turns it
                    // back on even if the assistant throws, in which case idToSelect is still null
                    // and no row is reselected.
                    DesactiveRefresh();
                    using (var assistant = new AssistantDSIJ(PaieAssistantHelper.ModeOuvertureEnum.Modification, dlgCreation.IdDSIJ, this))
                        // Closed by its constructor when the declaration cannot be loaded (its message shown).
                        if (!assistant.IsDisposed) assistant.ShowDialog();
                    idToSelect = dlgCreation.IdDSIJ;
                }
                finally
                {
                    ActiveRefresh(true, idToSelect);
                }
            }
        }

        /// <summary>
        /// Prints only the first selected declaration; with several selected the user may cancel,
        /// and with none nothing happens.
        /// </summary>
        private void _imprimerDeclarationDSIJ()
        {
            var declarations = GetListeDeclarationsSelectionnees();
            if (declarations == null || declarations.Count == 0) return;

            if (declarations.Count > 1)
            {
                if (MessageBox.Show("Vous avez sélectionné plusieurs déclarations : seule la 1ère sera imprimée.", "", MessageBoxButtons.OKCancel) != DialogResult.OK) return;
            }

            EditionDSIJ ed = null;
            var dsij = _getDSIJ(declarations[0]);

            var err = new UbiErrorContainer();
            // Reloads the full declaration, since the grid row holds only list information.
            DSIJPaieManager dsijManager = CurrentPaieMainManager.DeclarationDSIJManager.ChargerDSIJ(dsij.InstanceId, ref err);

            // When this returns true the load had errors to show and nothing is printed.
            if (PaieErreursPage.ShowErrorsAndWarningsModal("Chargement de la déclaration", err, this)) return;

            // Maladie maps to form S3201, AT to S6202 and InterruptionSup6Mois to S3202; any other
            // type leaves ed null, so no dialog opens.
            switch (dsijManager.AttestationDeSalaireManager.TypeFormulaire)
            {
                case TypeFormulaireDSIJ.Maladie:
                    ed = new EditionDSIJ(this, dsijManager, EditionDSIJ.TypeAttestationDSIJ.AttestionSalaireS3201);
                    break;

                case TypeFormulaireDSIJ.AT:
                    ed = new EditionDSIJ(this, dsijManager, EditionDSIJ.TypeAttestationDSIJ.AttestionSalaireS6202);
                    break;

                case TypeFormulaireDSIJ.InterruptionSup6Mois:
                    ed = new EditionDSIJ(this, dsijManager, EditionDSIJ.TypeAttestationDSIJ.AttestionSalaireS3202);
                    break;
            }

            if (ed != null) ed.ShowDialog();
        }

        /// <summary>
        /// Uses the same form mapping as _imprimerDeclarationDSIJ but returns the generated
        /// document as a stream instead of showing a dialog; returns null when loading reports
        /// errors or the form type has no case.
        /// </summary>
        private MemoryStream _imprimerDeclaration(IDeclarationSuivi declaration)
        {
            var dsij = _getDSIJ(declaration);

            var err = new UbiErrorContainer();
            DSIJPaieManager dsijManager = CurrentPaieMainManager.DeclarationDSIJManager.ChargerDSIJ(dsij.InstanceId, ref err);

            if (PaieErreursPage.ShowErrorsAndWarningsModal("Chargement de la déclaration", err, this)) return null;

            switch (dsijManager.AttestationDeSalaireManager.TypeFormulaire)
            {
                case TypeFormulaireDSIJ.Maladie:
                    return EditionDSIJHelper.Edition_S3201(dsijManager.AttestationDeSalaireManager.AttestationDeSalaire);

                case TypeFormulaireDSIJ.AT:
                    return EditionDSIJHelper.Edition_S6202(dsijManager.AttestationDeSalaireManager.AttestationDeSalaire);

                case TypeFormulaireDSIJ.InterruptionSup6Mois:
                    return EditionDSIJHelper.Edition_S3202(dsijManager.AttestationDeSalaireManager.AttestationDeSalaire);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Both the ribbon print button and the "Attestation de salaire" menu item end here.
        /// </summary>
        private void _imprimerAttestationSalaire()
        {
            _imprimerDeclarationDSIJ();
        }

        /// <summary>
        /// Each declaration is generated and sent as its own flux, along with its attachments and
        /// start and end dates.
        /// </summary>
        protected override void EnvoyerDeclarations(List<IDeclarationSuivi> declarations, bool envoiEnUnSeulFlux)
        {
            foreach (var declaration in declarations)
            {
                var dsij = _getDSIJ(declaration);
                var err = new UbiErrorContainer();
                var flux = DSIJPaieManager.Envoyer(CurrentPaieMainManager, dsij.InstanceId, true, err);
                // When generation reports errors, the loop stops: earlier declarations have
                // already been sent and later ones are not.
                if (PaieErreursPage.ShowErrorsAndWarnings("Génération de la déclaration", err, this)) return;

                PaieDirectHelper.EnvoiDSIJDirect(this, flux, dsij.PiecesJointesFlux, dsij.DateDebut, dsij.DateFin, false);
            }
        }

        /// <summary>
        /// Builds a rectifying copy of the selected declaration and opens the assistant on the
        /// copy; if Dupliquer returns null nothing opens and refresh resumes without a new
        /// selection.
        /// </summary>
        private void _rectifierDeclaration()
        {
            var dsij = _getDSIJ(GetCurrentDeclaration());
            if (dsij == null) return;

            if (MessageBox.Show("Confirmez-vous la création d'une déclaration rectificative pour cette déclaration ?", "Création d'une déclaration rectificative ...", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Guid? idToSelect = null;
                try
                {
                    DesactiveRefresh();
                    // The copy is made with TypeActionDSIJ.Rectificative, which is what makes it a
                    // rectification rather than a reprise.
                    var nouveau = DSIJPaieManager.Dupliquer(CurrentPaieMainManager, dsij.InstanceId, TypeActionDSIJ.Rectificative);
                    if (nouveau != null)
                    {
                        using (var assistant = new AssistantDSIJ(PaieAssistantHelper.ModeOuvertureEnum.Modification, nouveau.InstanceId, this))
                            if (!assistant.IsDisposed) assistant.ShowDialog();
                        idToSelect = nouveau.InstanceId;
                    }
                }
                finally
                {
                    ActiveRefresh(true, idToSelect);
                }
            }
        }

        /// <summary>
        /// Same flow as _rectifierDeclaration, except the copy is made with TypeActionDSIJ.Reprise.
        /// </summary>
        private void _declarerReprise()
        {
            var dsij = _getDSIJ(GetCurrentDeclaration());
            if (dsij == null) return;

            if (MessageBox.Show("Confirmez-vous la création d'une déclaration de reprise pour cette déclaration ?", "Création d'une déclaration de reprise ...", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Guid? idToSelect = null;
                try
                {
                    DesactiveRefresh();
                    var nouveau = DSIJPaieManager.Dupliquer(CurrentPaieMainManager, dsij.InstanceId, TypeActionDSIJ.Reprise);
                    if (nouveau != null)
                    {
                        using (var assistant = new AssistantDSIJ(PaieAssistantHelper.ModeOuvertureEnum.Modification, nouveau.InstanceId, this))
                            if (!assistant.IsDisposed) assistant.ShowDialog();
                        idToSelect = nouveau.InstanceId;
                    }
                }
                finally
                {
                    ActiveRefresh(true, idToSelect);
                }
            }
        }

        /// <summary>
        /// Ribbon buttons and context menu items route to the same private methods, so both paths
        /// behave alike.
        /// </summary>
        private void _btRectifier_Click(object sender, CommandEventArgs e)
        {
            _rectifierDeclaration();
        }

        private void _btReprise_Click(object sender, CommandEventArgs e)
        {
            _declarerReprise();
        }

        private void BtImprimerSeul_Click(object sender, CommandEventArgs e)
        {
            _imprimerAttestationSalaire();
        }

        private void _rectifierItem_Click(object sender, EventArgs e)
        {
            _rectifierDeclaration();
        }

        private void _repriseItem_Click(object sender, EventArgs e)
        {
            _declarerReprise();
        }

        private void _imprimerAttestationSalaireItem_Click(object sender, EventArgs e)
        {
            _imprimerAttestationSalaire();
        }

        /// <summary>
        /// The keys Code, Nom, Prenom, TypeArret, DateDebut and Tache must stay as they are: the
        /// grouping methods below look up columns by these names.
        /// </summary>
        protected override void ColonnesAffichees(PaieGrille grille)
        {
            grille.ColumnAdd("Code", null, 50);
            grille.ColumnAdd("Nom");
            grille.ColumnAdd("Prenom", "Prénom");
            grille.ColumnAdd("TypeArret", "Type d'arrêt");
            grille.ColumnAdd("Action", null, 70);
            grille.ColumnAdd("DernierJourTravail", "DJT", 82);
            grille.ColumnAdd("DateDebut", "Début", 82);
            grille.ColumnAdd("DateFin", "Fin", 82);
            grille.ColumnAdd("DateReprise", "Reprise", 82, false);
            grille.ColumnAdd("SubrogationDemandee", "Subrogation", null, false);
            grille.ColumnAdd("Tache", "Tâche", null, false);
        }

        /// <summary>
        /// Opens the DSIJ calculation settings modally and disposes the dialog when it closes.
        /// </summary>
        protected override void ParametrageCalculs()
        {
            using (var fiche = new ListeParametragesCalculDSIJ(this))
            {
                fiche.ShowDialog();
            }
        }

        /// <summary>
        /// The filter panel is hidden only for the list grouped by task, whose index
        /// GetListeGroupes stores in NumeroListeParTache.
        /// </summary>
        protected override bool PnFiltresVisible(int numeroListe)
        {
            return numeroListe != NumeroListeParTache;
        }

        /// <summary>
        /// Groups rows by the Tache column in ascending order; AllowRemove false keeps the user
        /// from removing the group.
        /// </summary>
        private GridEXGroup _getGroupeTaches(PaieGrille grille)
        {
            var groupeParTachesCol = grille.RootTable.Columns["Tache"];
            var groupeParTaches = new GridEXGroup(groupeParTachesCol, Janus.Windows.GridEX.SortOrder.Ascending);
            groupeParTaches.AllowRemove = false;
            groupeParTaches.GroupPrefix = "";
            groupeParTaches.HeaderCaption = "Tâche";
            return groupeParTaches;
        }

        /// <summary>
        /// Groups rows by month of DateDebut, newest month first, with headers formatted as month
        /// name and year.
        /// </summary>
        private GridEXGroup _getGroupeDates(PaieGrille grille)
        {
            var groupeParDateCol = grille.RootTable.Columns["DateDebut"];
            var groupeParDate = new GridEXGroup(groupeParDateCol, Janus.Windows.GridEX.SortOrder.Descending, GroupInterval.Month);
            groupeParDate.AllowRemove = false;
            groupeParDate.GroupFormatString = "MMMM yyyy";
            groupeParDate.GroupPrefix = "";
            groupeParDate.HeaderCaption = "Période";
            return groupeParDate;
        }

        /// <summary>
        /// Groups rows by the TypeArret column in ascending order.
        /// </summary>
        private GridEXGroup _getGroupeTypes(PaieGrille grille)
        {
            var groupeParTypesCol = grille.RootTable.Columns["TypeArret"];
            var groupeParTypes = new GridEXGroup(groupeParTypesCol, Janus.Windows.GridEX.SortOrder.Ascending);
            groupeParTypes.AllowRemove = false;
            groupeParTypes.GroupPrefix = "";
            groupeParTypes.HeaderCaption = "Type d'arrêt";
            return groupeParTypes;
        }

        /// <summary>
        /// A composite custom group on Code, Nom and Prenom, so each salarié gets one group keyed
        /// on all three columns.
        /// </summary>
        private GridEXGroup _getGroupeSalaries(PaieGrille grille)
        {
            var codeSalarieCol = grille.RootTable.Columns["Code"];
            var nomSalarieCol = grille.RootTable.Columns["Nom"];
            var prenomSalarieCol = grille.RootTable.Columns["Prenom"];

            var groupeParSalarie = new GridEXGroup();
            groupeParSalarie.AllowRemove = false;
            groupeParSalarie.CustomGroup = new GridEXCustomGroup();
            groupeParSalarie.CustomGroup.CustomGroupType = CustomGroupType.CompositeColumns;
            groupeParSalarie.CustomGroup.CompositeColumns = new GridEXColumn[] { codeSalarieCol, nomSalarieCol, prenomSalarieCol };
            groupeParSalarie.GroupPrefix = "";
            groupeParSalarie.HeaderCaption = "Salarié";
            return groupeParSalarie;
        }

        /// <summary>
        /// Inserts the four DSIJ lists ahead of the base lists: i starts at -1, so tâches goes to
        /// index 0, then dates 1, types 2 and salariés 3, and base entries shift to index 4
        /// onwards.
        /// </summary>
        protected override List<DefinitionGroupe> GetListeGroupes(PaieGrille grille)
        {
            var liste = base.GetListeGroupes(grille);

            var i = -1;

            liste.Insert(++i, new DefinitionGroupe("Liste par tâches", _getGroupeTaches(grille)));
            // Records index 0 for PnFiltresVisible.
            NumeroListeParTache = i;
            liste.Insert(++i, new DefinitionGroupe("Liste par dates", _getGroupeDates(grille)));
            liste.Insert(++i, new DefinitionGroupe("Liste par types d'arrêt", _getGroupeTypes(grille)));
            liste.Insert(++i, new DefinitionGroupe("Liste par salariés", _getGroupeSalaries(grille)));

            return liste;
        }

        /// <summary>
        /// Disposes components when disposing, then lets the base page release its own resources.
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

        /// <summary>
        /// Designer setup: it adds the rectify and reprise commands to RbGroupDeclaration, wires
        /// every click handler, starts several inherited buttons disabled, hides BtImprimerMenu and
        /// places the attestation item under ImprimerItemMenu.
        /// </summary>
        private void InitializeComponent()
        {
            this._btRectifier = new Janus.Windows.Ribbon.ButtonCommand();
            this._btReprise = new Janus.Windows.Ribbon.ButtonCommand();
            this._rectifierItem = new System.Windows.Forms.ToolStripMenuItem();
            this._repriseItem = new System.Windows.Forms.ToolStripMenuItem();
            this._imprimerAttestationSalaireItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ListeDeclarations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).BeginInit();
            this.PnActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // RbGroupDeclaration
            // 
            this.RbGroupDeclaration.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this._btRectifier,
            this._btReprise});
            this.RbGroupDeclaration.DialogButtonSuperTipSettings.ImageListProvider = this.RbGroupDeclaration;
            this.RbGroupDeclaration.SuperTipSettings.ImageListProvider = this.RbGroupDeclaration;
            // 
            // BtModifier
            // 
            this.BtModifier.Enabled = false;
            this.BtModifier.SuperTipSettings.ImageListProvider = this.BtModifier;
            // 
            // ListeDeclarations
            // 
            this.ListeDeclarations.DataSource = null;
            // 
            // BtModifierMenu
            // 
            this.BtModifierMenu.Enabled = false;
            this.BtModifierMenu.SuperTipSettings.ImageListProvider = this.BtModifierMenu;
            // 
            // RbGroupOutils
            // 
            this.RbGroupOutils.DialogButtonSuperTipSettings.ImageListProvider = this.RbGroupOutils;
            this.RbGroupOutils.SuperTipSettings.ImageListProvider = this.RbGroupOutils;
            // 
            // BtParametrageCalculs
            // 
            this.BtParametrageCalculs.SuperTipSettings.ImageListProvider = this.BtParametrageCalculs;
            // 
            // BtCreer
            // 
            this.BtCreer.Enabled = false;
            this.BtCreer.SuperTipSettings.ImageListProvider = this.BtCreer;
            // 
            // BtEnvoyer
            // 
            this.BtEnvoyer.Enabled = false;
            this.BtEnvoyer.SuperTipSettings.ImageListProvider = this.BtEnvoyer;
            // 
            // BtParametrageDeclarations
            // 
            this.BtParametrageDeclarations.Enabled = false;
            this.BtParametrageDeclarations.SuperTipSettings.ImageListProvider = this.BtParametrageDeclarations;
            // 
            // BtSuiviDossiers
            // 
            this.BtSuiviDossiers.SuperTipSettings.ImageListProvider = this.BtSuiviDossiers;
            // 
            // BtSupprimer
            // 
            this.BtSupprimer.Enabled = false;
            this.BtSupprimer.SuperTipSettings.ImageListProvider = this.BtSupprimer;
            // 
            // BtImprimerMenu
            // 
            this.BtImprimerMenu.Enabled = false;
            this.BtImprimerMenu.SuperTipSettings.ImageListProvider = this.BtImprimerMenu;
            this.BtImprimerMenu.Visible = false;
            // 
            // BtImprimerSeul
            // 
            this.BtImprimerSeul.Enabled = false;
            this.BtImprimerSeul.SuperTipSettings.ImageListProvider = this.BtImprimerSeul;
            this.BtImprimerSeul.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.BtImprimerSeul_Click);
            // 
            // PnDroite
            // 
            this.PnDroite.Size = new System.Drawing.Size(669, 546);
            // 
            // Ribbon
            // 
            this.Ribbon.ControlBoxMenu.SuperTipSettings.ImageListProvider = this.Ribbon.ControlBoxMenu;
            this.Ribbon.Size = new System.Drawing.Size(972, 118);
            this.Ribbon.SuperTipComponent.AutoPopDelay = 2000;
            this.Ribbon.SuperTipComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ribbon.SuperTipComponent.ImageList = null;
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 582);
            this.PnActions.Size = new System.Drawing.Size(992, 50);
            // 
            // BtFermer
            // 
            this.BtFermer.Location = new System.Drawing.Point(930, 13);
            this.BtFermer.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnGauche
            // 
            this.SetSplitterDistance(289);
            // 
            // _btRectifier
            // 
            this._btRectifier.Key = "Rectifier";
            this._btRectifier.Name = "_btRectifier";
            this._btRectifier.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this._btRectifier.SuperTipSettings.ImageListProvider = this._btRectifier;
            this._btRectifier.Text = "Rectifier la déclaration";
            this._btRectifier.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btRectifier_Click);
            // 
            // _btReprise
            // 
            this._btReprise.Key = "Reprise";
            this._btReprise.Name = "_btReprise";
            this._btReprise.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this._btReprise.SuperTipSettings.ImageListProvider = this._btReprise;
            this._btReprise.Text = "Déclarer une reprise";
            this._btReprise.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btReprise_Click);
            // 
            // _rectifierItem
            // 
            this._rectifierItem.Name = "_rectifierItem";
            this._rectifierItem.Size = new System.Drawing.Size(233, 22);
            this._rectifierItem.Text = "Rectifier une déclaration";
            this._rectifierItem.Click += new System.EventHandler(this._rectifierItem_Click);
            // 
            // _repriseItem
            // 
            this._repriseItem.Name = "_repriseItem";
            this._repriseItem.Size = new System.Drawing.Size(233, 22);
            this._repriseItem.Text = "Déclarer une reprise";
            this._repriseItem.Click += new System.EventHandler(this._repriseItem_Click);
            // 
            // ImprimerItemMenu
            // 
            this.ImprimerItemMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._imprimerAttestationSalaireItem});
            // 
            // _imprimerAttestationSalaireItem
            // 
            this._imprimerAttestationSalaireItem.Name = "_imprimerAttestationSalaireItem";
            this._imprimerAttestationSalaireItem.Size = new System.Drawing.Size(184, 22);
            this._imprimerAttestationSalaireItem.Text = "Attestation de salaire";
            this._imprimerAttestationSalaireItem.Click += new System.EventHandler(this._imprimerAttestationSalaireItem_Click);
            // 
            // DSIJ_SuiviDeclarations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 726);
            this.Name = "DSIJ_SuiviDeclarations";
            this.Text = "NewDSIJ_SuiviDeclarations";
            ((System.ComponentModel.ISupportInitialize)(this.ListeDeclarations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).EndInit();
            this.PnActions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
