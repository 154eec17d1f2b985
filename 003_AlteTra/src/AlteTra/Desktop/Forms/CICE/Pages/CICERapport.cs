/*
 * Shows a CICE report for one exercise in two Janus grids, one by month and one cumulated;
 * _affichageMensuel picks which grid the lookups and column logic act on. The constructor stores
 * the parameter set, loads it, and then builds the totals, the home links and the grids. If
 * loading fails, the page closes with Cancel instead. OnLoad sets the default filters and shows
 * the cumulated grid. _rapport, _affichageMensuel and _realiseUniquement are shared state read by
 * the column-display code, which re-runs visibility on every display but adds grouping only on
 * each grid's first display. Cell helpers colour and lock monthly cells from per-month flags on
 * each report line, and lookups resolve the current employee and month from whichever grid is
 * showing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using Valdera.Kernel.DateTime;
using AlteTra.Model;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
    /// <summary>
    /// Affiche un paramétrage CICE de type Projection
    /// </summary>
    internal partial class CICERapport : PaieRibbonPage
    {
        // Objet contenant le paramétrage CICE en cours
        private ICICE _cice;
        /// <summary>
        /// Instance id of the loaded parameter set. It is captured once in the constructor, after
        /// loading succeeds, and stays null when loading fails.
        /// </summary>
        private readonly Guid? _idCICE;

        // Objet regroupant les salariés et les informations par période pour le rapport
        private RapportCICE _rapport;
        // Indique si le formulaire n'est pas encore chargé ou est en cours de chargement d'une grille
        private bool _loading;
        // Permet de savoir si seulement les salariés réalisés sont affichés
        private bool _realiseUniquement; 
        // Indique si la grille affichée est la grille mensuelle ou la grille cumulée
        private bool _affichageMensuel;
        // Indique la vue courante d'affichage des colonnes Montants
        private RapportCICEHelper.InfosElementsCICE.TypeVue _typeVue;

        /// <summary>
        /// Page controls. The GridEX groups below are inserted into a grid's root table by
        /// _afficheColonnes on that grid's first display, depending on the report's contract and
        /// mixed-employee flags.
        /// </summary>
        private Janus.Windows.Ribbon.RibbonTab _ribbonTabAccueil;
        private Janus.Windows.Ribbon.RibbonTab _ribbonTabRealise;
        private Janus.Windows.Ribbon.RibbonTab _ribbonTabSimulation;
        private Janus.Windows.GridEX.GridEXGroup _groupePeriodeRapportMensuel;
        private Janus.Windows.GridEX.GridEXGroup _groupeSalariesMixtesRapportMensuel;
        private Janus.Windows.GridEX.GridEXGroup _groupeSalarieRapportCumule;
        private Janus.Windows.GridEX.GridEXGroup _groupeSalariesMixtesRapportCumule;
        private System.ComponentModel.IContainer components;
        private Janus.Windows.Ribbon.RibbonGroup _gpRapportCICE;
        private Janus.Windows.Ribbon.ButtonCommand _btInfosProjection;
        private Janus.Windows.Ribbon.ButtonCommand _btActualiser;
        private Janus.Windows.Ribbon.DropDownCommand _btMenuImprimer;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btEnregistrer;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnFiltres;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckEligibles;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbFiltre;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnGrilles;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btSwitchCumulDetail;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckNonEligibles;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleRapportCumule;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleRapportMensuel;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrilleRapportMensuel;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrilleRapportCumule;
        private Janus.Windows.Ribbon.SeparatorCommand _separateurSimulation;
        private Janus.Windows.Ribbon.RibbonGroup _gpSalaries;
        private Janus.Windows.Ribbon.ButtonCommand _btSalariesModifier;
        private Janus.Windows.Ribbon.ButtonCommand _btSalariesSupprimer;
        private Janus.Windows.Ribbon.ButtonCommand _btModifierSalaires;
        private Janus.Windows.Ribbon.ButtonCommand _btSalariesSortir;
        private Janus.Windows.Ribbon.ButtonCommand _btSalariesEntrer;
        private Janus.Windows.Ribbon.DropDownCommand _btImprimerRealiseCumule;
        private Janus.Windows.Ribbon.DropDownCommand _btImprimerRealiseMensuel;
        private System.Windows.Forms.ContextMenuStrip _contextMenu;
        private System.Windows.Forms.ToolStripMenuItem _itemVueSimulation;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem _itemInfosProjection;
        private System.Windows.Forms.ToolStripMenuItem _itemActualiser;
        private System.Windows.Forms.ToolStripMenuItem _itemMenuImprimer;
        private System.Windows.Forms.ToolStripMenuItem _itemImprimerRealiseMontantsCICE;
        private System.Windows.Forms.ToolStripMenuItem _itemImprimerRealiseCumule;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem _itemSalariesModifier;
        private System.Windows.Forms.ToolStripMenuItem _itemSalariesSupprimer;
        private System.Windows.Forms.ToolStripMenuItem _itemModifierSalaires;
        private System.Windows.Forms.ToolStripMenuItem _itemSalariesSortir;
        private System.Windows.Forms.ToolStripMenuItem _itemSalariesEntrer;
        private System.Windows.Forms.ToolStripMenuItem _itemVueRealise;
        private Janus.Windows.Ribbon.ButtonCommand _btSalariesSelectionner;
        private System.Windows.Forms.ToolStripMenuItem _itemSalariesSelectionner;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnContenuRapports;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnContenuAccueil;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLinkActions;
        private Janus.Windows.Ribbon.RibbonGroup _gpAccueil;
        private Janus.Windows.Ribbon.LabelCommand _lbRibbonAccueil;
        private Janus.Windows.Ribbon.ButtonCommand _btRegenerer;
        private System.Windows.Forms.ToolStripMenuItem _itemRegenerer;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnContainerTotauxCICE;
        private Janus.Windows.Ribbon.SeparatorCommand separatorCommand3;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnContainerAideCalculs;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnAideCalculCICE;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnContainerTableTotaux;
        private System.Windows.Forms.TableLayoutPanel _tableTotaux;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_0_0;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTypeRapport;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_1_0;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTitreCol1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_2_0;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTitreCol2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_3_0;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTitreCol3;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_4_0;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTitreCol4;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_0_1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTitreLigne1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_1_1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbValeurLigne1Col1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_2_1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbValeurLigne1Col2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_3_1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbValeurLigne1Col3;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_4_1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbValeurLigne1Col4;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_0_2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTitreLigne2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_1_2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbValeurLigne2Col1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_2_2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbValeurLigne2Col2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_3_2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbValeurLigne2Col3;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_4_2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbValeurLigne2Col4;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_0_3;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTitreLigne3;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_1_3;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbValeurLigne3Col1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_2_3;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbValeurLigne3Col2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_3_3;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _containerCell_4_3;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbAideCalcul;
        private Janus.Windows.Ribbon.DropDownCommand _btImprimeSimulationCumule;
        private Janus.Windows.Ribbon.DropDownCommand _btImprimerSimulationMensuel;
        private Janus.Windows.Ribbon.DropDownCommand _btImprimerSimulationMontantsCICE;
        private Janus.Windows.Ribbon.SeparatorCommand _separatorMenuImprimer;
        private Janus.Windows.Ribbon.SeparatorCommand _separatorSalaries;
        private Janus.Windows.Ribbon.SeparatorCommand _separatorSorties;
        private Janus.Windows.Ribbon.DropDownCommand _btImprimerRealiserMontantsCICE;
        private System.Windows.Forms.ToolStripMenuItem _itemImprimerRealiseMensuel;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem _itemImprimerSimulationMontantsCICE;
        private System.Windows.Forms.ToolStripMenuItem _itemImprimerSimulationCumule;
        private System.Windows.Forms.ToolStripMenuItem _itemImprimerSimulationMensuel;
        private Valdera.Winforms.Binding.UbiBindingSource BindingSource;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btEnregistreQuitter;

        /// <summary>
        /// Parameterless constructor. It forwards exercise 0 and null for every other argument to
        /// the main constructor.
        /// </summary>
        private CICERapport()
            : this(0, null, null, null, null)
        { }

        /// <summary>
        /// One flag per grid, so that _afficheColonnes inserts groups and hides group columns only
        /// on that grid's first display, while column visibility is recomputed on every call.
        /// </summary>
        private bool _premierChargementCumul = true;
        private bool _premierChargementMensuel = true;
        /// <summary>
        /// Read-only layout sizes, fixed at construction and never reassigned.
        /// </summary>
        private readonly float _fontSize = 11;
        private readonly int _codeSalarieWidth = 60;
        private readonly int _montantMensuelWidth = 80;
        private readonly int _montantAnnuelWidth = 90;

        /// <summary>
        /// Initialise une nouvelle instance de <see cref="CICERapport"/>>
        /// </summary>
        private CICERapport(int exercice, ICICE cice, string titre, UbiDate moisProjection, PaieForm owner)
            : base(owner)
        {
            // Controls are created first, because every later step in the constructor works on
            // them.
            InitializeComponent();
            NonVisibleBtNouveautes();
            _design();

            // The supplied parameter set is stored before loading runs, and _idCICE is read from
            // _cice only after loading returns true.
            _cice = cice;
            if (!_chargementCICE(exercice, titre, moisProjection))
            {
                // On a failed load the page sets Cancel and closes at once. The return skips the
                // id capture, the totals, the home links and the grid setup.
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            // Taguer le paramétrage issu de la base (pour comparaison d'éventuelles modifications sauvegardées par mégarde)
            _idCICE = _cice.InstanceId;

            // Mettre à jour grille totaux et aide calcul
            _designTotauxCICE();
            // Création des raccourcis d'accueil vers les rapports calculs
            _designLinksAccueil();
            // Grid setup runs last, after the totals table and home links are built.
            _initialiseGrilles();
        }

        /// <summary>
        /// Runs once the constructor has completed. It selects the home tab, applies the ribbon tab
        /// and grid design overrides, sets the default filters, then shows the cumulated grid.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // _loading stays true for the whole setup and is lowered only after the cumulated grid
            // is displayed, matching its role of marking the form as not yet loaded.
            _loading = true;
            Ribbon.SelectedTab = _ribbonTabAccueil;
            _afficheRibbonTab();
            _overrideGrillesDesign();

            _grilleRapportMensuel.SelectGroupe(0);
            // Defaults are eligible employees only, realised columns only, and the synthesis view.
            // They are set before _switchAffichageMensuel(false) because the column display reads
            // _realiseUniquement.
            _ckEligibles.Checked = true;
            _ckNonEligibles.Checked = false;
            _realiseUniquement = true;
            _typeVue = RapportCICEHelper.InfosElementsCICE.TypeVue.Synthese;

            // Afficher le rapport cumulé d'entrée
            _switchAffichageMensuel(false);
            _loading = false;
        }


        /// <summary>
        /// Retourne si le salarié avec son estEligible doit être affiché avec les cases à cocher du filtre périodes/sortie
        /// </summary>
        private bool _testEligible(bool eligible)
        {
            // && binds tighter than ||, so an employee passes when the box matching its own status
            // is checked. Example: both boxes checked gives true for every employee. Only the
            // eligible box checked with eligible=false gives false. Neither box checked gives
            // false for all.
            return (_eligiblesChecked.Value && eligible || _nonEligiblesChecked.Value && !eligible);
        }


        /// <summary>
        /// Shows or hides one column and styles it. The column is hidden, and removed from the
        /// field chooser, when visibleDecalage is false, or when it is not realised while only
        /// realised data is wanted. Example: Mai with visibleRealise false is hidden while
        /// _realiseUniquement is true, and shown once it is false. An unknown key is ignored.
        /// </summary>
        private void _afficheColonne(PaieGrille grilleAffichee, string colName, bool visibleRealise, bool moisProjection, bool visibleDecalage)
        {
            var column = grilleAffichee.RootTable.Columns[colName];
            if (column == null) return;
            if (!visibleDecalage || (!visibleRealise && _realiseUniquement))
            {
                column.Visible = false;
                column.ShowInFieldChooser = false;
                return;
            }
            column.Visible = true;
            column.ShowInFieldChooser = true;
            // Realised cells take _couleurRealise, and other cells fall back to the grid
            // background. This also resets a colour left by an earlier call on the same column.
            column.CellStyle.BackColor = visibleRealise ? _couleurRealise : grilleAffichee.BackColor;
            // Entête de colonne des mois de projection colorés
            if (moisProjection)
            {
                // Projection months get one fixed colour as both the start and end of a horizontal
                // gradient, so the header looks flat. The colour depends on CstDesign.StyleDLS.
                column.HeaderStyle.BackColor = CstDesign.StyleDLS ? Color.FromArgb(0, 161, 159) : Color.Pink;
                column.HeaderStyle.BackgroundGradientMode = BackgroundGradientMode.Horizontal;
                column.HeaderStyle.BackColorGradient = CstDesign.StyleDLS ? Color.FromArgb(0, 161, 159) : Color.Pink;
                return;
            }
            // Other headers get the standard PaieGrille header style back, which undoes projection
            // colouring from an earlier call when the projection month has changed.
            column.HeaderStyle.BackColor = PaieGrille.HeaderFormatStyleBackColor;
            column.HeaderStyle.BackgroundGradientMode = PaieGrille.HeaderFormatStyleBackgroundGradientMode;
            column.HeaderStyle.BackColorGradient = PaieGrille.HeaderFormatStyleBackColorGradient;
        }


        /// <summary>
        /// Hides a column whose value a group header already carries. Unlike _afficheColonne, it
        /// leaves ShowInFieldChooser as it was. A missing key is ignored.
        /// </summary>
        private void _enleveColonneGroupe(PaieGrille grilleAffichee, string colName)
        {
            var column = grilleAffichee.RootTable.Columns[colName];
            if (column == null) return;
            column.Visible = false;
        }


        /// <summary>
        /// Gère l'affichage des colonnes de {salarie,période}/(mois|total)
        /// </summary>
        private void _afficheColonnes(PaieGrille grilleAffichee)
        {
            // Monthly grid. EstMoisRealise and EstMoisProjection are queried by index: 0 for
            // DecembrePrecedent and 1 to 12 for Janvier to Decembre. The two December columns are
            // also gated by report flags through visibleDecalage.
            if (_affichageMensuel)
            {
                _afficheColonne(grilleAffichee, "DecembrePrecedent", 
                    _rapport.EstMoisRealise(0), _rapport.EstMoisProjection(0), _rapport.AfficheColonneDecembrePrecedent);
                _afficheColonne(grilleAffichee, "Janvier", 
                    _rapport.EstMoisRealise(1), _rapport.EstMoisProjection(1), true);
                _afficheColonne(grilleAffichee, "Fevrier", 
                    _rapport.EstMoisRealise(2), _rapport.EstMoisProjection(2), true);
                _afficheColonne(grilleAffichee, "Mars", 
                    _rapport.EstMoisRealise(3), _rapport.EstMoisProjection(3), true);
                _afficheColonne(grilleAffichee, "Avril", 
                    _rapport.EstMoisRealise(4), _rapport.EstMoisProjection(4), true);
                _afficheColonne(grilleAffichee, "Mai", 
                    _rapport.EstMoisRealise(5), _rapport.EstMoisProjection(5), true);
                _afficheColonne(grilleAffichee, "Juin", 
                    _rapport.EstMoisRealise(6), _rapport.EstMoisProjection(6), true);
                _afficheColonne(grilleAffichee, "Juillet", 
                    _rapport.EstMoisRealise(7), _rapport.EstMoisProjection(7), true);
                _afficheColonne(grilleAffichee, "Aout", 
                    _rapport.EstMoisRealise(8), _rapport.EstMoisProjection(8), true);
                _afficheColonne(grilleAffichee, "Septembre", 
                    _rapport.EstMoisRealise(9), _rapport.EstMoisProjection(9), true);
                _afficheColonne(grilleAffichee, "Octobre", 
                    _rapport.EstMoisRealise(10), _rapport.EstMoisProjection(10), true);
                _afficheColonne(grilleAffichee, "Novembre", 
                    _rapport.EstMoisRealise(11), _rapport.EstMoisProjection(11), true);
                _afficheColonne(grilleAffichee, "Decembre", 
                    _rapport.EstMoisRealise(12), _rapport.EstMoisProjection(12), _rapport.AfficheColonneDecembre);
                // Totals never get a projection header. The realised total takes the realised
                // colour; the projection total is hidden only in realised-only mode.
                _afficheColonne(grilleAffichee, "TotalRealise", true, false, true);
                _afficheColonne(grilleAffichee, "TotalProjection", false, false, true);
                // With multiple contracts, a period group is inserted at index 1; otherwise the
                // period date columns are hidden. The mixed-employee group is inserted at index 0
                // afterwards, so with both flags set it comes first and the period group shifts to
                // index 2.
                if (_premierChargementMensuel)
                {
                    _premierChargementMensuel = false;
                    if (_rapport.ContratsMultiples)
                    {
                        grilleAffichee.RootTable.Groups.Insert(1, _groupePeriodeRapportMensuel);
                    }
                    else
                    {
                        _enleveColonneGroupe(grilleAffichee, "DateDebutPeriode");
                        _enleveColonneGroupe(grilleAffichee, "DateFinPeriode");
                    }
                    if (_rapport.SalariesMixtes)
                    {
                        grilleAffichee.RootTable.Groups.Insert(0, _groupeSalariesMixtesRapportMensuel);
                    }
                }
                // The monthly branch stops here, so the cumulated columns below are never touched
                // while the monthly grid is shown.
                return;
            }
            // Cumulated grid. Realised totals take the realised colour, projection totals are
            // hidden in realised-only mode, and no column gets a projection header.
            _afficheColonne(grilleAffichee, "BrutAnnuel_Realise", true, false, true);
            _afficheColonne(grilleAffichee, "NbHeuresAnnuel_Realise", true, false, true);
            _afficheColonne(grilleAffichee, "SMICAnnuelx25_Realise", true, false, true);
            _afficheColonne(grilleAffichee, "BrutAnnuel_Projection", false, false, true);
            _afficheColonne(grilleAffichee, "NbHeuresAnnuel_Projection", false, false, true);
            _afficheColonne(grilleAffichee, "SMICAnnuelx25_Projection", false, false, true);
            // With multiple contracts, cumulated rows are periods, so an employee group is
            // inserted and the employee code and name columns are hidden because the header
            // carries them. Otherwise the period dates are hidden. The mixed group, inserted at
            // index 0 last, precedes the employee group.
            if (_premierChargementCumul)
            {
                _premierChargementCumul = false;
                if (_rapport.ContratsMultiples)
                {
                    grilleAffichee.RootTable.Groups.Insert(0, _groupeSalarieRapportCumule);
                    _enleveColonneGroupe(grilleAffichee, "CodeSalarie");
                    _enleveColonneGroupe(grilleAffichee, "NomSalarie");
                    _enleveColonneGroupe(grilleAffichee, "PrenomSalarie");
                }
                else
                {
                    _enleveColonneGroupe(grilleAffichee, "DateDebutPeriode");
                    _enleveColonneGroupe(grilleAffichee, "DateFinPeriode");
                }
                if (_rapport.SalariesMixtes)
                {
                    grilleAffichee.RootTable.Groups.Insert(0, _groupeSalariesMixtesRapportCumule);
                }
            }
        }


        /// <summary>
        /// Marks a modified value with the modified-text colour. It creates a per-cell format style
        /// only when the cell has none. An unmodified value is left alone, so this never clears an
        /// earlier colour.
        /// </summary>
        private void _setFormatValeurModifiee(GridEXCell cell, bool modifiee)
        {
            if (!modifiee) return;
            if (cell.FormatStyle == null)
            {
                cell.FormatStyle = new GridEXFormatStyle();
            }
            cell.FormatStyle.ForeColor = CstColors.TextBox_ModifiedForeColor;
        }


        /// <summary>
        /// Counterpart for locked cells: a non-editable cell gets the PaieGrille non-editable
        /// background, and an editable cell is left as it is. Both helpers can apply to one cell,
        /// so a locked, modified value gets both colours.
        /// </summary>
        private void _setFormatNonSaisissable(GridEXCell cell, bool saisissable)
        {
            if (saisissable) return;
            if (cell.FormatStyle == null)
            {
                cell.FormatStyle = new GridEXFormatStyle();
            }
            cell.FormatStyle.BackColor = PaieGrille.CouleurNonSaisissable;
        }


        /// <summary>
        /// Cancels editing of a month cell whose per-month editable flag is false. It reads the
        /// monthly grid's current row rather than the event's row. A non-RapportCICELigne row, such
        /// as a group header, or any column outside the thirteen month keys leaves e.Cancel as it
        /// was. Example: editing Mars on a line with Mars_Saisissable false sets e.Cancel to true.
        /// </summary>
        private void _estCelluleSaisissable(EditingCellEventArgs e)
        {
            var activeRapportCICE = (_grilleRapportMensuel.CurrentRow.DataRow as RapportCICELigne);
            if (activeRapportCICE == null) return;
            if (e.Column.Key == "DecembrePrecedent")
            {
                e.Cancel = !activeRapportCICE.DecembrePrecedent_Saisissable;
                return;
            }
            if (e.Column.Key == "Janvier")
            {
                e.Cancel = !activeRapportCICE.Janvier_Saisissable;
                return;
            }
            if (e.Column.Key == "Fevrier")
            {
                e.Cancel = !activeRapportCICE.Fevrier_Saisissable;
                return;
            }
            if (e.Column.Key == "Mars")
            {
                e.Cancel = !activeRapportCICE.Mars_Saisissable;
                return;
            }
            if (e.Column.Key == "Avril")
            {
                e.Cancel = !activeRapportCICE.Avril_Saisissable;
                return;
            }
            if (e.Column.Key == "Mai")
            {
                e.Cancel = !activeRapportCICE.Mai_Saisissable;
                return;
            }
            if (e.Column.Key == "Juin")
            {
                e.Cancel = !activeRapportCICE.Juin_Saisissable;
                return;
            }
            if (e.Column.Key == "Juillet")
            {
                e.Cancel = !activeRapportCICE.Juillet_Saisissable;
                return;
            }
            if (e.Column.Key == "Aout")
            {
                e.Cancel = !activeRapportCICE.Aout_Saisissable;
                return;
            }
            if (e.Column.Key == "Septembre")
            {
                e.Cancel = !activeRapportCICE.Septembre_Saisissable;
                return;
            }
            if (e.Column.Key == "Octobre")
            {
                e.Cancel = !activeRapportCICE.Octobre_Saisissable;
                return;
            }
            if (e.Column.Key == "Novembre")
            {
                e.Cancel = !activeRapportCICE.Novembre_Saisissable;
                return;
            }
            if (e.Column.Key == "Decembre")
            {
                e.Cancel = !activeRapportCICE.Decembre_Saisissable;
            }
        }


        /// <summary>
        /// Per-cell formatting for the monthly grid. For each of the thirteen month keys it applies
        /// the editable and modified flags of the cell's own row, stopping at the first matching
        /// key. Totals, other columns and non-line rows keep their formatting.
        /// </summary>
        private void _afficheCelluleRapportMensuel(GridEXCell cell)
        {
            var rapportCICE = (cell.Row.DataRow as RapportCICELigne);
            if (rapportCICE == null) return;
            if (cell.Column.Key == "DecembrePrecedent")
            {
                _setFormatNonSaisissable(cell, rapportCICE.DecembrePrecedent_Saisissable);
                _setFormatValeurModifiee(cell, rapportCICE.DecembrePrecedent_Modifie);
                return;
            }
            if (cell.Column.Key == "Janvier")
            {
                _setFormatNonSaisissable(cell, rapportCICE.Janvier_Saisissable);
                _setFormatValeurModifiee(cell, rapportCICE.Janvier_Modifie);
                return;
            }
            if (cell.Column.Key == "Fevrier")
            {
                _setFormatNonSaisissable(cell, rapportCICE.Fevrier_Saisissable);
                _setFormatValeurModifiee(cell, rapportCICE.Fevrier_Modifie);
                return;
            }
            if (cell.Column.Key == "Mars")
            {
                _setFormatNonSaisissable(cell, rapportCICE.Mars_Saisissable);
                _setFormatValeurModifiee(cell, rapportCICE.Mars_Modifie);
                return;
            }
            if (cell.Column.Key == "Avril")
            {
                _setFormatNonSaisissable(cell, rapportCICE.Avril_Saisissable);
                _setFormatValeurModifiee(cell, rapportCICE.Avril_Modifie);
                return;
            }
            if (cell.Column.Key == "Mai")
            {
                _setFormatNonSaisissable(cell, rapportCICE.Mai_Saisissable);
                _setFormatValeurModifiee(cell, rapportCICE.Mai_Modifie);
                return;
            }
            if (cell.Column.Key == "Juin")
            {
                _setFormatNonSaisissable(cell, rapportCICE.Juin_Saisissable);
                _setFormatValeurModifiee(cell, rapportCICE.Juin_Modifie);
                return;
            }
            if (cell.Column.Key == "Juillet")
            {
                _setFormatNonSaisissable(cell, rapportCICE.Juillet_Saisissable);
                _setFormatValeurModifiee(cell, rapportCICE.Juillet_Modifie);
                return;
            }
            if (cell.Column.Key == "Aout")
            {
                _setFormatNonSaisissable(cell, rapportCICE.Aout_Saisissable);
                _setFormatValeurModifiee(cell, rapportCICE.Aout_Modifie);
                return;
            }
            if (cell.Column.Key == "Septembre")
            {
                _setFormatNonSaisissable(cell, rapportCICE.Septembre_Saisissable);
                _setFormatValeurModifiee(cell, rapportCICE.Septembre_Modifie);
                return;
            }
            if (cell.Column.Key == "Octobre")
            {
                _setFormatNonSaisissable(cell, rapportCICE.Octobre_Saisissable);
                _setFormatValeurModifiee(cell, rapportCICE.Octobre_Modifie);
                return;
            }
            if (cell.Column.Key == "Novembre")
            {
                _setFormatNonSaisissable(cell, rapportCICE.Novembre_Saisissable);
                _setFormatValeurModifiee(cell, rapportCICE.Novembre_Modifie);
                return;
            }
            if (cell.Column.Key == "Decembre")
            {
                _setFormatNonSaisissable(cell, rapportCICE.Decembre_Saisissable);
                _setFormatValeurModifiee(cell, rapportCICE.Decembre_Modifie);
            }
        }

        /// <summary>
        /// Single switch used by every current-employee and current-month lookup below.
        /// </summary>
        private PaieGrille _getGrilleEnCours()
        {
            return _affichageMensuel ? _grilleRapportMensuel : _grilleRapportCumule;
        }

        /// <summary>
        /// Resolves the employee behind a row. A group header delegates to its first child,
        /// recursing through nested headers; a header with no children falls through to its own
        /// DataRow. Monthly rows are RapportCICELigne. Cumulated rows are RapportCICEPeriode with
        /// multiple contracts, and otherwise the RapportCICESalarie itself. Any other row type
        /// gives null.
        /// </summary>
        private RapportCICESalarie _getSalarieFromRow(GridEXRow row, bool mensuel)
        {
            if (row.RowType == RowType.GroupHeader)
            {
                foreach (var childRow in row.GetChildRows())
                {
                    // Returns on the first child, so only the first row under a header decides the
                    // employee.
                    return _getSalarieFromRow(childRow, mensuel);
                }
            }
            if (row.DataRow == null) return null;
            if (mensuel)
            {
                var rapportCiceLigne = (row.DataRow as RapportCICELigne);
                return rapportCiceLigne != null ? rapportCiceLigne.Salarie : null;
            }
            if (_rapport.ContratsMultiples)
            {
                var rapportCicePeriode = (row.DataRow as RapportCICEPeriode);
                return rapportCicePeriode != null ? rapportCicePeriode.Salarie : null;
            }
            return row.DataRow as RapportCICESalarie;
        }

        /// <summary>
        /// Returns null when the grid has no current row. Otherwise it resolves the row with the
        /// given grid mode, which must match the grid's row types.
        /// </summary>
        private RapportCICESalarie _getSalarieEnCours(PaieGrille grille, bool mensuel)
        {
            return (grille.CurrentRow != null) ? _getSalarieFromRow(grille.CurrentRow, mensuel) : null;
        }


        private RapportCICESalarie _getSalarieEnCours()
        {
            return _getSalarieEnCours(_getGrilleEnCours(), _affichageMensuel);
        }

        /// <summary>
        /// Builds a new list holding the current employee of the displayed grid, found through the
        /// parameterless _getSalarieEnCours. The list is empty when no employee resolves, so
        /// callers get either zero or one entry.
        /// </summary>
        private RapportCICEListe<RapportCICESalarie> _getSalariesSelectionnes(PaieGrille grille, bool mensuel)
        {
            var salaries = new RapportCICEListe<RapportCICESalarie>();

            if (salaries.Count == 0)
            {
                var salarie = _getSalarieEnCours();
                if (salarie != null) salaries.Add(salarie);
            }
            return salaries;
        }
        private RapportCICEListe<RapportCICESalarie> _getSalariesSelectionnes()
        {
            return _getSalariesSelectionnes(_getGrilleEnCours(), _affichageMensuel);
        }


        /// <summary>
        /// Month number taken from the current column key through RapportCICEHelper.GetNumeroMois.
        /// It falls back to 1 when the displayed grid has no current column.
        /// </summary>
        private int _getMoisEnCours()
        {
            var grille = _getGrilleEnCours();
            return grille.CurrentColumn != null ? RapportCICEHelper.GetNumeroMois(grille.CurrentColumn.Key) : 1;
        }
    }
}
