/*
 * Shows in a modal window the result of checking a DADSU declaration, as a tree of rubriques in a
 * grid, and lets the user jump from an error to the matching rubrique in the main assistant. The
 * constructor builds the grid first, then calls _dataReload. _dataReload asks
 * PaieAppelsMainManagerHelper.DADSU.Controler for the list of rubriques and the error count. The
 * grid's refresh action calls _dataReload again through its DataReload delegate. Double-clicking a
 * row passes a rubrique to the assistant's SynchroniseRubrique. The context menu expands or
 * collapses the current row and its children. Closing the window calls the assistant's
 * OnControlerClosed when its FormControlesInternes is set.
 */
namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.Desktop.Forms.DADSU.Pages;
    using AlteTra.Desktop.Forms.Tools;
    using AlteTra.Desktop.Forms.Tools.Controls;
    using AlteTra.Desktop.Forms.Tools.Helpers;
    using AlteTra.Desktop.Forms.Tools.Templates;
    using AlteTra.Desktop.Main;
    using AlteTra.Model.DeclarationDADSU;
    using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
    using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
    using System;
    using System.Windows.Forms;

    internal class DADSUListeErreurs : PaieFicheModale
    {
        #region Variables locales
        /// <summary>
        /// Référence sur le DADSUPaieManager.
        /// Passé en paramètre du constructeur.
        /// </summary>
        private readonly DADSUPaieManager _dadsuPaieManager;

        /// <summary>
        /// Type de message de la déclaration.
        /// </summary>
        private MessageDADSU _message;

        /// <summary>
        /// Référence sur l'assistant main.
        /// </summary>
        private readonly AssistantDADSU _assistant;

        /// <summary>
        /// Owns the context menu, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PaieGrille _listeErreurs;
        private ContextMenuStrip _contextMenuStrip;
        private ToolStripMenuItem _tsmCollapseAll;
        private ToolStripMenuItem _tsmExpandAll;

        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur.
        /// </summary>
        private DADSUListeErreurs()
            : this(null, 0, null, null)
        {
        }


        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="dadsuPaieManager">Référence sur le manager</param>
        /// <param name="message">Type de message de la déclaration</param>
        /// <param name="assistant">Référence sur l'assistant principal</param>
        /// <param name="owner">Référence sur la fiche mère</param>
        public DADSUListeErreurs(DADSUPaieManager dadsuPaieManager, MessageDADSU message, AssistantDADSU assistant, PaieForm owner)
            : base(PaieFiche.TypeFiche.Fermer, owner)
        {
            // Must run before _initialiseGrille and _dataReload, because it creates _listeErreurs
            // and the context menu that they use.
            InitializeComponent();
            Width = 960;
            Height = 700;

            Titre = "Erreurs";
            // Only MessageDADSU.AttestationEmployeur gives "AED"; every other message type shows
            // "DADSU".
            Text = message == MessageDADSU.AttestationEmployeur ? "AED" : "DADSU";

            _dadsuPaieManager = dadsuPaieManager;
            _message = message;
            _assistant = assistant;

            // Préparation de la grille
            _initialiseGrille();

            // Recharge les données
            _dataReload();
        }
        #endregion

        #region Méthodes privées (Données)
        /// <summary>
        /// Recharge les données de la grille.
        /// </summary>
        private void _dataReload()
        {
            // Filled through the out parameters of Controler: erreurs sets the title below.
            int erreurs;
            int groupes;

            // On récupère la liste de rubrique
            ListeRubriquesBases listeRubriques = PaieAppelsMainManagerHelper.DADSU.Controler(this, _dadsuPaieManager, out erreurs, out groupes);

            // The returned list becomes the grid's data, including rows without errors; only the
            // export skips those, through _ligneExportee.
            _listeErreurs.DataSource = listeRubriques;
            // The title agrees with the count: 0 gives "Aucune erreur", 1 gives "1 erreur", 3
            // gives "3 erreurs". Any other value, negative ones included, uses the plural format.
            if (erreurs == 0)
            {
                Titre = "Aucune erreur";
            }
            else if (erreurs == 1)
            {
                Titre = "1 erreur";
            }
            else
            {
                Titre = string.Format("{0} erreurs", erreurs);
            }

            // A new BindingContext gives the grid binding managers of its own, separate from the
            // form's, on every reload. The records are then expanded so that nested errors show
            // without clicking.
            _listeErreurs.BindingContext = new BindingContext();
            _listeErreurs.ExpandRecords();
        }


        /// <summary>
        /// Permet de déterminer si une ligne sera exportée dans le fichier Excel.
        /// Seulement les lignes avec un message d'erreur.
        /// </summary>
        /// <param name="sender">Référence sur sur la grille</param>
        /// <param name="dataRow">Donnée liée à la ligne</param>
        /// <returns>True si la val doit être exportée.</returns> 
        private bool _ligneExportee(PaieGrille sender, object dataRow)
        {
            // Rows whose data is not a RubriqueBase are always exported, so they are kept. A
            // rubrique is exported only when its MessageErreur is neither null nor empty.
            RubriqueBase rubrique = dataRow as RubriqueBase;
            return (rubrique == null) || (!string.IsNullOrEmpty(rubrique.MessageErreur));
        }

        /// <summary>
        /// Only the MessageErreur column is treated as a memo column, matching the word wrap set on
        /// it in _initialiseGrille.
        /// </summary>
        private bool _estColonneMemo(PaieGrille sender, Janus.Windows.GridEX.GridEXColumn col)
        {
            return col.Key == "MessageErreur";
        }
        #endregion

        #region Méthodes privées (Intialisation fenêtre et grille)

        /// <summary>
        /// Initialise de la grille.
        /// </summary>
        private void _initialiseGrille()
        {
            // Overrides the PaieAction.Aucune set by the designer. Actualiser reloads through the
            // DataReload delegate set on the next line.
            _listeErreurs.Actions = PaieGrille.PaieAction.ExportExcel | PaieGrille.PaieAction.Filtre | PaieGrille.PaieAction.Actualiser;
            _listeErreurs.DataReload = _dataReload;
            _listeErreurs.LigneExportee = _ligneExportee;

            // Les colonnes de la sous-grille

            _listeErreurs.ColumnAdd("Numero", "Numéro", null, true);
            _listeErreurs.ColumnAdd("Label", "Libellé", 120, true);
            // No caption is given for Valeur.
            _listeErreurs.ColumnAdd("Valeur", null, 80, true);

            // The error text wraps over at most five lines, so a row can be up to five lines tall.
            var colErreur = _listeErreurs.ColumnAdd("MessageErreur", "Erreur", 300, true);
            colErreur.WordWrap = true;
            colErreur.MaxLines = 5;

            _listeErreurs.ColonneMemo = _estColonneMemo;

            // Centres text vertically, so one-line cells line up with a wrapped error message in
            // the same row.
            _listeErreurs.RowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;

            _listeErreurs.ColumnAdd("CodeSalarie", "Code", 50, true);
            _listeErreurs.ColumnAdd("NomSalarie", "Nom", 100, true);
            _listeErreurs.ColumnAdd("PrenomSalarie", "Prénom", 100, true);
            _listeErreurs.ColumnAdd("Periode", "Période", 100, true);

            // Message aucune erreur.
            _listeErreurs.SetEmptyGridInfoText("Aucune erreur.");

            // Hiérarchie
            _listeErreurs.RootTable.HierarchicalMode = Janus.Windows.GridEX.HierarchicalMode.SelfReference;
            // Self-referencing mode reads each row object's EnfantsAffichage list to build its
            // child rows, so every level uses the same columns.
            _listeErreurs.RootTable.SelfReferencingSettings.ChildListMember = "EnfantsAffichage";
            _listeErreurs.RootTable.SelfReferencingSettings.AutoSizeColumnOnExpand = true;

            // Turns off the AutoFit that the designer enabled, so the widths passed to ColumnAdd
            // above are kept.
            _listeErreurs.AutoFit = false;
        }

        /// <summary>
        /// Evenement de la souris sur la grille
        /// </summary>
        /// <param name="sender">Grille</param>
        /// <param name="e">Lien sur la ligne selectionnée</param>
        private void _listeErreurs_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Only Record rows are read. Any other row type, or no current row, leaves the
            // selection null and the method does nothing.
            RubriqueBase rubriqueSelectionne = null; ;
            if (_listeErreurs.CurrentRow != null && _listeErreurs.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                rubriqueSelectionne = _listeErreurs.CurrentRow.DataRow as RubriqueBase;
            }

            if (rubriqueSelectionne != null && base.Owner != null)
            {
                // A rubrique that is not a group is cast to RubriqueDonneePaie; if it is not one,
                // SynchroniseRubrique receives null.
                var groupe = rubriqueSelectionne as RubriqueGroupe;
                // Si ce n'est pas un groupe
                if (groupe == null)
                {
                    // On selectionne la rubrique dans le controle technique. Celle si n'etant pas un groupe 
                    _assistant.SynchroniseRubrique(rubriqueSelectionne as RubriqueDonneePaie);
                    return;
                }

                // Si le groupe a des enfants
                if (groupe.DonneesEnfantsAffichage.Count > 0)
                {
                    // On selectionne la premiere memebre du groupe dans le controle technique.
                    _assistant.SynchroniseRubrique(groupe.DonneesEnfantsAffichage[0] as RubriqueDonneePaie);
                }
            }
        }

        #endregion

        #region Methodes privés Menu contextuel

        private void _tsmCollapseAll_Click(object sender, EventArgs e)
        {
            // Ferme les lignes
            _expandCollapse(false);
        }

        private void _tsmExpandAll_Click(object sender, EventArgs e)
        {
            // Ouvre les lignes
            _expandCollapse(true);
        }

        /// <summary>
        /// Ouverture du menu contextuel
        /// </summary>
        private void _contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Both items share the same rule: they are enabled only when a current row exists and
            // has at least one child.
            _tsmCollapseAll.Enabled = _listeErreurs.CurrentRow != null
                && _listeErreurs.CurrentRow.Children > 0;
            _tsmExpandAll.Enabled = _listeErreurs.CurrentRow != null
                && _listeErreurs.CurrentRow.Children > 0;
        }

        /// <summary>
        /// Ferme ou ouvre toutes les lignes affichées
        /// </summary>
        /// <param name="expandRow">Ouvrir ou fermer.</param>
        private void _expandCollapse(bool expandRow)
        {
            // By default every row returned by GetRows is changed. When the current row has data,
            // that row and its direct children are changed instead. Deeper descendants keep their
            // state.
            Janus.Windows.GridEX.GridEXRow[] rows = _listeErreurs.GetRows();

            // Modif pour cibler le groupe dans lequel on a fait l'action menu clique droit
            if (_listeErreurs.CurrentRow != null && _listeErreurs.CurrentRow.DataRow != null)
            {
                _listeErreurs.CurrentRow.Expanded = expandRow;
                rows = _listeErreurs.CurrentRow.GetChildRows();
            }

            foreach (Janus.Windows.GridEX.GridEXRow row in rows)
            {
                row.Expanded = expandRow;
            }
        }

        #endregion

        #region Methodes de la fenêtre

        protected override void OnClosed(EventArgs e)
        {
            // The base close runs first. The assistant is then told the check window has closed,
            // but only while it still holds a FormControlesInternes.
            base.OnClosed(e);

            // dans le AssistantDADSU.pages.Controler.cs //
            if (_assistant.FormControlesInternes != null)
            {
                _assistant.OnControlerClosed();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Designer setup. Actions and AutoFit set here are replaced later by _initialiseGrille.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DADSUListeErreurs));
            Janus.Windows.GridEX.GridEXLayout listeErreursLayout = new Janus.Windows.GridEX.GridEXLayout();
            _listeErreurs = new PaieGrille();
            _contextMenuStrip = new ContextMenuStrip(components);
            _tsmCollapseAll = new ToolStripMenuItem();
            _tsmExpandAll = new ToolStripMenuItem();
            PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)BindingSource).BeginInit();
            PnContenu.SuspendLayout();
            PnActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_listeErreurs).BeginInit();
            _contextMenuStrip.SuspendLayout();
            SuspendLayout();
            // 
            // PnFicheContainer
            // 
            PnFicheContainer.Controls.Add(_listeErreurs);
            PnFicheContainer.Size = new System.Drawing.Size(656, 236);
            // 
            // BtOK
            // 
            BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            PnContenu.Size = new System.Drawing.Size(676, 236);
            // 
            // PnActions
            // 
            PnActions.Location = new System.Drawing.Point(0, 236);
            PnActions.Size = new System.Drawing.Size(676, 50);
            // 
            // _listeErreurs
            // 
            _listeErreurs.Actions = PaieGrille.PaieAction.Aucune;
            _listeErreurs.AutoFit = true;
            _listeErreurs.BuiltInTextsData = resources.GetString("_listeErreurs.BuiltInTextsData");
            _listeErreurs.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            _listeErreurs.ColumnAutoResize = true;
            _listeErreurs.ContextMenuStrip = _contextMenuStrip;
            listeErreursLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            _listeErreurs.DesignTimeLayout = listeErreursLayout;
            _listeErreurs.Dock = DockStyle.Fill;
            _listeErreurs.Location = new System.Drawing.Point(1, 1);
            _listeErreurs.Name = "_listeErreurs";
            _listeErreurs.Size = new System.Drawing.Size(653, 233);
            _listeErreurs.TabIndex = 0;
            _listeErreurs.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(_listeErreurs_RowDoubleClick);
            // 
            // _contextMenuStrip
            // 
            _contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                _tsmCollapseAll,
                _tsmExpandAll});
            _contextMenuStrip.Name = "_contextMenuStrip";
            _contextMenuStrip.Size = new System.Drawing.Size(153, 70);
            _contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(_contextMenuStrip_Opening);
            // 
            // _tsmCollapseAll
            // 
            _tsmCollapseAll.Name = "_tsmCollapseAll";
            _tsmCollapseAll.Size = new System.Drawing.Size(152, 22);
            _tsmCollapseAll.Text = "Replier tout";
            _tsmCollapseAll.Click += new EventHandler(_tsmCollapseAll_Click);
            // 
            // _tsmExpandAll
            // 
            _tsmExpandAll.Name = "_tsmExpandAll";
            _tsmExpandAll.Size = new System.Drawing.Size(152, 22);
            _tsmExpandAll.Text = "Déplier tout";
            _tsmExpandAll.Click += new EventHandler(_tsmExpandAll_Click);
            // 
            // DADSUListeErreurs
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(676, 346);
            Name = "DADSUListeErreurs";
            Text = "DADSUListeErreurs";
            PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)BindingSource).EndInit();
            PnContenu.ResumeLayout(false);
            PnActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_listeErreurs).EndInit();
            _contextMenuStrip.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
