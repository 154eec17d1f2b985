using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Desktop.Forms.Outils.Pages
{
  /// <summary>
  /// Description résumée de CahierTechniqueDADSU.
  /// </summary>
  partial class CahierTechniqueDADSU
  {
    private IContainer components;
    private TabControl tabControlDADSU;
    private TabPage _tabPageCahierTechnique;
    private TabPage _tabPageListes;
    private PaiePanel panelContenuDescriptif;
    private PaieGrille _grilleCahierTechnique;
    private BindingSource _sxxBaseBindingSource;
    private BindingSource _sxxTableBindingSource;
    private PaieGrille _grilleListes;
    private TabPage _tabPageGroupesSpecificites;
    private PaieGrille _grilleGroupesSpecificites;
    private BindingSource _sxxGroupeBindingSource;
    private PaiePanel _panelActions;
    private PaieLabel _lbVersion;
    private PaieCBEnum _cbVersion;
    private PaieButton _butLectureCSV;
    private PaieButton _butEcritureXml;
    private TabPage _tabPageDonneesSpecificites;
    private BindingSource _sxxDonneeBindingSource;
    private PaieGrille _grilleDonneesSpecificites;
    private PaieButton _btImportXmlsTablePaieSage;
    private PaieButton _btLectureTables;
    private PaieButton _btLibellesCourts;
    private PaieButton _btFichiersXls;
    private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
    private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
    private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
    private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
    private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
    private Janus.Windows.UI.CommandBars.UIContextMenu _contextMenuLectureXls;
    private Janus.Windows.UI.CommandBars.UICommand Erreur;
    private Janus.Windows.UI.CommandBars.UICommand Erreur1;
    private Janus.Windows.UI.CommandBars.UICommand LibelleCourt;
    private Janus.Windows.UI.CommandBars.UICommand VisibleResume;
    private Janus.Windows.UI.CommandBars.UICommand LibelleCourt1;
    private Janus.Windows.UI.CommandBars.UICommand VisibleResume1;
    private Janus.Windows.UI.CommandBars.UICommand GroupeFerme;
    private Janus.Windows.UI.CommandBars.UICommand GroupeFerme1;
    private Janus.Windows.UI.CommandBars.UICommand Rubriques;
    private Janus.Windows.UI.CommandBars.UICommand Aide;
    private Janus.Windows.UI.CommandBars.UICommand Aide1;
    private Janus.Windows.UI.CommandBars.UICommand Rubriques1;
    private Janus.Windows.UI.CommandBars.UICommand Separator1;
    private Janus.Windows.UI.CommandBars.UICommand Tables;
    private Janus.Windows.UI.CommandBars.UICommand Tables1;
    private PaieButton _btDeltaControles;
    private PaieButton _btNettoyerPreferences;
    private Janus.Windows.UI.CommandBars.UICommand Montants;
    private Janus.Windows.UI.CommandBars.UICommand Montants1;
    private PaieButton _btListeControles;
    private PaieButton _btTablesExternesCsv;
    private Janus.Windows.UI.CommandBars.UICommand TableAADestinataire;
    private Janus.Windows.UI.CommandBars.UICommand TableAADestinataire1;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CahierTechniqueDADSU));
      Janus.Windows.GridEX.GridEXLayout _grilleCahierTechnique_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout _grilleListes_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout _grilleGroupesSpecificites_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout _grilleDonneesSpecificites_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this.tabControlDADSU = new System.Windows.Forms.TabControl();
      this._tabPageCahierTechnique = new System.Windows.Forms.TabPage();
      this.panelContenuDescriptif = new AlteTra.Desktop.Forms.Tools.PaiePanel();
      this._grilleCahierTechnique = new AlteTra.Desktop.Forms.Tools.PaieGrille();
      this._sxxBaseBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this._tabPageListes = new System.Windows.Forms.TabPage();
      this._grilleListes = new AlteTra.Desktop.Forms.Tools.PaieGrille();
      this._sxxTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this._tabPageGroupesSpecificites = new System.Windows.Forms.TabPage();
      this._grilleGroupesSpecificites = new AlteTra.Desktop.Forms.Tools.PaieGrille();
      this._sxxGroupeBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this._tabPageDonneesSpecificites = new System.Windows.Forms.TabPage();
      this._grilleDonneesSpecificites = new AlteTra.Desktop.Forms.Tools.PaieGrille();
      this._sxxDonneeBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this._panelActions = new AlteTra.Desktop.Forms.Tools.PaiePanel();
      this._btTablesExternesCsv = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this._btListeControles = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this._btDeltaControles = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this._btNettoyerPreferences = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this._btFichiersXls = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this._contextMenuLectureXls = new Janus.Windows.UI.CommandBars.UIContextMenu();
      this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
      this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
      this.Aide = new Janus.Windows.UI.CommandBars.UICommand("Aide");
      this.Erreur = new Janus.Windows.UI.CommandBars.UICommand("Erreur");
      this.LibelleCourt = new Janus.Windows.UI.CommandBars.UICommand("LibelleCourt");
      this.VisibleResume = new Janus.Windows.UI.CommandBars.UICommand("VisibleResume");
      this.GroupeFerme = new Janus.Windows.UI.CommandBars.UICommand("GroupeFerme");
      this.Rubriques = new Janus.Windows.UI.CommandBars.UICommand("Rubriques");
      this.Tables = new Janus.Windows.UI.CommandBars.UICommand("Tables");
      this.Montants = new Janus.Windows.UI.CommandBars.UICommand("Montants");
      this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
      this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
      this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
      this.Tables1 = new Janus.Windows.UI.CommandBars.UICommand("Tables");
      this.Rubriques1 = new Janus.Windows.UI.CommandBars.UICommand("Rubriques");
      this.Montants1 = new Janus.Windows.UI.CommandBars.UICommand("Montants");
      this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
      this.Aide1 = new Janus.Windows.UI.CommandBars.UICommand("Aide");
      this.Erreur1 = new Janus.Windows.UI.CommandBars.UICommand("Erreur");
      this.LibelleCourt1 = new Janus.Windows.UI.CommandBars.UICommand("LibelleCourt");
      this.VisibleResume1 = new Janus.Windows.UI.CommandBars.UICommand("VisibleResume");
      this.GroupeFerme1 = new Janus.Windows.UI.CommandBars.UICommand("GroupeFerme");
      this._btLibellesCourts = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this._btLectureTables = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this._btImportXmlsTablePaieSage = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this._lbVersion = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this._cbVersion = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
      this._butLectureCSV = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this._butEcritureXml = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this.TableAADestinataire = new Janus.Windows.UI.CommandBars.UICommand("TableAADestinataire");
      this.TableAADestinataire1 = new Janus.Windows.UI.CommandBars.UICommand("TableAADestinataire");
      this.tabControlDADSU.SuspendLayout();
      this._tabPageCahierTechnique.SuspendLayout();
      this.panelContenuDescriptif.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._grilleCahierTechnique)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._sxxBaseBindingSource)).BeginInit();
      this._tabPageListes.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._grilleListes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._sxxTableBindingSource)).BeginInit();
      this._tabPageGroupesSpecificites.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._grilleGroupesSpecificites)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._sxxGroupeBindingSource)).BeginInit();
      this._tabPageDonneesSpecificites.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._grilleDonneesSpecificites)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._sxxDonneeBindingSource)).BeginInit();
      this._panelActions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._contextMenuLectureXls)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
      this.SuspendLayout();
      // 
      // tabControlDADSU
      // 
      this.tabControlDADSU.Controls.Add(this._tabPageCahierTechnique);
      this.tabControlDADSU.Controls.Add(this._tabPageListes);
      this.tabControlDADSU.Controls.Add(this._tabPageGroupesSpecificites);
      this.tabControlDADSU.Controls.Add(this._tabPageDonneesSpecificites);
      this.tabControlDADSU.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlDADSU.Location = new System.Drawing.Point(0, 63);
      this.tabControlDADSU.Name = "tabControlDADSU";
      this.tabControlDADSU.SelectedIndex = 0;
      this.tabControlDADSU.Size = new System.Drawing.Size(806, 280);
      this.tabControlDADSU.TabIndex = 6;
      // 
      // _tabPageCahierTechnique
      // 
      this._tabPageCahierTechnique.Controls.Add(this.panelContenuDescriptif);
      this._tabPageCahierTechnique.Location = new System.Drawing.Point(4, 22);
      this._tabPageCahierTechnique.Name = "_tabPageCahierTechnique";
      this._tabPageCahierTechnique.Padding = new System.Windows.Forms.Padding(3);
      this._tabPageCahierTechnique.Size = new System.Drawing.Size(798, 254);
      this._tabPageCahierTechnique.TabIndex = 0;
      this._tabPageCahierTechnique.Text = "Cahier technique";
      this._tabPageCahierTechnique.UseVisualStyleBackColor = true;
      this._tabPageCahierTechnique.Click += new System.EventHandler(this._tabPageCahierTechnique_Click);
      // 
      // panelContenuDescriptif
      // 
      this.panelContenuDescriptif.BackColor = System.Drawing.Color.Transparent;
      this.panelContenuDescriptif.BorderColor = System.Drawing.Color.Transparent;
      this.panelContenuDescriptif.Controls.Add(this._grilleCahierTechnique);
      this.panelContenuDescriptif.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelContenuDescriptif.Edge = 0;
      this.panelContenuDescriptif.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
      this.panelContenuDescriptif.Image = null;
      this.panelContenuDescriptif.Location = new System.Drawing.Point(3, 3);
      this.panelContenuDescriptif.Name = "panelContenuDescriptif";
      this.panelContenuDescriptif.PanelAOuvrirFermer = null;
      this.panelContenuDescriptif.Selected = false;
      this.panelContenuDescriptif.Size = new System.Drawing.Size(792, 248);
      this.panelContenuDescriptif.TabIndex = 6;
      this.panelContenuDescriptif.Titre = null;
      // 
      // _grilleCahierTechnique
      // 
      this._grilleCahierTechnique.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
      this._grilleCahierTechnique.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
      this._grilleCahierTechnique.AutoFit = true;
      this._grilleCahierTechnique.BuiltInTextsData = resources.GetString("_grilleCahierTechnique.BuiltInTextsData");
      this._grilleCahierTechnique.CellToolTip = Janus.Windows.GridEX.CellToolTip.Column;
      this._grilleCahierTechnique.ColumnAutoResize = true;
      this._grilleCahierTechnique.DataSource = this._sxxBaseBindingSource;
      _grilleCahierTechnique_DesignTimeLayout.LayoutString = resources.GetString("_grilleCahierTechnique_DesignTimeLayout.LayoutString");
      this._grilleCahierTechnique.DesignTimeLayout = _grilleCahierTechnique_DesignTimeLayout;
      this._grilleCahierTechnique.Dock = System.Windows.Forms.DockStyle.Fill;
      this._grilleCahierTechnique.FilterMode = Janus.Windows.GridEX.FilterMode.Manual;
      this._grilleCahierTechnique.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._grilleCahierTechnique.FrozenColumns = 3;
      this._grilleCahierTechnique.Location = new System.Drawing.Point(0, 0);
      this._grilleCahierTechnique.Name = "_grilleCahierTechnique";
      this._grilleCahierTechnique.NewRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this._grilleCahierTechnique.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.TopRow;
      this._grilleCahierTechnique.RecordNavigator = true;
      this._grilleCahierTechnique.Size = new System.Drawing.Size(792, 248);
      this._grilleCahierTechnique.TabIndex = 0;
      this._grilleCahierTechnique.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      // 
      // _sxxBaseBindingSource
      // 
      this._sxxBaseBindingSource.AllowNew = true;
      this._sxxBaseBindingSource.DataSource = typeof(AlteTra.CalculsDADSU.Cahier.SxxBase);
      // 
      // _tabPageListes
      // 
      this._tabPageListes.Controls.Add(this._grilleListes);
      this._tabPageListes.Location = new System.Drawing.Point(4, 22);
      this._tabPageListes.Name = "_tabPageListes";
      this._tabPageListes.Padding = new System.Windows.Forms.Padding(3);
      this._tabPageListes.Size = new System.Drawing.Size(798, 254);
      this._tabPageListes.TabIndex = 1;
      this._tabPageListes.Text = "Listes";
      this._tabPageListes.UseVisualStyleBackColor = true;
      this._tabPageListes.Click += new System.EventHandler(this._tabPageListes_Click);
      // 
      // _grilleListes
      // 
      this._grilleListes.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
      this._grilleListes.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
      this._grilleListes.AutoFit = true;
      this._grilleListes.BuiltInTextsData = resources.GetString("_grilleListes.BuiltInTextsData");
      this._grilleListes.CellToolTip = Janus.Windows.GridEX.CellToolTip.Column;
      this._grilleListes.ColumnAutoResize = true;
      this._grilleListes.DataSource = this._sxxTableBindingSource;
      _grilleListes_DesignTimeLayout.LayoutString = resources.GetString("_grilleListes_DesignTimeLayout.LayoutString");
      this._grilleListes.DesignTimeLayout = _grilleListes_DesignTimeLayout;
      this._grilleListes.Dock = System.Windows.Forms.DockStyle.Fill;
      this._grilleListes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._grilleListes.Hierarchical = true;
      this._grilleListes.Location = new System.Drawing.Point(3, 3);
      this._grilleListes.Name = "_grilleListes";
      this._grilleListes.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.TopRow;
      this._grilleListes.RecordNavigator = true;
      this._grilleListes.Size = new System.Drawing.Size(792, 248);
      this._grilleListes.TabIndex = 0;
      this._grilleListes.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      // 
      // _sxxTableBindingSource
      // 
      this._sxxTableBindingSource.AllowNew = true;
      this._sxxTableBindingSource.DataSource = typeof(AlteTra.CalculsDADSU.Cahier.SxxTable);
      // 
      // _tabPageGroupesSpecificites
      // 
      this._tabPageGroupesSpecificites.Controls.Add(this._grilleGroupesSpecificites);
      this._tabPageGroupesSpecificites.Location = new System.Drawing.Point(4, 22);
      this._tabPageGroupesSpecificites.Name = "_tabPageGroupesSpecificites";
      this._tabPageGroupesSpecificites.Padding = new System.Windows.Forms.Padding(3);
      this._tabPageGroupesSpecificites.Size = new System.Drawing.Size(798, 254);
      this._tabPageGroupesSpecificites.TabIndex = 2;
      this._tabPageGroupesSpecificites.Text = "Groupes spécificités";
      this._tabPageGroupesSpecificites.UseVisualStyleBackColor = true;
      this._tabPageGroupesSpecificites.Click += new System.EventHandler(this._tabPageGroupesSpecificites_Click);
      // 
      // _grilleGroupesSpecificites
      // 
      this._grilleGroupesSpecificites.AutoFit = true;
      this._grilleGroupesSpecificites.BuiltInTextsData = resources.GetString("_grilleGroupesSpecificites.BuiltInTextsData");
      this._grilleGroupesSpecificites.CellToolTip = Janus.Windows.GridEX.CellToolTip.Column;
      this._grilleGroupesSpecificites.ColumnAutoResize = true;
      this._grilleGroupesSpecificites.DataSource = this._sxxGroupeBindingSource;
      _grilleGroupesSpecificites_DesignTimeLayout.LayoutString = resources.GetString("_grilleGroupesSpecificites_DesignTimeLayout.LayoutString");
      this._grilleGroupesSpecificites.DesignTimeLayout = _grilleGroupesSpecificites_DesignTimeLayout;
      this._grilleGroupesSpecificites.Dock = System.Windows.Forms.DockStyle.Fill;
      this._grilleGroupesSpecificites.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._grilleGroupesSpecificites.Hierarchical = true;
      this._grilleGroupesSpecificites.Location = new System.Drawing.Point(3, 3);
      this._grilleGroupesSpecificites.Name = "_grilleGroupesSpecificites";
      this._grilleGroupesSpecificites.RecordNavigator = true;
      this._grilleGroupesSpecificites.Size = new System.Drawing.Size(792, 248);
      this._grilleGroupesSpecificites.TabIndex = 0;
      this._grilleGroupesSpecificites.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      // 
      // _sxxGroupeBindingSource
      // 
      this._sxxGroupeBindingSource.AllowNew = true;
      this._sxxGroupeBindingSource.DataSource = typeof(AlteTra.CalculsDADSU.Cahier.SxxGroupe);
      // 
      // _tabPageDonneesSpecificites
      // 
      this._tabPageDonneesSpecificites.Controls.Add(this._grilleDonneesSpecificites);
      this._tabPageDonneesSpecificites.Location = new System.Drawing.Point(4, 22);
      this._tabPageDonneesSpecificites.Name = "_tabPageDonneesSpecificites";
      this._tabPageDonneesSpecificites.Padding = new System.Windows.Forms.Padding(3);
      this._tabPageDonneesSpecificites.Size = new System.Drawing.Size(798, 254);
      this._tabPageDonneesSpecificites.TabIndex = 3;
      this._tabPageDonneesSpecificites.Text = "Données spécificités";
      this._tabPageDonneesSpecificites.UseVisualStyleBackColor = true;
      this._tabPageDonneesSpecificites.Click += new System.EventHandler(this._tabPageDonneesSpecificites_Click);
      // 
      // _grilleDonneesSpecificites
      // 
      this._grilleDonneesSpecificites.AutoFit = true;
      this._grilleDonneesSpecificites.BuiltInTextsData = resources.GetString("_grilleDonneesSpecificites.BuiltInTextsData");
      this._grilleDonneesSpecificites.CellToolTip = Janus.Windows.GridEX.CellToolTip.Column;
      this._grilleDonneesSpecificites.ColumnAutoResize = true;
      this._grilleDonneesSpecificites.DataSource = this._sxxDonneeBindingSource;
      _grilleDonneesSpecificites_DesignTimeLayout.LayoutString = resources.GetString("_grilleDonneesSpecificites_DesignTimeLayout.LayoutString");
      this._grilleDonneesSpecificites.DesignTimeLayout = _grilleDonneesSpecificites_DesignTimeLayout;
      this._grilleDonneesSpecificites.Dock = System.Windows.Forms.DockStyle.Fill;
      this._grilleDonneesSpecificites.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._grilleDonneesSpecificites.Location = new System.Drawing.Point(3, 3);
      this._grilleDonneesSpecificites.Name = "_grilleDonneesSpecificites";
      this._grilleDonneesSpecificites.RecordNavigator = true;
      this._grilleDonneesSpecificites.Size = new System.Drawing.Size(792, 248);
      this._grilleDonneesSpecificites.TabIndex = 3;
      this._grilleDonneesSpecificites.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      // 
      // _sxxDonneeBindingSource
      // 
      this._sxxDonneeBindingSource.DataSource = typeof(AlteTra.CalculsDADSU.Cahier.SxxDonnee);
      // 
      // _panelActions
      // 
      this._panelActions.BackColor = System.Drawing.Color.Transparent;
      this._panelActions.BorderColor = System.Drawing.Color.Transparent;
      this._panelActions.Controls.Add(this._btTablesExternesCsv);
      this._panelActions.Controls.Add(this._btListeControles);
      this._panelActions.Controls.Add(this._btDeltaControles);
      this._panelActions.Controls.Add(this._btNettoyerPreferences);
      this._panelActions.Controls.Add(this._btFichiersXls);
      this._panelActions.Controls.Add(this._btLibellesCourts);
      this._panelActions.Controls.Add(this._btLectureTables);
      this._panelActions.Controls.Add(this._btImportXmlsTablePaieSage);
      this._panelActions.Controls.Add(this._lbVersion);
      this._panelActions.Controls.Add(this._cbVersion);
      this._panelActions.Controls.Add(this._butLectureCSV);
      this._panelActions.Controls.Add(this._butEcritureXml);
      this._panelActions.Dock = System.Windows.Forms.DockStyle.Top;
      this._panelActions.Edge = 0;
      this._panelActions.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
      this._panelActions.Image = null;
      this._panelActions.Location = new System.Drawing.Point(0, 0);
      this._panelActions.Name = "_panelActions";
      this._panelActions.PanelAOuvrirFermer = null;
      this._panelActions.Selected = false;
      this._panelActions.Size = new System.Drawing.Size(806, 63);
      this._panelActions.TabIndex = 7;
      this._panelActions.Titre = null;
      // 
      // _btTablesExternesCsv
      // 
      this._btTablesExternesCsv.Location = new System.Drawing.Point(527, 3);
      this._btTablesExternesCsv.Name = "_btTablesExternesCsv";
      this._btTablesExternesCsv.Size = new System.Drawing.Size(94, 23);
      this._btTablesExternesCsv.TabIndex = 19;
      this._btTablesExternesCsv.Text = "Tables Ext csv";
      this._btTablesExternesCsv.Click += new System.EventHandler(this._btTablesExternesCsv_Click);
      // 
      // _btListeControles
      // 
      this._btListeControles.Location = new System.Drawing.Point(342, 3);
      this._btListeControles.Name = "_btListeControles";
      this._btListeControles.Size = new System.Drawing.Size(85, 23);
      this._btListeControles.TabIndex = 18;
      this._btListeControles.Text = "Liste contrôles";
      this._btListeControles.Click += new System.EventHandler(this._btListeControles_Click);
      // 
      // _btDeltaControles
      // 
      this._btDeltaControles.Location = new System.Drawing.Point(342, 32);
      this._btDeltaControles.Name = "_btDeltaControles";
      this._btDeltaControles.Size = new System.Drawing.Size(85, 23);
      this._btDeltaControles.TabIndex = 17;
      this._btDeltaControles.Text = "Delta contrôles";
      this._btDeltaControles.Click += new System.EventHandler(this._btDeltaControles_Click);
      // 
      // _btNettoyerPreferences
      // 
      this._btNettoyerPreferences.Location = new System.Drawing.Point(234, 32);
      this._btNettoyerPreferences.Name = "_btNettoyerPreferences";
      this._btNettoyerPreferences.Size = new System.Drawing.Size(85, 23);
      this._btNettoyerPreferences.TabIndex = 16;
      this._btNettoyerPreferences.Text = "Nettoyer préfs";
      this._btNettoyerPreferences.Click += new System.EventHandler(this._btNettoyerPreferences_Click);
      // 
      // _btFichiersXls
      // 
      this._btFichiersXls.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.DropDown;
      this._btFichiersXls.DropDownContextMenu = this._contextMenuLectureXls;
      this._btFichiersXls.Location = new System.Drawing.Point(433, 32);
      this._btFichiersXls.Name = "_btFichiersXls";
      this._btFichiersXls.Size = new System.Drawing.Size(88, 23);
      this._btFichiersXls.TabIndex = 15;
      this._btFichiersXls.Text = "Fichiers Xls";
      // 
      // _contextMenuLectureXls
      // 
      this._contextMenuLectureXls.CommandManager = this.uiCommandManager;
      this._contextMenuLectureXls.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Tables1,
            this.Rubriques1,
            this.Montants1,
            this.Separator1,
            this.Aide1,
            this.Erreur1,
            this.LibelleCourt1,
            this.VisibleResume1,
            this.GroupeFerme1,
            this.TableAADestinataire1});
      this._contextMenuLectureXls.Key = "ContextMenuLectureXls";
      this._contextMenuLectureXls.UseThemes = Janus.Windows.UI.InheritableBoolean.True;
      this._contextMenuLectureXls.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
      this._contextMenuLectureXls.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this._contextMenuLectureXls_CommandClick);
      // 
      // uiCommandManager
      // 
      this.uiCommandManager.BottomRebar = this.BottomRebar1;
      this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Aide,
            this.Erreur,
            this.LibelleCourt,
            this.VisibleResume,
            this.GroupeFerme,
            this.Rubriques,
            this.Tables,
            this.Montants,
            this.TableAADestinataire});
      this.uiCommandManager.ContainerControl = this;
      this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this._contextMenuLectureXls});
      this.uiCommandManager.Id = new System.Guid("e8a2a4bf-ea7a-4b60-97cc-c40bdf7c5555");
      this.uiCommandManager.LeftRebar = this.LeftRebar1;
      this.uiCommandManager.RightRebar = this.RightRebar1;
      this.uiCommandManager.TopRebar = this.TopRebar1;
      // 
      // BottomRebar1
      // 
      this.BottomRebar1.CommandManager = this.uiCommandManager;
      this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.BottomRebar1.Location = new System.Drawing.Point(0, 343);
      this.BottomRebar1.Name = "BottomRebar1";
      this.BottomRebar1.Size = new System.Drawing.Size(806, 0);
      // 
      // Aide
      // 
      this.Aide.Key = "Aide";
      this.Aide.Name = "Aide";
      this.Aide.Text = "Aides";
      // 
      // Erreur
      // 
      this.Erreur.Key = "Erreur";
      this.Erreur.Name = "Erreur";
      this.Erreur.Text = "Erreurs";
      // 
      // LibelleCourt
      // 
      this.LibelleCourt.Key = "LibelleCourt";
      this.LibelleCourt.Name = "LibelleCourt";
      this.LibelleCourt.Text = "Libellés courts";
      // 
      // VisibleResume
      // 
      this.VisibleResume.Key = "VisibleResume";
      this.VisibleResume.Name = "VisibleResume";
      this.VisibleResume.Text = "Visibles résumé";
      // 
      // GroupeFerme
      // 
      this.GroupeFerme.Key = "GroupeFerme";
      this.GroupeFerme.Name = "GroupeFerme";
      this.GroupeFerme.Text = "Groupes fermés";
      // 
      // Rubriques
      // 
      this.Rubriques.Key = "Rubriques";
      this.Rubriques.Name = "Rubriques";
      this.Rubriques.Text = "Rubriques : Liste rubriques -> cahier.xml";
      // 
      // Tables
      // 
      this.Tables.Key = "Tables";
      this.Tables.Name = "Tables";
      this.Tables.Text = "Tables : Liste datatypes -> tables.xml";
      // 
      // Montants
      // 
      this.Montants.Key = "Montants";
      this.Montants.Name = "Montants";
      this.Montants.Text = "Montants : Liste rubriques (datatype) -> présentation.xml";
      // 
      // LeftRebar1
      // 
      this.LeftRebar1.CommandManager = this.uiCommandManager;
      this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
      this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
      this.LeftRebar1.Name = "LeftRebar1";
      this.LeftRebar1.Size = new System.Drawing.Size(0, 343);
      // 
      // RightRebar1
      // 
      this.RightRebar1.CommandManager = this.uiCommandManager;
      this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
      this.RightRebar1.Location = new System.Drawing.Point(806, 0);
      this.RightRebar1.Name = "RightRebar1";
      this.RightRebar1.Size = new System.Drawing.Size(0, 343);
      // 
      // TopRebar1
      // 
      this.TopRebar1.CommandManager = this.uiCommandManager;
      this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
      this.TopRebar1.Location = new System.Drawing.Point(0, 0);
      this.TopRebar1.Name = "TopRebar1";
      this.TopRebar1.Size = new System.Drawing.Size(806, 0);
      // 
      // Tables1
      // 
      this.Tables1.Key = "Tables";
      this.Tables1.Name = "Tables1";
      // 
      // Rubriques1
      // 
      this.Rubriques1.Key = "Rubriques";
      this.Rubriques1.Name = "Rubriques1";
      // 
      // Montants1
      // 
      this.Montants1.Key = "Montants";
      this.Montants1.Name = "Montants1";
      // 
      // Separator1
      // 
      this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
      this.Separator1.Key = "Separator";
      this.Separator1.Name = "Separator1";
      // 
      // Aide1
      // 
      this.Aide1.Key = "Aide";
      this.Aide1.Name = "Aide1";
      // 
      // Erreur1
      // 
      this.Erreur1.Key = "Erreur";
      this.Erreur1.Name = "Erreur1";
      // 
      // LibelleCourt1
      // 
      this.LibelleCourt1.Key = "LibelleCourt";
      this.LibelleCourt1.Name = "LibelleCourt1";
      // 
      // VisibleResume1
      // 
      this.VisibleResume1.Key = "VisibleResume";
      this.VisibleResume1.Name = "VisibleResume1";
      // 
      // GroupeFerme1
      // 
      this.GroupeFerme1.Key = "GroupeFerme";
      this.GroupeFerme1.Name = "GroupeFerme1";
      // 
      // _btLibellesCourts
      // 
      this._btLibellesCourts.Location = new System.Drawing.Point(433, 3);
      this._btLibellesCourts.Name = "_btLibellesCourts";
      this._btLibellesCourts.Size = new System.Drawing.Size(88, 23);
      this._btLibellesCourts.TabIndex = 14;
      this._btLibellesCourts.Text = "Libellés courts";
      this._btLibellesCourts.Click += new System.EventHandler(this._btLibellesCourts_Click);
      // 
      // _btLectureTables
      // 
      this._btLectureTables.Location = new System.Drawing.Point(12, 20);
      this._btLectureTables.Name = "_btLectureTables";
      this._btLectureTables.Size = new System.Drawing.Size(94, 23);
      this._btLectureTables.TabIndex = 13;
      this._btLectureTables.Text = "Lecture tables";
      this._btLectureTables.Click += new System.EventHandler(this._btLectureTables_Click);
      // 
      // _btImportXmlsTablePaieSage
      // 
      this._btImportXmlsTablePaieSage.Location = new System.Drawing.Point(113, 37);
      this._btImportXmlsTablePaieSage.Name = "_btImportXmlsTablePaieSage";
      this._btImportXmlsTablePaieSage.Size = new System.Drawing.Size(94, 23);
      this._btImportXmlsTablePaieSage.TabIndex = 12;
      this._btImportXmlsTablePaieSage.Text = "Xmls Zoom Sage";
      this._btImportXmlsTablePaieSage.Click += new System.EventHandler(this._btImportXmlsTablePaieSage_Click);
      // 
      // _lbVersion
      // 
      this._lbVersion.AutoSize = true;
      this._lbVersion.Font = new System.Drawing.Font("Tahoma", 8F);
      this._lbVersion.ForeColor = System.Drawing.Color.SteelBlue;
      this._lbVersion.Location = new System.Drawing.Point(627, 26);
      this._lbVersion.Name = "_lbVersion";
      this._lbVersion.Size = new System.Drawing.Size(42, 13);
      this._lbVersion.TabIndex = 11;
      this._lbVersion.Text = "Version";
      // 
      // _cbVersion
      // 
      this._cbVersion.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
      this._cbVersion.EnumDatasource = null;
      this._cbVersion.FilterEnumDataSource = null;
      this._cbVersion.Font = new System.Drawing.Font("Tahoma", 9F);
      this._cbVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
      this._cbVersion.Label = this._lbVersion;
      this._cbVersion.Location = new System.Drawing.Point(691, 22);
      this._cbVersion.Name = "_cbVersion";
      this._cbVersion.SelectInDataSource = true;
      this._cbVersion.Size = new System.Drawing.Size(103, 22);
      this._cbVersion.TabIndex = 10;
      this._cbVersion.Text = "paieCBEnum1";
      this._cbVersion.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
      this._cbVersion.SelectedIndexChanged += new System.EventHandler(this._cbVersion_SelectedIndexChanged);
      // 
      // _butLectureCSV
      // 
      this._butLectureCSV.Location = new System.Drawing.Point(112, 12);
      this._butLectureCSV.Name = "_butLectureCSV";
      this._butLectureCSV.Size = new System.Drawing.Size(95, 23);
      this._butLectureCSV.TabIndex = 9;
      this._butLectureCSV.Text = "Lecture rubriques";
      this._butLectureCSV.Click += new System.EventHandler(this.butLectureCSV_Click);
      // 
      // _butEcritureXml
      // 
      this._butEcritureXml.Location = new System.Drawing.Point(234, 3);
      this._butEcritureXml.Name = "_butEcritureXml";
      this._butEcritureXml.Size = new System.Drawing.Size(75, 23);
      this._butEcritureXml.TabIndex = 8;
      this._butEcritureXml.Text = "Sauver Xml";
      this._butEcritureXml.Click += new System.EventHandler(this.butEcritureXml_Click);
      // 
      // TableAADestinataire
      // 
      this.TableAADestinataire.Key = "TableAADestinataire";
      this.TableAADestinataire.Name = "TableAADestinataire";
      this.TableAADestinataire.Text = "TableAADestinataire";
      // 
      // TableAADestinataire1
      // 
      this.TableAADestinataire1.Key = "TableAADestinataire";
      this.TableAADestinataire1.Name = "TableAADestinataire1";
      // 
      // CahierTechniqueDADSU
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(806, 343);
      this.Controls.Add(this.tabControlDADSU);
      this.Controls.Add(this._panelActions);
      this.Controls.Add(this.TopRebar1);
      this.Name = "CahierTechniqueDADSU";
      this.Text = "Form1";
      this.tabControlDADSU.ResumeLayout(false);
      this._tabPageCahierTechnique.ResumeLayout(false);
      this.panelContenuDescriptif.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._grilleCahierTechnique)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._sxxBaseBindingSource)).EndInit();
      this._tabPageListes.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._grilleListes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._sxxTableBindingSource)).EndInit();
      this._tabPageGroupesSpecificites.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._grilleGroupesSpecificites)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._sxxGroupeBindingSource)).EndInit();
      this._tabPageDonneesSpecificites.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._grilleDonneesSpecificites)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._sxxDonneeBindingSource)).EndInit();
      this._panelActions.ResumeLayout(false);
      this._panelActions.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._contextMenuLectureXls)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
