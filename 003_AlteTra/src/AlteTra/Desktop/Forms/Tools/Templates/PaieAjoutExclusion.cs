/*
 * A modal OK/Cancel selection form shows two grids side by side: items left out ("exclus") on the
 * left and items kept ("inclus") on the right. The user moves rows between them with the middle
 * buttons, the context menus or the Delete key. Subclasses supply both grids and their titles
 * through the virtual Get methods. OnLoad wires the grids, lets ModifieGrilles adjust them, fills
 * them and takes a snapshot of each. Every move rebuilds both data sources as new lists and sorts
 * the receiving one. DeltaExclus and DeltaInclus then report what each side gained against its
 * snapshot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools.Controls;
namespace AlteTra.Desktop.Forms.Tools.Templates
{
    /// <summary>
    /// Controle de boutons dynamique
    /// Affichage de la liste en cours
    /// Modificaiton entre les listes.
    /// </summary>
    internal class PaieAjoutExclusion : PaieFicheModale
    {
        /// <summary>
        /// Snapshot of the exclus grid's items, taken in OnLoad right after the grid is filled; it
        /// stays null until then, and DeltaExclus compares the grid's current items against it.
        /// </summary>
        private BindingList<object> _listeExclusOrigine;
        /// <summary>
        /// Snapshot of the inclus grid's items, taken in OnLoad after loading; DeltaInclus compares
        /// against it.
        /// </summary>
        private BindingList<object> _listeInclusOrigine;
        /// <summary>
        /// Set in OnLoad from GetGrilleExclus; the move handlers and the KeyDown test read it, so
        /// they rely on OnLoad having run first.
        /// </summary>
        private PaieGrilleSelection _grilleExclus;
        private PaieGrilleSelection _grilleInclus;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip _contextMenuGrilleExclus;
        private System.Windows.Forms.ToolStripMenuItem _itemInclureElementEnCours;
        private System.Windows.Forms.ToolStripMenuItem _itemInclureElementsSelectionnes;
        private System.Windows.Forms.ToolStripMenuItem _itemExclureElementEnCours;
        private System.Windows.Forms.ToolStripMenuItem _itemExclureElementsSelectionnes;
        private System.Windows.Forms.ContextMenuStrip _contextMenuGrilleInclus;
        private System.Windows.Forms.Panel _pnTitreInclus;
        private PaieLabelNew _lbTitreInclus;
        private PaieLabelNew _lbTitreExclus;
        private Controls.PaiePanelNew _pnMilieu;
        private System.Windows.Forms.Panel _pnBoutons;
        private PaieButton _btExclure;
        private PaieButton _btInclure;
        private Controls.PaiePanelNew _pnDroite;
        private Controls.PaiePanelNew _pnGauche;
        private System.Windows.Forms.Panel _pnTitreExclus;
        /// <summary>
        /// Fill-docked panels under the title strips in the left and right columns, reachable from
        /// subclasses.
        /// </summary>
        protected internal Controls.PaiePanelNew PnGrilleExclus;
        protected internal Controls.PaiePanelNew PnGrilleInclus;

        #region Constructeur

        /// <summary>
        /// Chains to the protected constructor with a null owner.
        /// </summary>
        private PaieAjoutExclusion()
            : this(null)
        {
        }

        protected PaieAjoutExclusion(PaieForm owner)
            : base(PaieFiche.TypeFiche.OKAnnuler, owner)
        {
            // The designer layout is built first so the base Title and Titre set next apply to the
            // finished form; the designer label texts "Exclus" and "Inclus" are replaced later in
            // OnLoad.
            InitializeComponent();
            Title = "Sélection";
            Titre = "";
        }
        #endregion

        #region Evenement

        /// <summary>
        /// Chargement du form
        /// </summary>
        /// <param name="e">Parametre</param>
        protected override void OnLoad(EventArgs e)
        {
            // Labels take the subclass titles; by default GetTitreExclus and GetTitreInclus return
            // null.
            _setTitre(_lbTitreExclus, GetTitreExclus());
            _setTitre(_lbTitreInclus, GetTitreInclus());
            // _setGrille dereferences the grid it receives, so a subclass must override
            // GetGrilleExclus and GetGrilleInclus to return real grids, otherwise OnLoad throws.
            _setGrille(GetGrilleExclus(), ref _grilleExclus, _contextMenuGrilleExclus);
            _setGrille(GetGrilleInclus(), ref _grilleInclus, _contextMenuGrilleInclus);
            //Il faut l'appeler avant les settings de la Grille sinon il ne prend pas en compte les modifications
           ModifieGrilles();
            base.OnLoad(e);
            // Filling and snapshotting happen only here, after base.OnLoad, so the deltas are
            // measured from the contents present when the form first loads.
            _loadGrille(_grilleExclus, ref _listeExclusOrigine);
            _loadGrille(_grilleInclus, ref _listeInclusOrigine);
        }

        #endregion

        #region Methodes internes

        /// <summary>
        /// Copie la source d'une grille dans une nouvelle liste
        /// </summary>
        /// <param name="grille">Grille</param>
        /// <returns>Liste</returns>
        private BindingList<object> _copyGrilleDataSource(PaieGrilleSelection grille)
        {
            // The new list holds the same item objects in the grid's current order; editing it
            // leaves the grid's bound source untouched until the list is reassigned. The grid's
            // DataSource must be a non-null enumerable for the foreach.
            BindingList<object> copy = new BindingList<object>();
            foreach (object value in (grille.DataSource as System.Collections.IEnumerable))
            {
                copy.Add(value);
            }
            return copy;
        }

        /// <summary>
        /// Bouge la ligne entre deux datasources
        /// </summary>
        /// <param name="row">Ligne</param>
        /// <param name="listeSource">liste source</param>
        /// <param name="listeDestination">liste destination</param>
        private void _bougerLigne(GridEXRow row,
                                  BindingList<object> listeSource,
                                  BindingList<object> listeDestination)
        {
            // A missing row or a row without a bound object is skipped without error.
            if ((row == null) || (row.DataRow == null))
            {
                return;
            }
            object item = row.DataRow;

            // Remove drops the first item equal to the row's object, and returns false without
            // error if none is present; the item is added to the destination in either case.
            listeSource.Remove(item);
            listeDestination.Add(item);
        }

        /// <summary>
        /// Ordonne la datasource de la grille
        /// </summary>
        /// <param name="datasource">Datasource</param>
        private static BindingList<object> _sortDataSource(BindingList<object> datasource)
        {
            // List.Sort with the default comparer needs the items to be mutually comparable,
            // otherwise it throws InvalidOperationException once there are two or more items.
            List<object> triNomPrenom = new List<object>(datasource);
            triNomPrenom.Sort();

            // Change notifications stay off during the clear and refill so bound controls don't
            // see every single step; the finally block restores the previous flag and
            // ResetBindings sends one reset. The same list instance is returned, now sorted.
            bool saveNotif = datasource.RaiseListChangedEvents;
            datasource.RaiseListChangedEvents = false;
            try
            {
                datasource.Clear();
                foreach (object element in triNomPrenom)
                {
                    datasource.Add(element);
                }
            }
            finally
            {
                datasource.RaiseListChangedEvents = saveNotif;
                datasource.ResetBindings();
            }
            return datasource;
        }

        /// <summary>
        /// Bouge l'element en cours de la grille source a la grille destination
        /// </summary>
        /// <param name="source">Grille source</param>
        /// <param name="destination">Grille destination</param>
        private void _bougerElementEnCours(PaieGrilleSelection source, PaieGrilleSelection destination)
        {
            //Etape 1 : Copy
            BindingList<object> listeSource = _copyGrilleDataSource(source);
            // Both grids work on copies, so neither grid sees a half-moved state; the new lists
            // replace the sources only at the end.
            BindingList<object> listeDestination = _copyGrilleDataSource(destination);
            //Etape 2 : Changements
            _bougerLigne(source.CurrentRow, listeSource, listeDestination);
            //Etape 3 : Remplacements
            source.DataSource = listeSource;
            // Only the destination is sorted; the source keeps its order minus the moved item.
            // Example: source [C, A, B] with current row A and destination [E, D] end as source
            // [C, B] and destination [A, D, E].
            destination.DataSource = _sortDataSource(listeDestination);
        }

        /// <summary>
        /// Bouge les elements de la grille source à la grille destination
        /// </summary>
        /// <param name="source">Grille source</param>
        /// <param name="destination">Grille destination</param>
        private void _bougerElementsSelectionnes(PaieGrilleSelection source, PaieGrilleSelection destination)
        {
            //Etape 1 : Copy
            BindingList<object> listeSource = _copyGrilleDataSource(source);
            // Copies keep the source grid's rows intact while its selected rows are enumerated
            // below.
            BindingList<object> listeDestination = _copyGrilleDataSource(destination);
            //Etape 2 : Changements
            foreach (GridEXRow row in source.GetLignesSelectionnees())
            {
                // Each selected row goes from the source copy to the destination copy in turn;
                // with selected rows A and B from [A, B, C] into [D], the result is [C] and, after
                // sorting, [A, B, D].
                _bougerLigne(row, listeSource, listeDestination);
            }
            //Etape 3 : Remplacements
            source.DataSource = listeSource;
            // The source list keeps its order; the destination is sorted once after all moves.
            destination.DataSource = _sortDataSource(listeDestination);
        }

        /// <summary>
        /// Récupère la grille de gauche
        /// </summary>
        /// <returns>La grille des exclus</returns>
        protected virtual PaieGrilleSelection GetGrilleExclus()
        {
            // Default grid is null; a subclass must override it, since OnLoad uses the result
            // directly.
            return null;
        }

        /// <summary>
        /// Récupère la grille de droite
        /// </summary>
        /// <returns>La grille des inclus</returns>
        protected virtual PaieGrilleSelection GetGrilleInclus()
        {
            return null;
        }

        /// <summary>
        /// Configure la grille
        /// </summary>
        /// <param name="grilleEnfant">La grille du controle enfant</param>
        /// <param name="grille">la grille</param>
        /// <param name="contextMenu">Contextmenu de la grille</param>
        private void _setGrille(PaieGrilleSelection grilleEnfant, ref PaieGrilleSelection grille,
                                System.Windows.Forms.ContextMenuStrip contextMenu)
        {
            // The ref parameter stores the grid into the form's own field. Each call adds another
            // KeyDown handler, so OnLoad calls this exactly once per grid.
            grille = grilleEnfant;
            grille.ContextMenuStrip = contextMenu;
            grille.KeyDown += new KeyEventHandler(_grille_KeyDown);
            //la méthode métier
            grille.SetDesign(false);
        }

        /// <summary>
        /// Charge la grille
        /// </summary>
        /// <param name="grille">Grille à charger</param>
        /// <param name="listeOrigine">Liste à alimenter pour récupérer les delta</param>
        private void _loadGrille(PaieGrilleSelection grille, ref BindingList<object> listeOrigine)
        {
            grille.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            // The grid fills itself first; the snapshot is then copied from that freshly bound
            // source.
            grille.SetDataSource();
            listeOrigine = _copyGrilleDataSource(grille);
        }

        /// <summary>
        /// Méthode virtuelle permettant de modifier les grilles
        /// </summary>
        protected virtual void ModifieGrilles()
        {
        }

        /// <summary>
        /// Récupère le titre des exclus
        /// </summary>
        /// <returns>TItre</returns>
        protected virtual string GetTitreExclus()
        {
            // Null by default; OnLoad writes the returned value straight into the left title
            // label.
            return null;
        }

        /// <summary>
        /// Récupère le titre des inclus
        /// </summary>
        /// <returns>Titre</returns>
        protected virtual string GetTitreInclus()
        {
            return null;
        }

        /// <summary>
        /// Settings du titre.
        /// </summary>
        /// <param name="label">label</param>
        /// <param name="value">Titre</param>
        private void _setTitre(PaieLabelNew label, string value)
        {
            // Used only in OnLoad for both title labels.
            label.Text = value;
        }
        #endregion

        #region Evenements internes

        /// <summary>
        /// Evenement appui de touche
        /// </summary>
        /// <param name="sender">Le sender</param>
        /// <param name="e">Les parametres</param>
        private void _grille_KeyDown(object sender, KeyEventArgs e)
        {
            PaieGrille grille = sender as PaieGrille;
            // Keys are ignored while the current row is not a Record row; a sender that is not a
            // PaieGrille skips this test.
            if ((grille != null) && (grille.CurrentRow != null) && (grille.CurrentRow.RowType != RowType.Record))
            {
                return;
            }
            //Suppression
            if (e.KeyValue == (int)Keys.Delete)
            {
                // Delete sends the selected rows to the opposite grid: from exclus to inclus, and
                // from any other sender to exclus.
                if (sender == _grilleExclus)
                {
                    _bougerElementsSelectionnes(_grilleExclus, _grilleInclus);
                }
                else
                {
                    _bougerElementsSelectionnes(_grilleInclus, _grilleExclus);
                }
            }
            else if (e.Control && (e.KeyCode == Keys.A))
            {
                //Ctrl + A
                ((sender as PaieGrilleSelection)).CheckAllRecords();
            }
        }

        /// <summary>
        /// Evenement move
        /// </summary>
        /// <param name="sender">Le sender</param>
        /// <param name="e">Les params</param>
        private void _grille_MouseMove(object sender, MouseEventArgs e)
        {
            PaieGrilleSelection grille = sender as PaieGrilleSelection;
            if ((grille != null) && (e.Button == MouseButtons.Left))
            {
                System.Collections.IList selectedItems = grille.GetLignesSelectionnees();
                //On curseur curseur grab seulement si la grille contient des items a selectionner.
                if ((selectedItems != null) && (selectedItems.Count > 0))
                {
                    grille.DoDragDrop(selectedItems, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Evenement drag enter
        /// </summary>
        /// <param name="sender">LE sender</param>
        /// <param name="e">Les param</param>
        private void _grille_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Evenement drag drop
        /// </summary>
        /// <param name="sender">Le sender</param>
        /// <param name="e">Les params</param>
        private void _grille_DragDrop(object sender, DragEventArgs e)
        {
            if (sender == _grilleExclus)
            {
                _bougerElementsSelectionnes(_grilleInclus, _grilleExclus);
            }
            else
            {
                _bougerElementsSelectionnes(_grilleExclus, _grilleInclus);
            }
        }

        /// <summary>
        /// Evenement drag over
        /// </summary>
        /// <param name="sender">Le sender</param>
        /// <param name="e">Les params</param>
        private void _grille_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Exclure element
        /// </summary>
        /// <param name="sender">Le sender</param>
        /// <param name="e">Les params</param>
        private void _btExclure_Click(object sender, EventArgs e)
        {
            // The "<- Enlever" button moves the selected inclus rows to the exclus grid.
            _bougerElementsSelectionnes(_grilleInclus, _grilleExclus);
        }

        /// <summary>
        /// Inclure element
        /// </summary>
        /// <param name="sender">Le sender</param>
        /// <param name="e">Les params</param>
        private void _btInclure_Click(object sender, EventArgs e)
        {
            // The "Ajouter ->" button moves the selected exclus rows to the inclus grid.
            _bougerElementsSelectionnes(_grilleExclus, _grilleInclus);
        }

        /// <summary>
        /// Exclure element en cours
        /// </summary>
        /// <param name="sender">Le sender</param>
        /// <param name="e">Les params</param>
        private void _itemExclureElementEnCours_Click(object sender, EventArgs e)
        {
            // Context menu of the inclus grid: only the current row moves to exclus.
            _bougerElementEnCours(_grilleInclus, _grilleExclus);
        }

        /// <summary>
        /// Exclure les elements selectionnes
        /// </summary>
        /// <param name="sender">Le sender</param>
        /// <param name="e">Les params</param>
        private void _itemExclureElementsSelectionnes_Click(object sender, EventArgs e)
        {
            // Context menu of the inclus grid: all selected rows move to exclus.
            _bougerElementsSelectionnes(_grilleInclus, _grilleExclus);
        }

        /// <summary>
        /// Inclure element en cours
        /// </summary>
        /// <param name="sender">Le sender</param>
        /// <param name="e">Les params</param>
        private void _itemInclureElementEnCours_Click(object sender, EventArgs e)
        {
            // Context menu of the exclus grid: only the current row moves to inclus.
            _bougerElementEnCours(_grilleExclus, _grilleInclus);
        }

        /// <summary>
        /// Inclure les elements selectionnes
        /// </summary>
        /// <param name="sender">Le sender</param>
        /// <param name="e">Les params</param>
        private void _itemInclureElementsSelectionnes_Click(object sender, EventArgs e)
        {
            // Context menu of the exclus grid: all selected rows move to inclus.
            _bougerElementsSelectionnes(_grilleExclus, _grilleInclus);
        }

        /// <summary>
        /// Calcul des listes delta
        /// </summary>
        /// <param name="grille">Grille</param>
        /// <param name="listeOrigine">Liste origine</param>
        /// <returns>Liste delta</returns>
        private BindingList<object> _getDelta(PaieGrilleSelection grille, BindingList<object> listeOrigine)
        {
            // Keeps the grid's current items that the snapshot doesn't contain, using Contains and
            // so the items' equality. Items that left the grid aren't reported. Example: snapshot
            // [A, B], grid now [B, C] gives [C].
            BindingList<object> delta = new BindingList<object>();
            foreach (object value in grille.DataSource as System.Collections.IEnumerable)
            {
                if (!listeOrigine.Contains(value))
                {
                    delta.Add(value);
                }
            }
            // A new list is built on each call, so callers get a fresh result every time.
            return delta;
        }

        /// <summary>
        /// Liste de la grille des exclus
        /// </summary>
        public BindingList<object> DeltaExclus
        {
            // Items that entered the exclus grid since load; reading it before OnLoad finds a null
            // snapshot.
            get { return _getDelta(_grilleExclus, _listeExclusOrigine); }
        }

        /// <summary>
        /// Liste de la grille des inclus
        /// </summary>
        public BindingList<object> DeltaInclus
        {
            // Items that entered the inclus grid since load, e.g. rows moved over with "Ajouter
            // ->".
            get { return _getDelta(_grilleInclus, _listeInclusOrigine); }
        }
        #endregion

        #region Code généré par l'interface visuelle

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; both context menus were created with
            // it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._contextMenuGrilleExclus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._itemInclureElementEnCours = new System.Windows.Forms.ToolStripMenuItem();
            this._itemInclureElementsSelectionnes = new System.Windows.Forms.ToolStripMenuItem();
            this._contextMenuGrilleInclus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._itemExclureElementEnCours = new System.Windows.Forms.ToolStripMenuItem();
            this._itemExclureElementsSelectionnes = new System.Windows.Forms.ToolStripMenuItem();
            this._pnGauche = new Controls.PaiePanelNew();
            this.PnGrilleExclus = new Controls.PaiePanelNew();
            this._pnTitreExclus = new System.Windows.Forms.Panel();
            this._lbTitreExclus = new PaieLabelNew();
            this._pnDroite = new Controls.PaiePanelNew();
            this.PnGrilleInclus = new Controls.PaiePanelNew();
            this._pnTitreInclus = new System.Windows.Forms.Panel();
            this._lbTitreInclus = new PaieLabelNew();
            this._pnMilieu = new Controls.PaiePanelNew();
            this._pnBoutons = new System.Windows.Forms.Panel();
            this._btExclure = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btInclure = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._contextMenuGrilleExclus.SuspendLayout();
            this._contextMenuGrilleInclus.SuspendLayout();
            this._pnGauche.SuspendLayout();
            this._pnTitreExclus.SuspendLayout();
            this._pnDroite.SuspendLayout();
            this._pnTitreInclus.SuspendLayout();
            this._pnMilieu.SuspendLayout();
            this._pnBoutons.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnMilieu);
            this.PnFicheContainer.Controls.Add(this._pnDroite);
            this.PnFicheContainer.Controls.Add(this._pnGauche);
            this.PnFicheContainer.Size = new System.Drawing.Size(803, 452);
            // 
            // BtOK
            //
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // PnContenu
            //
            this.PnContenu.Size = new System.Drawing.Size(823, 452);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 452);
            this.PnActions.Size = new System.Drawing.Size(823, 50);
            // 
            // _contextMenuGrilleExclus
            // 
            this._contextMenuGrilleExclus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._itemInclureElementEnCours,
            this._itemInclureElementsSelectionnes});
            this._contextMenuGrilleExclus.Name = "_contextMenuGrilleExclus";
            this._contextMenuGrilleExclus.Size = new System.Drawing.Size(250, 48);
            // 
            // _itemInclureElementEnCours
            // 
            this._itemInclureElementEnCours.Name = "_itemInclureElementEnCours";
            this._itemInclureElementEnCours.Size = new System.Drawing.Size(249, 22);
            this._itemInclureElementEnCours.Text = "Ajouter l\'élément en cours";
            this._itemInclureElementEnCours.Click += new System.EventHandler(this._itemInclureElementEnCours_Click);
            // 
            // _itemInclureElementsSelectionnes
            // 
            this._itemInclureElementsSelectionnes.Name = "_itemInclureElementsSelectionnes";
            this._itemInclureElementsSelectionnes.Size = new System.Drawing.Size(249, 22);
            this._itemInclureElementsSelectionnes.Text = "Ajouter les éléments sélectionnés";
            this._itemInclureElementsSelectionnes.Click += new System.EventHandler(this._itemInclureElementsSelectionnes_Click);
            // 
            // _contextMenuGrilleInclus
            // 
            this._contextMenuGrilleInclus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._itemExclureElementEnCours,
            this._itemExclureElementsSelectionnes});
            this._contextMenuGrilleInclus.Name = "_contextMenuGrilleInclus";
            this._contextMenuGrilleInclus.Size = new System.Drawing.Size(249, 48);
            // 
            // _itemExclureElementEnCours
            // 
            this._itemExclureElementEnCours.Name = "_itemExclureElementEnCours";
            this._itemExclureElementEnCours.Size = new System.Drawing.Size(248, 22);
            this._itemExclureElementEnCours.Text = "Enlever l\'élément en cours";
            this._itemExclureElementEnCours.Click += new System.EventHandler(this._itemExclureElementEnCours_Click);
            // 
            // _itemExclureElementsSelectionnes
            // 
            this._itemExclureElementsSelectionnes.Name = "_itemExclureElementsSelectionnes";
            this._itemExclureElementsSelectionnes.Size = new System.Drawing.Size(248, 22);
            this._itemExclureElementsSelectionnes.Text = "Enlever les éléments sélectionnés";
            this._itemExclureElementsSelectionnes.Click += new System.EventHandler(this._itemExclureElementsSelectionnes_Click);
            // 
            // _pnGauche
            // 
            this._pnGauche.Controls.Add(this.PnGrilleExclus);
            this._pnGauche.Controls.Add(this._pnTitreExclus);
            this._pnGauche.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnGauche.Location = new System.Drawing.Point(1, 1);
            this._pnGauche.Name = "_pnGauche";
            this._pnGauche.Size = new System.Drawing.Size(360, 449);
            this._pnGauche.TabIndex = 13;
            // 
            // PnGrilleExclus
            // 
            this.PnGrilleExclus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnGrilleExclus.Location = new System.Drawing.Point(0, 19);
            this.PnGrilleExclus.Name = "PnGrilleExclus";
            this.PnGrilleExclus.Padding = new System.Windows.Forms.Padding(5);
            this.PnGrilleExclus.Size = new System.Drawing.Size(360, 430);
            this.PnGrilleExclus.TabIndex = 13;
            // 
            // _pnTitreExclus
            // 
            this._pnTitreExclus.Controls.Add(this._lbTitreExclus);
            this._pnTitreExclus.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnTitreExclus.Location = new System.Drawing.Point(0, 0);
            this._pnTitreExclus.Name = "_pnTitreExclus";
            this._pnTitreExclus.Size = new System.Drawing.Size(360, 19);
            this._pnTitreExclus.TabIndex = 12;
            // 
            // _lbTitreExclus
            // 
            this._lbTitreExclus.AutoEllipsis = true;
            this._lbTitreExclus.AutoSize = true;
            this._lbTitreExclus.CustomStyle = PaieLabelNew.PaieStyle.LikeCollapsiblePanelTitle;
            this._lbTitreExclus.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbTitreExclus.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTitreExclus.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbTitreExclus.Location = new System.Drawing.Point(0, 0);
            this._lbTitreExclus.Name = "_lbTitreExclus";
            this._lbTitreExclus.Size = new System.Drawing.Size(40, 14);
            this._lbTitreExclus.TabIndex = 2;
            this._lbTitreExclus.Text = "Exclus";
            // 
            // _pnDroite
            // 
            this._pnDroite.Controls.Add(this.PnGrilleInclus);
            this._pnDroite.Controls.Add(this._pnTitreInclus);
            this._pnDroite.Dock = System.Windows.Forms.DockStyle.Right;
            this._pnDroite.Location = new System.Drawing.Point(441, 1);
            this._pnDroite.Name = "_pnDroite";
            this._pnDroite.Size = new System.Drawing.Size(360, 449);
            this._pnDroite.TabIndex = 14;
            // 
            // PnGrilleInclus
            // 
            this.PnGrilleInclus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnGrilleInclus.Location = new System.Drawing.Point(0, 19);
            this.PnGrilleInclus.Name = "PnGrilleInclus";
            this.PnGrilleInclus.Padding = new System.Windows.Forms.Padding(5);
            this.PnGrilleInclus.Size = new System.Drawing.Size(360, 430);
            this.PnGrilleInclus.TabIndex = 14;
            // 
            // _pnTitreInclus
            // 
            this._pnTitreInclus.Controls.Add(this._lbTitreInclus);
            this._pnTitreInclus.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnTitreInclus.Location = new System.Drawing.Point(0, 0);
            this._pnTitreInclus.Name = "_pnTitreInclus";
            this._pnTitreInclus.Size = new System.Drawing.Size(360, 19);
            this._pnTitreInclus.TabIndex = 12;
            // 
            // _lbTitreInclus
            // 
            this._lbTitreInclus.AutoEllipsis = true;
            this._lbTitreInclus.AutoSize = true;
            this._lbTitreInclus.CustomStyle = PaieLabelNew.PaieStyle.LikeCollapsiblePanelTitle;
            this._lbTitreInclus.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbTitreInclus.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTitreInclus.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbTitreInclus.Location = new System.Drawing.Point(0, 0);
            this._lbTitreInclus.Name = "_lbTitreInclus";
            this._lbTitreInclus.Size = new System.Drawing.Size(38, 14);
            this._lbTitreInclus.TabIndex = 1;
            this._lbTitreInclus.Text = "Inclus";
            // 
            // _pnMilieu
            // 
            this._pnMilieu.Controls.Add(this._pnBoutons);
            this._pnMilieu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnMilieu.Location = new System.Drawing.Point(361, 1);
            this._pnMilieu.Name = "_pnMilieu";
            this._pnMilieu.Size = new System.Drawing.Size(80, 449);
            this._pnMilieu.TabIndex = 15;
            // 
            // _pnBoutons
            // 
            this._pnBoutons.Controls.Add(this._btExclure);
            this._pnBoutons.Controls.Add(this._btInclure);
            this._pnBoutons.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnBoutons.Location = new System.Drawing.Point(0, 0);
            this._pnBoutons.Name = "_pnBoutons";
            this._pnBoutons.Size = new System.Drawing.Size(80, 449);
            this._pnBoutons.TabIndex = 10;
            // 
            // _btExclure
            // 
            this._btExclure.ActionBindingSource = this.BindingSource;
            this._btExclure.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btExclure.Location = new System.Drawing.Point(5, 227);
            this._btExclure.Name = "_btExclure";
            this._btExclure.Size = new System.Drawing.Size(71, 23);
            this._btExclure.TabIndex = 7;
            this._btExclure.Text = "<- Enlever";
            this._btExclure.Click += new System.EventHandler(this._btExclure_Click);
            // 
            // _btInclure
            // 
            this._btInclure.ActionBindingSource = this.BindingSource;
            this._btInclure.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btInclure.Location = new System.Drawing.Point(5, 198);
            this._btInclure.Name = "_btInclure";
            this._btInclure.Size = new System.Drawing.Size(71, 23);
            this._btInclure.TabIndex = 6;
            this._btInclure.Text = "Ajouter ->";
            this._btInclure.Click += new System.EventHandler(this._btInclure_Click);
            // 
            // PaieAjoutExclusion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 562);
            this.Name = "PaieAjoutExclusion";
            this.Text = "PaieAjoutExclusion";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._contextMenuGrilleExclus.ResumeLayout(false);
            this._contextMenuGrilleInclus.ResumeLayout(false);
            this._pnGauche.ResumeLayout(false);
            this._pnTitreExclus.ResumeLayout(false);
            this._pnTitreExclus.PerformLayout();
            this._pnDroite.ResumeLayout(false);
            this._pnTitreInclus.ResumeLayout(false);
            this._pnTitreInclus.PerformLayout();
            this._pnMilieu.ResumeLayout(false);
            this._pnBoutons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
