/*
 * Shows a modal OK/Cancel dialog that collects the settings for the DADS-U synthesis edition and
 * writes them into a SyntheseDadsuParametres object. The constructor stores Parametres first, then
 * fills the rubrique grid, then binds the filter controls to Parametres and checks the default
 * rubriques, and finally loads the edition-type combo; the filter step depends on the grid already
 * holding rows. The grid and the read-only memo stay in step because every check change rebuilds
 * the memo from all grid rows. On OK, the ranges, edition type and checked rubriques are copied
 * into Parametres.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.EditControls;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.Edition;
using Valdera.Kernel.DataBinding;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    /// <summary>
    /// Fenêtre de paramétrage de l'édition de synthèse DADS-U.
    /// </summary>
    internal class DADSUReportSynthese : PaieFicheModale
    {
        /// <summary>
        /// Nb de configurations max. IE inutile d'en prendre + de 10 puisque le rapport est fait pour mettre 10 valeurs en entete
        /// </summary>
        private const int _nbColonnePAMax = 10;

        #region Constructeur

        /// <summary>
        /// Every init method reads this object, so it must be set before they run.
        /// </summary>
        public SyntheseDadsuParametres Parametres { get; set; }


        private DADSUReportSynthese()
            : this(null, null)
        {
            InitializeComponent();
        }

        public DADSUReportSynthese(PaieForm owner, SyntheseDadsuParametres parametres)
            : base(PaieFiche.TypeFiche.OKAnnuler, owner)
        {
            // initialisation
            InitializeComponent();

            Parametres = parametres;

            Titre = "Synthèse DADS-U";

            // Construction de la grille des valeurs
            _initPanelValeurs();

            // Construction de la grille des stats
            _initPanelFiltres();

            _initCBEnumMessage();

            // Replaces the placeholder text set in InitializeComponent with the real limit.
            _lb10SelectionMaxi.Text = string.Format("Sélectionnez les montants pour les périodes d'activité ({0} valeurs max).", _nbColonnePAMax);
        }

        /// <summary>Initialisation de la combo box des types d'édition.</summary>
        private void _initCBEnumMessage()
        {
            // source des valeurs à afficher
            var valsSource = new UbiEnumDataSource(typeof(SyntheseDadsuParametres.TypeEditionSyntheseDADSU));

            // chargement des Items
            _cbTypeEdition.Items.Add(new UIComboBoxItem("Vue Salarié", ((UbiEnumDataSourceItem)valsSource[0]).Value));
            _cbTypeEdition.Items.Add(new UIComboBoxItem("Vue Entreprise", ((UbiEnumDataSourceItem)valsSource[1]).Value));

            // initialisation de la sélection de la combo
            _cbTypeEdition.SelectedIndex = 0;
        }

        /// <summary>Initialise le panneau de gauche avec les valeurs possibles.</summary>
        private void _initPanelFiltres()
        {

            // These bindings target property names on Parametres directly, so ticking a box
            // updates Parametres without any code on OK.
            _cbDetailPeriodes.DataBindings.Add(new Binding("Checked", Parametres, "DetailPeriodesActivites"));
            _cbDetailPeriodesNA.DataBindings.Add(new Binding("Checked", Parametres, "DetailPeriodesActivitesNA"));
            _cbAvecNumeroRubrique.DataBindings.Add(new Binding("Checked", Parametres, "AvecNumeroRubrique"));

            // The "from" and "to" combos of each pair share the same list and layout.
            _initCBListeSalaries(_cbSalariesDe);
            _initCBListeSalaries(_cbSalariesA);

            _initCBListeEtablissements(_cbEtablissementsDe);
            _initCBListeEtablissements(_cbEtablissementsA);

            // This checks rows of whatever the grid holds at this point. The grid's data source is
            // set in _initPanelValeurs, which the constructor calls before this method.
            _grilleAutresValeursCheckDefaultRow();

            _initialiseVisuRubriquesSelectionnees();
        }

        /// <summary>
        /// Makes the memo a multi-line, read-only view; UpdateListRubriquesSelectionnees is its
        /// only writer in this class.
        /// </summary>
        private void _initialiseVisuRubriquesSelectionnees()
        {
            _tbListeRubriquesSelectionnees.Multiline = true;
            _tbListeRubriquesSelectionnees.ReadOnly = true;
        }

        /// <summary>
        ///   Initialise la liste des combo bases.
        /// </summary>
        private void _initCBListeSalaries(PaieCBListe cb)
        {
            // Code is the value member, but BtOK_Click reads the combos' Text to build the range.
            cb.DataSource = Parametres.GetAllSalaries();
            cb.ValueMember = "Code";
            cb.DropDownList.Columns.Add("Code");
            cb.DropDownList.Columns["Code"].Width = 50;
            cb.DropDownList.Columns.Add("Nom");
            cb.DropDownList.Columns["Nom"].Width = 300;
            cb.DropDownList.Columns.Add("Prenom");
            cb.DropDownList.Columns["Prenom"].Caption = "Prénom";
            cb.DropDownList.Columns["Prenom"].Width = 300;
        }

        /// <summary>
        ///   Initialise la liste des combo bases.
        /// </summary>
        private void _initCBListeEtablissements(PaieCBListe cb)
        {
            // NIC is the value member; as with employees, OK reads Text rather than the selected
            // value.
            cb.DataSource = Parametres.GetAllEtablissements();
            cb.ValueMember = "NIC";
            cb.DropDownList.Columns.Add("NIC");
            cb.DropDownList.Columns["NIC"].Width = 50;
            cb.DropDownList.Columns.Add("RaisonSociale");
            cb.DropDownList.Columns["RaisonSociale"].Caption = "Raison sociale";
            cb.DropDownList.Columns["RaisonSociale"].Width = 300;
        }

        /// <summary>
        ///   Check la liste des rubriques par défaut (4 rubriques).
        /// </summary>
        private void _grilleAutresValeursCheckDefaultRow()
        {
            // Only rows whose Numero equals one of these four strings exactly are checked; codes
            // not present in the grid are ignored.
            var codesRubriquesParDefaut = new List<string>
            {
                "S40.G28.05.029.001",
                "S40.G40.00.063.001",
                "S40.G15.00.022.001",
                "S40.G30.36.003"
            };


            foreach (GridEXRow row in _grilleAutresValeurs.GetRows())
            {
                // Each row's DataRow is a specification item (SxxBase), as the memo reads it.
                // Matching is on the exact Numero string.
                if (codesRubriquesParDefaut.Contains(((SxxBase)row.DataRow).Numero))
                    row.CheckState = RowCheckState.Checked;
            }

            // Rebuilds the memo once after the default checks, so it shows the initial selection
            // without waiting for a user click.
            UpdateListRubriquesSelectionnees(_tbListeRubriquesSelectionnees, _grilleAutresValeurs.GetRows(), _nbColonnePAMax, true, true);
        }

        /// <summary>
        /// For code "S40.G30.36.003" and a label L, this gives a tab, then "S40.G30.36.003 - L",
        /// used as one indented memo line.
        /// </summary>
        public static string FormatLigneMemoRubriquesSelectionnees(string code, string libelle)
            {
                return string.Format("\t{0} - {1}", code, libelle);
            }

            /// <summary>
            /// Walks the rows in grid order and writes one line per checked row; a negative max
            /// removes the limit. clearTextBox chooses between replacing and appending, and
            /// avecEntete adds the heading line first.
            /// </summary>
            public static void UpdateListRubriquesSelectionnees(PaieTextBox tb, GridEXRow[] rows, int max, bool clearTextBox, bool avecEntete)
            {
                // on ne prend que les premières : données non pertinentes au delà
                int nbLigne = 0;
                var builder = new StringBuilder();
                if (avecEntete)
                {
                    builder.AppendLine("Rubriques sélectionnées : ");
                }
                foreach (var row in rows)
                {
                    if (row.CheckState == RowCheckState.Checked)
                    {
                        // on ne prend que les premières : données non pertinentes au delà
                        nbLigne ++;

                        SxxBase autreCalcul = row.DataRow as SxxBase;
                        // The count is increased before this test, so with max 10 and 12 checked
                        // rows the eleventh triggers the break and only the first 10 are written.
                        if (max >= 0 && nbLigne > max) break;
                        
                        builder.AppendLine(FormatLigneMemoRubriquesSelectionnees(autreCalcul.Numero, autreCalcul.Nom));
                    }
                }
                // When appending, the new block is added after any existing text, heading included
                // if requested.
                if (clearTextBox)
                    tb.Text = builder.ToString();
                else
                    tb.Text += builder.ToString();
            }
            
        /// <summary>Initialise le panneau de droite avec les valeurs possibles.</summary>
        private void _initPanelValeurs()
        {
            // Must run before _grilleAutresValeursCheckDefaultRow, which scans these rows.
            _grilleAutresValeurs.DataSource = Parametres.GetAllRubriquesAvecCalculDadsu();
            _grilleAutresValeurs.Load();
        }
        #endregion

        #region Gestion des Evenements

        private void _cbTypeEdition_SelectedValueChanged(object sender, EventArgs e)
        {
            // The non-activity detail box is shown only for the employee view; in the company view
            // it is hidden, though its bound value stays in Parametres.
            _cbDetailPeriodesNA.Visible = ((SyntheseDadsuParametres.TypeEditionSyntheseDADSU)((UIComboBoxItem)_cbTypeEdition.SelectedItem).Value == SyntheseDadsuParametres.TypeEditionSyntheseDADSU.EditionSalarie);
        }
        /// <summary>
        /// evenement déclenché sur le clique bouton OK.
        /// </summary>
        private void BtOK_Click(object sender, EventArgs e)
        {
            // The warning does not cancel OK: all checked rubriques are still passed on below, and
            // the limit of 10 applies only in the memo and the edition.
            if (_grilleAutresValeurs.GetCheckedRows().Length > _nbColonnePAMax)
            {
                PaieMessageBoxHelper.PaieMessageBox(this,
                                                    string.Format("Seules les {0} premières rubriques sélectionnées seront prises en compte dans l'édition.", _nbColonnePAMax),
                                                    "Rubriques sélectionnées...");
            }

            // Ranges are built from the typed or shown text of the combos, so an empty combo
            // passes an empty bound.
            Parametres.SetTrancheCodesSalaries(_cbSalariesDe.Text, _cbSalariesA.Text);
            Parametres.SetTrancheNicEtablissements(_cbEtablissementsDe.Text, _cbEtablissementsA.Text);
            Parametres.TypeEdition = (SyntheseDadsuParametres.TypeEditionSyntheseDADSU)((UIComboBoxItem)_cbTypeEdition.SelectedItem).Value;

            // Initialiser les montants cotisés
            if (!_grilleAutresValeurs.HasCheckedRows)
            {
                // With no checked row, null is passed rather than an empty list.
                Parametres.SetRubriquesAvecCalculDadsuAutresRubriques(null);
            }
            else
            {
                var rubriquesAvecCalculDados = new List<SxxBase>();
                // Rows whose DataRow is not an SxxBase are skipped.
                foreach (var row in _grilleAutresValeurs.GetLignesCheckeesUniquement())
                {
                    var calcul = row.DataRow as SxxBase;
                    if (calcul != null)
                    {
                        rubriquesAvecCalculDados.Add(calcul);
                    }
                }
                Parametres.SetRubriquesAvecCalculDadsuAutresRubriques(rubriquesAvecCalculDados);
            }
        }



        #endregion

        private void _grilleAutresValeurs_RowCheckStateChanged(object sender, RowCheckStateChangeEventArgs e)
        {
            
            // Only single-row changes and check-all refresh the memo; other change types leave it
            // as is. The whole memo is rebuilt each time, not patched.
            if (e.ChangeType == CheckStateChangeType.CheckChange || e.ChangeType == CheckStateChangeType.CheckAll)
            {
                UpdateListRubriquesSelectionnees(_tbListeRubriquesSelectionnees, _grilleAutresValeurs.GetRows(), _nbColonnePAMax, true, true);
            }
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Controls created and laid out by InitializeComponent; the init methods and handlers
        /// above fill and read them.
        /// </summary>
        private IContainer components;
        private PaieCollapsiblePanel _pnFiltres;
        private PaiePanelNew _pnSaisieFiltres;
        private PaieLabelNew _lbSalariesDe;
        private PaieLabelNew _lbSalariesA;
        private PaieLabelNew _lbEtablissementsDe;
        private PaieLabelNew _lbEtablissementsA;
        private PaieCBListe _cbSalariesDe;
        private PaieCBListe _cbEtablissementsDe;
        private PaieCBListe _cbSalariesA;
        private PaieCBListe _cbEtablissementsA;
        private PaiePanelNew _pnLabelsFiltres;
        private PaieLabelNew _lbSalaries;
        private PaieLabelNew _lbEtablissements;
        private PaieCheckBox _cbDetailPeriodes;
        private PaieCollapsiblePanel _pnChoixDonnees;
        private PaieGrille _grilleAutresValeurs;
        private PaieCheckBox _cbDetailPeriodesNA;
        private PaieCheckBox _cbAvecNumeroRubrique;
        private PaieCBEnum _cbTypeEdition;
        private PaieLabelNew _lbTypeEdition;
        private UbiPanel _panelRubriquesSelectionnees;
        private PaieTextBox _tbListeRubriquesSelectionnees;
        private PaiePanelNew _pnMemoRubriques;
        private PaieLabelNew _lb10SelectionMaxi;

        /// <summary>
        /// components holds the designer-created components and is disposed with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: a top "Filtres" panel and a filling "Choix des données" panel
        /// holding the grid and, below it, the memo. This is where the OK click, edition-type
        /// change and grid check-change handlers are attached. Grid and combo column layouts are
        /// loaded from resource strings, and layout is suspended until every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            GridEXLayout _cbSalariesDe_DesignTimeLayout = new GridEXLayout();
            GridEXLayout _cbEtablissementsDe_DesignTimeLayout = new GridEXLayout();
            GridEXLayout _cbSalariesA_DesignTimeLayout = new GridEXLayout();
            GridEXLayout _cbEtablissementsA_DesignTimeLayout = new GridEXLayout();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DADSUReportSynthese));
            GridEXLayout _grilleAutresValeurs_DesignTimeLayout = new GridEXLayout();
            _pnFiltres = new PaieCollapsiblePanel();
            _cbTypeEdition = new PaieCBEnum();
            _lbTypeEdition = new PaieLabelNew();
            _cbDetailPeriodesNA = new PaieCheckBox();
            _pnSaisieFiltres = new PaiePanelNew();
            _lbSalariesDe = new PaieLabelNew();
            _lbSalariesA = new PaieLabelNew();
            _lbEtablissementsDe = new PaieLabelNew();
            _lbEtablissementsA = new PaieLabelNew();
            _cbSalariesDe = new PaieCBListe();
            _cbEtablissementsDe = new PaieCBListe();
            _cbSalariesA = new PaieCBListe();
            _cbEtablissementsA = new PaieCBListe();
            _pnLabelsFiltres = new PaiePanelNew();
            _lbSalaries = new PaieLabelNew();
            _lbEtablissements = new PaieLabelNew();
            _cbDetailPeriodes = new PaieCheckBox();
            _cbAvecNumeroRubrique = new PaieCheckBox();
            _pnChoixDonnees = new PaieCollapsiblePanel();
            _panelRubriquesSelectionnees = new UbiPanel();
            _grilleAutresValeurs = new PaieGrille();
            _lb10SelectionMaxi = new PaieLabelNew();
            _pnMemoRubriques = new PaiePanelNew();
            _tbListeRubriquesSelectionnees = new PaieTextBox();
            PnFicheContainer.SuspendLayout();
            ((ISupportInitialize)BindingSource).BeginInit();
            PnContenu.SuspendLayout();
            PnActions.SuspendLayout();
            _pnFiltres.PnContenu.SuspendLayout();
            _pnFiltres.SuspendLayout();
            _pnSaisieFiltres.SuspendLayout();
            ((ISupportInitialize)_cbSalariesDe).BeginInit();
            ((ISupportInitialize)_cbEtablissementsDe).BeginInit();
            ((ISupportInitialize)_cbSalariesA).BeginInit();
            ((ISupportInitialize)_cbEtablissementsA).BeginInit();
            _pnLabelsFiltres.SuspendLayout();
            _pnChoixDonnees.PnContenu.SuspendLayout();
            _pnChoixDonnees.SuspendLayout();
            _panelRubriquesSelectionnees.SuspendLayout();
            ((ISupportInitialize)_grilleAutresValeurs).BeginInit();
            _pnMemoRubriques.SuspendLayout();
            SuspendLayout();
            // 
            // PnFicheContainer
            // 
            PnFicheContainer.Controls.Add(_pnChoixDonnees);
            PnFicheContainer.Controls.Add(_pnFiltres);
            PnFicheContainer.Size = new Size(562, 522);
            // 
            // BtOK
            // 
            BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
            BtOK.Click += new EventHandler(BtOK_Click);
            // 
            // PnContenu
            // 
            PnContenu.Size = new Size(582, 522);
            // 
            // PnActions
            // 
            PnActions.Location = new Point(0, 522);
            PnActions.Size = new Size(582, 50);
            // 
            // _pnFiltres
            // 
            _pnFiltres.Dock = DockStyle.Top;
            _pnFiltres.Location = new Point(1, 1);
            _pnFiltres.Name = "_pnFiltres";
            // 
            // _pnFiltres.Contenu
            // 
            _pnFiltres.PnContenu.Controls.Add(_cbTypeEdition);
            _pnFiltres.PnContenu.Controls.Add(_lbTypeEdition);
            _pnFiltres.PnContenu.Controls.Add(_cbDetailPeriodesNA);
            _pnFiltres.PnContenu.Controls.Add(_pnSaisieFiltres);
            _pnFiltres.PnContenu.Controls.Add(_pnLabelsFiltres);
            _pnFiltres.PnContenu.Controls.Add(_cbDetailPeriodes);
            _pnFiltres.PnContenu.Controls.Add(_cbAvecNumeroRubrique);
            _pnFiltres.PnContenu.Dock = DockStyle.Fill;
            _pnFiltres.PnContenu.Location = new Point(0, 30);
            _pnFiltres.PnContenu.Name = "Contenu";
            _pnFiltres.PnContenu.Size = new Size(559, 170);
            _pnFiltres.Size = new Size(559, 200);
            _pnFiltres.TabIndex = 6;
            _pnFiltres.Titre = "Filtres";
            // 
            // _cbTypeEdition
            // 
            _cbTypeEdition.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            _cbTypeEdition.EnumDatasource = null;
            _cbTypeEdition.FilterEnumDataSource = null;
            _cbTypeEdition.Font = new Font("Tahoma", 9f);
            _cbTypeEdition.ForeColor = Color.FromArgb(77, 77, 77);
            _cbTypeEdition.Location = new Point(106, 22);
            _cbTypeEdition.Name = "_cbTypeEdition";
            _cbTypeEdition.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            _cbTypeEdition.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            _cbTypeEdition.SelectInDataSource = true;
            _cbTypeEdition.Size = new Size(211, 22);
            _cbTypeEdition.TabIndex = 34;
            _cbTypeEdition.Text = "paieCBEnum1";
            _cbTypeEdition.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            _cbTypeEdition.SelectedValueChanged += new EventHandler(_cbTypeEdition_SelectedValueChanged);
            // 
            // _lbTypeEdition
            // 
            _lbTypeEdition.AutoEllipsis = true;
            _lbTypeEdition.AutoSize = true;
            _lbTypeEdition.CustomStyle = PaieLabelNew.PaieStyle.None;
            _lbTypeEdition.Font = new Font("Tahoma", 9f);
            _lbTypeEdition.ForeColor = Color.FromArgb(77, 77, 77);
            _lbTypeEdition.Location = new Point(14, 27);
            _lbTypeEdition.Name = "_lbTypeEdition";
            _lbTypeEdition.Size = new Size(86, 14);
            _lbTypeEdition.TabIndex = 33;
            _lbTypeEdition.Text = "Type d'édition";
            // 
            // _cbDetailPeriodesNA
            // 
            _cbDetailPeriodesNA.AutoSize = true;
            _cbDetailPeriodesNA.Font = new Font("Tahoma", 9f);
            _cbDetailPeriodesNA.ForeColor = Color.FromArgb(77, 77, 77);
            _cbDetailPeriodesNA.Location = new Point(235, 124);
            _cbDetailPeriodesNA.Name = "_cbDetailPeriodesNA";
            _cbDetailPeriodesNA.Size = new Size(250, 18);
            _cbDetailPeriodesNA.TabIndex = 32;
            _cbDetailPeriodesNA.Text = "Avec détail des périodes de non activités";
            _cbDetailPeriodesNA.UseVisualStyleBackColor = true;
            // 
            // _pnSaisieFiltres
            // 
            _pnSaisieFiltres.Controls.Add(_lbSalariesDe);
            _pnSaisieFiltres.Controls.Add(_lbSalariesA);
            _pnSaisieFiltres.Controls.Add(_lbEtablissementsDe);
            _pnSaisieFiltres.Controls.Add(_lbEtablissementsA);
            _pnSaisieFiltres.Controls.Add(_cbSalariesDe);
            _pnSaisieFiltres.Controls.Add(_cbEtablissementsDe);
            _pnSaisieFiltres.Controls.Add(_cbSalariesA);
            _pnSaisieFiltres.Controls.Add(_cbEtablissementsA);
            _pnSaisieFiltres.Location = new Point(106, 50);
            _pnSaisieFiltres.Name = "_pnSaisieFiltres";
            _pnSaisieFiltres.Size = new Size(365, 68);
            _pnSaisieFiltres.TabIndex = 20;
            // 
            // _lbSalariesDe
            // 
            _lbSalariesDe.AutoEllipsis = true;
            _lbSalariesDe.AutoSize = true;
            _lbSalariesDe.CustomStyle = PaieLabelNew.PaieStyle.None;
            _lbSalariesDe.Font = new Font("Tahoma", 9f);
            _lbSalariesDe.ForeColor = Color.FromArgb(77, 77, 77);
            _lbSalariesDe.Location = new Point(13, 14);
            _lbSalariesDe.Name = "_lbSalariesDe";
            _lbSalariesDe.Size = new Size(21, 14);
            _lbSalariesDe.TabIndex = 10;
            _lbSalariesDe.Text = "de";
            // 
            // _lbSalariesA
            // 
            _lbSalariesA.AutoEllipsis = true;
            _lbSalariesA.AutoSize = true;
            _lbSalariesA.CustomStyle = PaieLabelNew.PaieStyle.None;
            _lbSalariesA.Font = new Font("Tahoma", 9f);
            _lbSalariesA.ForeColor = Color.FromArgb(77, 77, 77);
            _lbSalariesA.Location = new Point(130, 14);
            _lbSalariesA.Name = "_lbSalariesA";
            _lbSalariesA.Size = new Size(13, 14);
            _lbSalariesA.TabIndex = 12;
            _lbSalariesA.Text = "à";
            // 
            // _lbEtablissementsDe
            // 
            _lbEtablissementsDe.AutoEllipsis = true;
            _lbEtablissementsDe.AutoSize = true;
            _lbEtablissementsDe.CustomStyle = PaieLabelNew.PaieStyle.None;
            _lbEtablissementsDe.Font = new Font("Tahoma", 9f);
            _lbEtablissementsDe.ForeColor = Color.FromArgb(77, 77, 77);
            _lbEtablissementsDe.Location = new Point(13, 41);
            _lbEtablissementsDe.Name = "_lbEtablissementsDe";
            _lbEtablissementsDe.Size = new Size(21, 14);
            _lbEtablissementsDe.TabIndex = 14;
            _lbEtablissementsDe.Text = "de";
            // 
            // _lbEtablissementsA
            // 
            _lbEtablissementsA.AutoEllipsis = true;
            _lbEtablissementsA.AutoSize = true;
            _lbEtablissementsA.CustomStyle = PaieLabelNew.PaieStyle.None;
            _lbEtablissementsA.Font = new Font("Tahoma", 9f);
            _lbEtablissementsA.ForeColor = Color.FromArgb(77, 77, 77);
            _lbEtablissementsA.Location = new Point(130, 41);
            _lbEtablissementsA.Name = "_lbEtablissementsA";
            _lbEtablissementsA.Size = new Size(13, 14);
            _lbEtablissementsA.TabIndex = 16;
            _lbEtablissementsA.Text = "à";
            // 
            // _cbSalariesDe
            // 
            _cbSalariesDe.CustomStyle = PaieCBListe.PaieStyle.None;
            _cbSalariesDe.DataSourceExterne = null;
            _cbSalariesDe_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesDe_DesignTimeLayout.LayoutString");
            _cbSalariesDe.DesignTimeLayout = _cbSalariesDe_DesignTimeLayout;
            _cbSalariesDe.Font = new Font("Tahoma", 9f);
            _cbSalariesDe.ForeColor = Color.FromArgb(77, 77, 77);
            _cbSalariesDe.Location = new Point(40, 9);
            _cbSalariesDe.Name = "_cbSalariesDe";
            _cbSalariesDe.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            _cbSalariesDe.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            _cbSalariesDe.SelectedIndex = -1;
            _cbSalariesDe.SelectedItem = null;
            _cbSalariesDe.Size = new Size(84, 22);
            _cbSalariesDe.TabIndex = 11;
            _cbSalariesDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbEtablissementsDe
            // 
            _cbEtablissementsDe.CustomStyle = PaieCBListe.PaieStyle.None;
            _cbEtablissementsDe.DataSourceExterne = null;
            _cbEtablissementsDe_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsDe_DesignTimeLayout.LayoutString");
            _cbEtablissementsDe.DesignTimeLayout = _cbEtablissementsDe_DesignTimeLayout;
            _cbEtablissementsDe.Font = new Font("Tahoma", 9f);
            _cbEtablissementsDe.ForeColor = Color.FromArgb(77, 77, 77);
            _cbEtablissementsDe.Location = new Point(40, 36);
            _cbEtablissementsDe.Name = "_cbEtablissementsDe";
            _cbEtablissementsDe.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            _cbEtablissementsDe.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            _cbEtablissementsDe.SelectedIndex = -1;
            _cbEtablissementsDe.SelectedItem = null;
            _cbEtablissementsDe.Size = new Size(84, 22);
            _cbEtablissementsDe.TabIndex = 15;
            _cbEtablissementsDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbSalariesA
            // 
            _cbSalariesA.CustomStyle = PaieCBListe.PaieStyle.None;
            _cbSalariesA.DataSourceExterne = null;
            _cbSalariesA_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesA_DesignTimeLayout.LayoutString");
            _cbSalariesA.DesignTimeLayout = _cbSalariesA_DesignTimeLayout;
            _cbSalariesA.Font = new Font("Tahoma", 9f);
            _cbSalariesA.ForeColor = Color.FromArgb(77, 77, 77);
            _cbSalariesA.Location = new Point(149, 9);
            _cbSalariesA.Name = "_cbSalariesA";
            _cbSalariesA.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            _cbSalariesA.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            _cbSalariesA.SelectedIndex = -1;
            _cbSalariesA.SelectedItem = null;
            _cbSalariesA.Size = new Size(84, 22);
            _cbSalariesA.TabIndex = 13;
            _cbSalariesA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbEtablissementsA
            // 
            _cbEtablissementsA.CustomStyle = PaieCBListe.PaieStyle.None;
            _cbEtablissementsA.DataSourceExterne = null;
            _cbEtablissementsA_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsA_DesignTimeLayout.LayoutString");
            _cbEtablissementsA.DesignTimeLayout = _cbEtablissementsA_DesignTimeLayout;
            _cbEtablissementsA.Font = new Font("Tahoma", 9f);
            _cbEtablissementsA.ForeColor = Color.FromArgb(77, 77, 77);
            _cbEtablissementsA.Location = new Point(149, 36);
            _cbEtablissementsA.Name = "_cbEtablissementsA";
            _cbEtablissementsA.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            _cbEtablissementsA.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            _cbEtablissementsA.SelectedIndex = -1;
            _cbEtablissementsA.SelectedItem = null;
            _cbEtablissementsA.Size = new Size(84, 22);
            _cbEtablissementsA.TabIndex = 17;
            _cbEtablissementsA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _pnLabelsFiltres
            // 
            _pnLabelsFiltres.Controls.Add(_lbSalaries);
            _pnLabelsFiltres.Controls.Add(_lbEtablissements);
            _pnLabelsFiltres.Location = new Point(4, 50);
            _pnLabelsFiltres.Name = "_pnLabelsFiltres";
            _pnLabelsFiltres.Size = new Size(96, 68);
            _pnLabelsFiltres.TabIndex = 10;
            // 
            // _lbSalaries
            // 
            _lbSalaries.AutoEllipsis = true;
            _lbSalaries.AutoSize = true;
            _lbSalaries.CustomStyle = PaieLabelNew.PaieStyle.Label;
            _lbSalaries.Font = new Font("Tahoma", 9f);
            _lbSalaries.ForeColor = Color.FromArgb(77, 77, 77);
            _lbSalaries.Location = new Point(3, 12);
            _lbSalaries.Name = "_lbSalaries";
            _lbSalaries.Size = new Size(46, 14);
            _lbSalaries.TabIndex = 6;
            _lbSalaries.Text = "Salariés";
            // 
            // _lbEtablissements
            // 
            _lbEtablissements.AutoEllipsis = true;
            _lbEtablissements.AutoSize = true;
            _lbEtablissements.CustomStyle = PaieLabelNew.PaieStyle.Label;
            _lbEtablissements.Font = new Font("Tahoma", 9f);
            _lbEtablissements.ForeColor = Color.FromArgb(77, 77, 77);
            _lbEtablissements.Location = new Point(3, 40);
            _lbEtablissements.Name = "_lbEtablissements";
            _lbEtablissements.Size = new Size(87, 14);
            _lbEtablissements.TabIndex = 6;
            _lbEtablissements.Text = "Etablissements";
            // 
            // _cbDetailPeriodes
            // 
            _cbDetailPeriodes.AutoSize = true;
            _cbDetailPeriodes.Font = new Font("Tahoma", 9f);
            _cbDetailPeriodes.ForeColor = Color.FromArgb(77, 77, 77);
            _cbDetailPeriodes.Location = new Point(12, 124);
            _cbDetailPeriodes.Name = "_cbDetailPeriodes";
            _cbDetailPeriodes.Size = new Size(217, 18);
            _cbDetailPeriodes.TabIndex = 30;
            _cbDetailPeriodes.Text = "Avec détail des périodes d'activités";
            _cbDetailPeriodes.UseVisualStyleBackColor = true;
            // 
            // _cbAvecNumeroRubrique
            // 
            _cbAvecNumeroRubrique.AutoSize = true;
            _cbAvecNumeroRubrique.Font = new Font("Tahoma", 9f);
            _cbAvecNumeroRubrique.ForeColor = Color.FromArgb(77, 77, 77);
            _cbAvecNumeroRubrique.Location = new Point(12, 145);
            _cbAvecNumeroRubrique.Name = "_cbAvecNumeroRubrique";
            _cbAvecNumeroRubrique.Size = new Size(210, 18);
            _cbAvecNumeroRubrique.TabIndex = 32;
            _cbAvecNumeroRubrique.Text = "Imprimer le numéro des rubriques";
            _cbAvecNumeroRubrique.UseVisualStyleBackColor = true;
            // 
            // _pnChoixDonnees
            // 
            _pnChoixDonnees.Dock = DockStyle.Fill;
            _pnChoixDonnees.Location = new Point(1, 201);
            _pnChoixDonnees.Name = "_pnChoixDonnees";
            // 
            // _pnChoixDonnees.Contenu
            // 
            _pnChoixDonnees.PnContenu.Controls.Add(_panelRubriquesSelectionnees);
            _pnChoixDonnees.PnContenu.Controls.Add(_lb10SelectionMaxi);
            _pnChoixDonnees.PnContenu.Controls.Add(_pnMemoRubriques);
            _pnChoixDonnees.PnContenu.Dock = DockStyle.Fill;
            _pnChoixDonnees.PnContenu.Location = new Point(0, 30);
            _pnChoixDonnees.PnContenu.Name = "Contenu";
            _pnChoixDonnees.PnContenu.Size = new Size(559, 289);
            _pnChoixDonnees.Size = new Size(559, 319);
            _pnChoixDonnees.TabIndex = 7;
            _pnChoixDonnees.Titre = "Choix des données";
            // 
            // _panelRubriquesSelectionnees
            // 
            _panelRubriquesSelectionnees.Controls.Add(_grilleAutresValeurs);
            _panelRubriquesSelectionnees.Dock = DockStyle.Fill;
            _panelRubriquesSelectionnees.Location = new Point(0, 14);
            _panelRubriquesSelectionnees.Name = "_panelRubriquesSelectionnees";
            _panelRubriquesSelectionnees.Size = new Size(559, 175);
            _panelRubriquesSelectionnees.TabIndex = 55;
            // 
            // _grilleAutresValeurs
            // 
            _grilleAutresValeurs.AllowEdit = InheritableBoolean.False;
            _grilleAutresValeurs.AutoFit = true;
            _grilleAutresValeurs.BuiltInTextsData = resources.GetString("_grilleAutresValeurs.BuiltInTextsData");
            _grilleAutresValeurs.CellToolTip = CellToolTip.TruncatedText;
            _grilleAutresValeurs.ColumnAutoResize = true;
            _grilleAutresValeurs_DesignTimeLayout.LayoutString = resources.GetString("_grilleAutresValeurs_DesignTimeLayout.LayoutString");
            _grilleAutresValeurs.DesignTimeLayout = _grilleAutresValeurs_DesignTimeLayout;
            _grilleAutresValeurs.Dock = DockStyle.Fill;
            _grilleAutresValeurs.GroupByBackColor = Color.FromArgb(227, 227, 227);
            _grilleAutresValeurs.GroupByBoxVisible = false;
            _grilleAutresValeurs.GroupByForeColor = Color.FromArgb(77, 77, 77);
            _grilleAutresValeurs.Location = new Point(0, 0);
            _grilleAutresValeurs.Name = "_grilleAutresValeurs";
            _grilleAutresValeurs.Size = new Size(559, 175);
            _grilleAutresValeurs.TabIndex = 3;
            _grilleAutresValeurs.RowCheckStateChanged += new RowCheckStateChangeEventHandler(_grilleAutresValeurs_RowCheckStateChanged);
            // 
            // _lb10SelectionMaxi
            // 
            _lb10SelectionMaxi.AutoEllipsis = true;
            _lb10SelectionMaxi.AutoSize = true;
            _lb10SelectionMaxi.CustomStyle = PaieLabelNew.PaieStyle.None;
            _lb10SelectionMaxi.Dock = DockStyle.Top;
            _lb10SelectionMaxi.Font = new Font("Tahoma", 9f);
            _lb10SelectionMaxi.ForeColor = Color.FromArgb(77, 77, 77);
            _lb10SelectionMaxi.Location = new Point(0, 0);
            _lb10SelectionMaxi.Margin = new Padding(3);
            _lb10SelectionMaxi.Name = "_lb10SelectionMaxi";
            _lb10SelectionMaxi.Size = new Size(203, 14);
            _lb10SelectionMaxi.TabIndex = 2;
            _lb10SelectionMaxi.Text = "Sélectionnez les montants blablabla.";
            // 
            // _pnMemoRubriques
            // 
            _pnMemoRubriques.Controls.Add(_tbListeRubriquesSelectionnees);
            _pnMemoRubriques.Dock = DockStyle.Bottom;
            _pnMemoRubriques.Location = new Point(0, 189);
            _pnMemoRubriques.Name = "_pnMemoRubriques";
            _pnMemoRubriques.Padding = new Padding(0, 10, 0, 0);
            _pnMemoRubriques.Size = new Size(559, 100);
            _pnMemoRubriques.TabIndex = 8;
            // 
            // _tbListeRubriquesSelectionnees
            // 
            _tbListeRubriquesSelectionnees.CustomStyle = PaieTextBox.PaieStyle.ReadOnlyMemo;
            _tbListeRubriquesSelectionnees.Dock = DockStyle.Fill;
            _tbListeRubriquesSelectionnees.Font = new Font("Tahoma", 9f);
            _tbListeRubriquesSelectionnees.ForeColor = Color.FromArgb(77, 77, 77);
            _tbListeRubriquesSelectionnees.Location = new Point(0, 10);
            _tbListeRubriquesSelectionnees.Name = "_tbListeRubriquesSelectionnees";
            _tbListeRubriquesSelectionnees.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            _tbListeRubriquesSelectionnees.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            _tbListeRubriquesSelectionnees.Size = new Size(559, 22);
            _tbListeRubriquesSelectionnees.TabIndex = 0;
            _tbListeRubriquesSelectionnees.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // DADSUReportSynthese
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(582, 632);
            Name = "DADSUReportSynthese";
            Text = "DADSUReportSynthese";
            PnFicheContainer.ResumeLayout(false);
            ((ISupportInitialize)BindingSource).EndInit();
            PnContenu.ResumeLayout(false);
            PnActions.ResumeLayout(false);
            _pnFiltres.PnContenu.ResumeLayout(false);
            _pnFiltres.PnContenu.PerformLayout();
            _pnFiltres.ResumeLayout(false);
            _pnSaisieFiltres.ResumeLayout(false);
            _pnSaisieFiltres.PerformLayout();
            ((ISupportInitialize)_cbSalariesDe).EndInit();
            ((ISupportInitialize)_cbEtablissementsDe).EndInit();
            ((ISupportInitialize)_cbSalariesA).EndInit();
            ((ISupportInitialize)_cbEtablissementsA).EndInit();
            _pnLabelsFiltres.ResumeLayout(false);
            _pnLabelsFiltres.PerformLayout();
            _pnChoixDonnees.PnContenu.ResumeLayout(false);
            _pnChoixDonnees.PnContenu.PerformLayout();
            _pnChoixDonnees.ResumeLayout(false);
            _panelRubriquesSelectionnees.ResumeLayout(false);
            ((ISupportInitialize)_grilleAutresValeurs).EndInit();
            _pnMemoRubriques.ResumeLayout(false);
            _pnMemoRubriques.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
