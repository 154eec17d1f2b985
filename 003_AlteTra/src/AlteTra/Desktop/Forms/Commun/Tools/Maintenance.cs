/*
 * A modal maintenance window that lists every employee in a grid and lets the user delete selected
 * employees or open per-employee tools from a context menu. RemplitListe rebuilds the grid from
 * all employees on each call, wrapping each one in a small row object, and the handlers later
 * reload the live employee from that row's identifier. Deletion runs inside a transaction with
 * refresh switched off, so change notifications raised during the deletion skip the rebuild;
 * refresh is switched back on and the list rebuilt in a finally block. Notifications arriving off
 * the UI thread are marshalled onto it before any refresh.
 */
namespace AlteTra.Desktop.Forms.Commun.Tools {
  using System;
  using System.Collections.Generic;
  using Janus.Windows.GridEX;
  using Microsoft.Win32;
  using AlteTra.Desktop.Forms.Tools;
  using AlteTra.Desktop.Forms.Tools.Controls;
  using AlteTra.Desktop.Forms.Tools.Templates;
  using AlteTra.Model;
  using AlteTra.Model.DeclarationCICE;
  using AlteTra.Model.Declarations;
  using AlteTra.Model.DeclarationDADSU;
  using AlteTra.Model.DeclarationDSN;
  using AlteTra.Model.DeclarationMSA;
  using AlteTra.Model.Main;
  using AlteTra.Model.Outils;
  using System.Windows.Forms;
  using AlteTra.Model.Salaries;
  using Valdera.Kernel.Collections;
  using Valdera.Kernel.Core;
  using Valdera.Kernel.Meta;
  using AlteTra.Desktop.Main;

  /// <summary>
  /// Form permettant la suppression de tout ou partie des salariés de la base
  /// </summary>
  internal partial class Maintenance : PaieFiche {

    #region Membres

    private bool _isDebug {
      get {
        return false;
      }
    }

    /// <summary>
    /// Gate read by _refreshListe: true by default so change notifications rebuild the grid,
    /// cleared by _desactiveRefresh for the length of a deletion.
    /// </summary>
    private bool _canRefreshListe = true;
    private bool _isOnline;

    #endregion Membres

    #region Membres privés

    #region Class SalarieListe

    /// <summary>
    /// Row object bound to the grid. It copies four values when built, so the grid shows employees
    /// as they were at the last RemplitListe; handlers use IdSalarie to fetch the current employee
    /// instead of trusting these copies.
    /// </summary>
    private class SalarieListe {
      public string Code {
        get;
      }
      public System.Guid IdSalarie {
        get;
      }
      public string Nom {
        get;
      }
      public string Prenom {
        get;
      }
      public SalarieListe(ISalarie salarie) {
        IdSalarie = salarie.InstanceId;
        Code = salarie.Code;
        Nom = salarie.Nom;
        Prenom = salarie.Prenom;
      }
    }

    #endregion Class SalarieListe


    /// <summary>
    /// Re-enabling also reloads at once, so any notifications skipped while refresh was off are
    /// caught up by one full rebuild.
    /// </summary>
    private void _activeRefresh() {
      _canRefreshListe = true;
      RemplitListe();
    }

    private void _desactiveRefresh() {
      _canRefreshListe = false;
    }

    /// <summary>
    /// The bool is ignored; it exists only so this method matches _synchroProxyDelegate for Invoke.
    /// </summary>
    private void _refreshListe(bool bidon) {
      if (_canRefreshListe) {
        RemplitListe();
      }
    }

    #endregion Méthodes privées

    #region Constructeur/Finaliseur

    /// <summary>
    /// Méthode de redefinition des factories enregistrees auprès des proxies
    /// de la grille
    /// </summary>
    protected override PaieGrille[] GrillesRegisteredForProxies {
      get {
        // The archive entity is added to the grid's factory list on every read of this property,
        // and this grid is the only one returned.
        _grilleMaintenance.FactoriesRegisteredForProxies.Add(CstDeclarationArchive.EntiteModel);
        return new PaieGrille[] { _grilleMaintenance };
      }
    }

    /// <summary>
    /// Methode surchargee pour submerger le proxy qui nous informe de la modification d'une
    /// factory que nous affichons. Ici on rafraichit la grille si le rafraichissement est actif.
    /// </summary>
    /// <param name="factory"></param>
    protected override void FactoryModifiedEventHandler(UbiBaseObject.Factory factory) {
      // When the notification comes from another thread, Invoke runs _refreshListe on the UI
      // thread and waits for it; the delegate is created once and cached in _synchroProxy.
      if (InvokeRequired) {
        if (_synchroProxy == null) {
          _synchroProxy = new _synchroProxyDelegate(_refreshListe);
        }
        Invoke(_synchroProxy, new object[] { true });
        return;
      }
      _refreshListe(true);
    }
    private _synchroProxyDelegate _synchroProxy;
    private delegate void _synchroProxyDelegate(bool keepSelection);

    /// <summary>
    /// Chains to the owner constructor with a null owner, which that constructor accepts.
    /// </summary>
    private Maintenance() : this(null) { }

    /// <summary>
    /// Constructeur paramètre. Pour simplifier on fourni une référence 
    /// à la fenêtre parent (qui peut être nulle) pour deduire le dossier
    /// </summary>
    private Maintenance(PaieForm owner)
      : base(TypeFiche.CustomBtn, owner) {
      InitializeComponent();

      Width = CstDesign.DSN_MainFormWidth / 2;
      Titre = "Liste des salariés";
      Title = "Déclarations sociales";

      // Order matters: the data source is cleared, columns and the delete callback are set up, and
      // only then does RemplitListe bind the employees.
      _grilleMaintenance.DataSource = null;
      InitialiseGrilleSalaries();
      RemplitListe();

      _isOnline = AlteTra.HelperSystem.Model.HelperSystemConfig.IsDsOnline;
    }

    public static void AfficheModale(PaieForm owner) {
      using (Maintenance menu = new Maintenance(owner)) {
        if (menu == null || menu.IsDisposed) {
          return;
        }
        // ShowDialog blocks until the window closes; the using block then disposes the form.
        menu.ShowDialog();
      }
    }

    #endregion Constructeur/Finaliseur

    #region Méthodes protégées

    /// <summary>
    /// Méthode surchargée pour aller chercher les boutons libres rajoutés par l'utilisateur 
    /// (graphique + action)
    /// </summary>
    /// <returns></returns>
    public override List<PaieButton> GetFreeButtons() {
      // Only one free button is offered, a close button wired to BtFermer_Click.
      List<PaieButton> list = new List<PaieButton>();
      PaieButton btClose = GetNewFreeButton("Fermer", 2);
      btClose.Click += new EventHandler(BtFermer_Click);
      list.Add(btClose);
      return list;
    }

    private void BtFermer_Click(object sender, System.EventArgs e) {
      Close();
    }

    #endregion Méthodes protégées

    #region Initialisation de la grille des DADSU archivées

    private void InitialiseGrilleSalaries() {
      _grilleMaintenance.AllowEdit = InheritableBoolean.True;
      // Enables filtering and row deletion; deletion is routed to SupprimerMaintenance via
      // SupprimerLignes below.
      _grilleMaintenance.Actions = PaieGrille.PaieAction.Filtre | PaieGrille.PaieAction.Supprimer;

      _grilleMaintenance.GroupByBoxVisible = false;

      _grilleMaintenance.SupprimerLignes = SupprimerMaintenance;

      //Changer la configuration de la grille :
      _grilleMaintenance.ColumnAdd("Code", "Code", 100, true);
      // Column keys must match SalarieListe property names (Code, Nom, Prenom) for the bound
      // values to appear.
      _grilleMaintenance.ColumnAdd("Nom", "Nom", 200, true);
      _grilleMaintenance.ColumnAdd("Prenom", "Prénom", 100, true);

      //message de suppression
      _grilleMaintenance.ConfirmDeleteRowMessage = "Le salarié sera supprimé s'il n'est pas référencé dans une déclaration.\r\n\r\nConfirmez-vous la suppression ?";
      _grilleMaintenance.ConfirmDeleteRowsMessage = "Les {0} salariés seront supprimés s'ils ne sont pas référencés dans une déclaration.\r\n\r\nConfirmez-vous la suppression ?";
    }

    /// <summary>
    /// Each row's DataRow must be a SalarieListe, as RemplitListe binds; otherwise reading
    /// IdSalarie throws. Rows whose employee can no longer be found are skipped, so an empty or
    /// fully stale selection passes an empty id list to SupprimerSalaries.
    /// </summary>
    private void SupprimerMaintenance(List<GridEXRow> rows) {
      try {
        // Switched off first so modifications made by the deletion do not rebuild the grid while
        // its rows are still being read.
        _desactiveRefresh();
        using (UbiTransactionScope transa = new UbiTransactionScope(CurrentPaieMainManager)) {
          List<System.Guid> idSalaries = new List<System.Guid>();
          foreach (GridEXRow row in rows) {
            ISalarie salarie = CurrentPaieMainManager.SalariesManager.GetSalarieByPK(((row.DataRow as SalarieListe).IdSalarie));
            if (salarie != null) {
              idSalaries.Add(salarie.InstanceId);
            }
          }
          PaieAppelsMainManagerHelper.Dossier.SupprimerSalaries(this, CurrentPaieMainManager, idSalaries);
          // Commit is reached only if SupprimerSalaries returns normally; an exception leaves the
          // scope through Dispose without a commit.
          transa.Commit();
        }
      } finally {
        // Runs even when deletion fails, so the gate is never left closed and the grid always
        // reflects the database afterwards.
        _activeRefresh();
      }
    }
    #endregion Initialisation de la grille des DADSU archivées

    private void _cbSalarie_ValueChanged(object sender, System.EventArgs e) {
      _grilleMaintenance.DataSource = null;
    }

    /// <summary>
    /// Full reload: every call replaces the bound list with fresh SalarieListe copies of all
    /// employees and reattaches the context menu.
    /// </summary>
    private void RemplitListe() {
      UbiList<ISalarie> salaries = CurrentPaieMainManager.SalariesManager.GetAllSalaries();

      List<SalarieListe> salariesListe = new List<SalarieListe>();
      foreach (ISalarie salarie in salaries) {
        salariesListe.Add(new SalarieListe(salarie));
      }
      _grilleMaintenance.DataSource = salariesListe;
      _grilleMaintenance.ContextMenuStrip = GrilleContextMenu;
    }

    private void _btAfficherBulletins_Click(object sender, System.EventArgs e) {
      RemplitListe();
    }

    protected internal ContextMenuStrip GrilleContextMenu;
    protected internal ToolStripMenuItem BulletinsItem;
    protected internal ToolStripMenuItem ContratsSociauxItem;
    protected internal ToolStripMenuItem ContratsTravailItem;
    protected internal ToolStripMenuItem VariablesItem;
    protected internal ToolStripMenuItem DeclSalarieItem;

    /// <summary>
    /// Same pattern as the next two handlers: no current row, a non-SalarieListe row, or an
    /// employee deleted since the listing all result in nothing being opened.
    /// </summary>
    private void _bulletinsItem_Click(object sender, System.EventArgs e) {
      if (_grilleMaintenance.CurrentRow != null) {
        SalarieListe salarieListe = _grilleMaintenance.CurrentRow.DataRow as SalarieListe;
        if (salarieListe != null) {
          ISalarie salarie = CurrentPaieMainManager.SalariesManager.GetSalarieByPK(salarieListe.IdSalarie);
          if (salarie != null) {
            SuppressionBulletins.AfficheModale(this, salarie);
          }
        }
      }
    }

    private void _contratsSociauxItem_Click(object sender, System.EventArgs e) {
      if (_grilleMaintenance.CurrentRow != null) {
        SalarieListe salarieListe = _grilleMaintenance.CurrentRow.DataRow as SalarieListe;
        if (salarieListe != null) {
          ISalarie salarie = CurrentPaieMainManager.SalariesManager.GetSalarieByPK(salarieListe.IdSalarie);
          if (salarie != null) {
            DesactivationContratsSociaux.AfficheModale(this, salarie);
          }
        }
      }
    }

    private void _contratsTravailItem_Click(object sender, System.EventArgs e) {
      if (_grilleMaintenance.CurrentRow != null) {
        SalarieListe salarieListe = _grilleMaintenance.CurrentRow.DataRow as SalarieListe;
        if (salarieListe != null) {
          ISalarie salarie = CurrentPaieMainManager.SalariesManager.GetSalarieByPK(salarieListe.IdSalarie);
          if (salarie != null) {
            SuppressionContratsTravail.AfficheModale(this, salarie);
          }
        }
      }
    }

    /// <summary>
    /// Returns null in any of three cases: no current row, a row that is not a SalarieListe, or no
    /// employee found for its identifier.
    /// </summary>
    private ISalarie GetCurrentSalarie() {
      if (_grilleMaintenance.CurrentRow != null) {
        SalarieListe salarieListe = _grilleMaintenance.CurrentRow.DataRow as SalarieListe;
        if (salarieListe != null) {
          ISalarie salarie = CurrentPaieMainManager.SalariesManager.GetSalarieByPK(salarieListe.IdSalarie);
          if (salarie != null) {
            return salarie;
          }
        }
      }
      return null;
    }

    private void _variablesItem_Click(object sender, System.EventArgs e) {
      ISalarie salarie = GetCurrentSalarie();
      if (salarie != null) {
        VariablesSalaries.AfficheModale(this, salarie);
      }
    }

    /// <summary>
    /// Scans four declaration families (DSN, DADSU, MSA, CICE) and adds one information line per
    /// declaration that references the employee, then shows them together.
    /// </summary>
    private void _declSalarieItem_Click(object sender, System.EventArgs e) {
      ISalarie salarie = GetCurrentSalarie();
      if (salarie != null) {
        UbiErrorContainer cts = new UbiErrorContainer();
        //DSN
        foreach(IDSNAncetre dSNAncetre in CurrentPaieMainManager.DeclarationDSNManager.GetAllDSNAncetres()) {
          // DSN and DADSU lookups use the pair of declaration id and the employee's SalarieDADSU
          // id, whereas MSA and CICE below filter on the employee's own InstanceId.
          if (CurrentPaieMainManager.DeclarationDSNManager.GetDSNGroupeSalarieBySK(dSNAncetre.InstanceId, salarie.SalarieDADSU.InstanceId)!=null) {
            // Starts empty; a DSN matching none of the four types tested below adds an empty
            // information line.
            string libelleInfo = string.Empty;
            // The type tests run in sequence and a later match overwrites the label. Day and month
            // are padded to two digits, so 5 March 2021 gives "05/03/2021".
            IDSNMensuelle dSNMensuelle = dSNAncetre as IDSNMensuelle;
            if(dSNMensuelle != null) {
              if(dSNMensuelle.EstPASRAU) {
                libelleInfo = string.Format("DSN PASRAU du {0}/{1}/{2}", dSNMensuelle.Date.Day.ToString().PadLeft(2, '0'), dSNMensuelle.Date.Month.ToString().PadLeft(2, '0'), dSNMensuelle.Date.Year);
              } else {
                libelleInfo = string.Format("DSN Mensuelle du {0}/{1}/{2}", dSNMensuelle.Date.Day.ToString().PadLeft(2, '0'), dSNMensuelle.Date.Month.ToString().PadLeft(2, '0'), dSNMensuelle.Date.Year);
              }
            }
            IDSNArretTravail dSNArretTravail = dSNAncetre as IDSNArretTravail;
            if(dSNArretTravail != null) { libelleInfo = string.Format("Arrêt de travail du {0}/{1}/{2}", dSNArretTravail.Date.Day.ToString().PadLeft(2, '0'), dSNArretTravail.Date.Month.ToString().PadLeft(2, '0'), dSNArretTravail.Date.Year); }
            IDSNFinContrat dSNFinContrat = dSNAncetre as IDSNFinContrat;
            if(dSNFinContrat != null) { libelleInfo = string.Format("Arrêt de travail du {0}/{1}/{2}", dSNFinContrat.Date.Day.ToString().PadLeft(2, '0'), dSNFinContrat.Date.Month.ToString().PadLeft(2, '0'), dSNFinContrat.Date.Year); }
            IDSNAmorcageDonneesVariables dSNAmorcageDonneesVariables = dSNAncetre as IDSNAmorcageDonneesVariables;
            if(dSNAmorcageDonneesVariables != null) { libelleInfo = string.Format("Arrêt de travail du {0}/{1}/{2}", dSNAmorcageDonneesVariables.Date.Day.ToString().PadLeft(2, '0'), dSNAmorcageDonneesVariables.Date.Month.ToString().PadLeft(2, '0'), dSNAmorcageDonneesVariables.Date.Year); }
            cts.AddInformation(libelleInfo);
          }
        }        
        //DADSU
        foreach(IDADSU dADSU in CurrentPaieMainManager.DeclarationDADSUManager.GetAllDADSUs()) {
          if(CurrentPaieMainManager.DeclarationDADSUManager.GetDADSUSalarieBySK(dADSU.InstanceId, salarie.SalarieDADSU.InstanceId) != null) {
            string libel = string.Empty;
            //on fait un test sur les AED
            if (dADSU.Message == MessageDADSU.AED) {
              libel = string.Format("AED - Fin de contrat le {0}/{1}/{2}", dADSU.AEDDateFinContrat.Day.ToString().PadLeft(2, '0'), dADSU.AEDDateFinContrat.Month.ToString().PadLeft(2, '0'), dADSU.AEDDateFinContrat.Year);
            } else {
              libel = string.Format("DADSU du {0}/{1}/{2} au {3}/{4}/{5}", dADSU.DateDebut.Day.ToString().PadLeft(2, '0'), dADSU.DateDebut.Month.ToString().PadLeft(2, '0'), dADSU.DateDebut.Year, dADSU.DateFin.Day.ToString().PadLeft(2, '0'), dADSU.DateFin.Month.ToString().PadLeft(2, '0'), dADSU.DateFin.Year);
            }
            cts.AddInformation(libel);
          }
        }
        //MSA
        foreach(IMSA mSA in CurrentPaieMainManager.DeclarationMSAManager.GetAllMSAs()) {
          // The employee takes part in this MSA when the filtered collection has a first element,
          // that is at least one matching MSA employee.
          if (mSA.MSASalaries.SuchThat(CstMSASalarie.ScriptEgalIdSalarie(salarie.InstanceId)).FirstElement!=null) {
            string libMSA = string.Format("MSA du {0}/{1}/{2} au {3}/{4}/{5}", mSA.DateDebut.Day.ToString().PadLeft(2, '0'), mSA.DateDebut.Month.ToString().PadLeft(2, '0'), mSA.DateDebut.Year, mSA.DateFin.Day.ToString().PadLeft(2, '0'), mSA.DateFin.Month.ToString().PadLeft(2, '0'), mSA.DateFin.Year);
            cts.AddInformation(libMSA);
          }
        }
        //CICE
        foreach (ICICE cICE in CurrentPaieMainManager.DeclarationCICEManager.GetAllCICEs()) {
          if (cICE.CICESalaries.SuchThat(CstCICESalarie.ScriptEgalIdSalarie(salarie.InstanceId)).FirstElement != null) {
            // CICE entries are labelled by their label and financial year rather than by dates.
            string libCICE = string.Format("CICE {0} Exercice : {1}", cICE.Label, cICE.Exercice);
            cts.AddInformation(libCICE);
          }
        }

        // The dialog opens only when ErrorCount is above zero; otherwise nothing is shown to the
        // user.
        if(cts.ErrorCount>0) {
          //Affiche le résultat de l'analyse dans une fenêtre messagebox
          PaieErreursPage.ShowInformations(string.Format("Déclarations du salarié {0} {1} {2}", salarie.Code, salarie.Nom, salarie.Prenom), true, cts, this, "Déclarations d'un salarié");
        }

      }
    }
    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Releases the components container that owns the context menu before the base class
      // disposes the form.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Maintenance));
      Janus.Windows.GridEX.GridEXLayout _grilleMaintenance_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this.GrilleContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.BulletinsItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ContratsSociauxItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ContratsTravailItem = new System.Windows.Forms.ToolStripMenuItem();
      this.VariablesItem = new System.Windows.Forms.ToolStripMenuItem();
      this.DeclSalarieItem = new System.Windows.Forms.ToolStripMenuItem();
      this._pnListeSalaries = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
      this._grilleMaintenance = new AlteTra.Desktop.Forms.Tools.PaieGrille();
      this.PnFicheContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
      this.PnContenu.SuspendLayout();
      this.PnActions.SuspendLayout();
      this._pnListeSalaries.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._grilleMaintenance)).BeginInit();
      this.SuspendLayout();
      // 
      // PnFicheContainer
      // 
      this.PnFicheContainer.Controls.Add(this._pnListeSalaries);
      this.PnFicheContainer.Size = new System.Drawing.Size(431, 449);
      // 
      // BtOK
      // 
      this.BtOK.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
      this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
      this.BtOK.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.Black;
      this.BtOK.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
      this.BtOK.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(131)))), ((int)(((byte)(71)))));
      this.BtOK.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
      this.PnContenu.Size = new System.Drawing.Size(451, 449);
      this.PnActions.Location = new System.Drawing.Point(0, 449);
      this.PnActions.Size = new System.Drawing.Size(451, 50);
      // 
      // GrilleContextMenu
      // 
      this.GrilleContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BulletinsItem,
            this.ContratsSociauxItem,
            this.ContratsTravailItem,
            this.VariablesItem,
            this.DeclSalarieItem});
      this.GrilleContextMenu.Name = "_contextMenu";
      this.GrilleContextMenu.Size = new System.Drawing.Size(247, 386);
      // 
      // BulletinsItem
      // 
      this.BulletinsItem.Name = "BulletinsItem";
      this.BulletinsItem.Size = new System.Drawing.Size(246, 22);
      this.BulletinsItem.Text = "Bulletins";
      this.BulletinsItem.Click += new System.EventHandler(this._bulletinsItem_Click);
      // 
      // ContratsSociauxItem
      // 
      this.ContratsSociauxItem.Name = "ContratsSociauxItem";
      this.ContratsSociauxItem.Size = new System.Drawing.Size(246, 22);
      this.ContratsSociauxItem.Text = "Contrats sociaux";
      this.ContratsSociauxItem.Click += new System.EventHandler(this._contratsSociauxItem_Click);
      // 
      // ContratsTravailItem
      // 
      this.ContratsTravailItem.Name = "ContratsTravailItem";
      this.ContratsTravailItem.Size = new System.Drawing.Size(246, 22);
      this.ContratsTravailItem.Text = "Contrats de travail";
      this.ContratsTravailItem.Click += new System.EventHandler(this._contratsTravailItem_Click);
      // 
      // VariablesItem
      // 
      this.VariablesItem.Name = "VariablesItem";
      this.VariablesItem.Size = new System.Drawing.Size(246, 22);
      this.VariablesItem.Text = "Variables salariés";
      this.VariablesItem.Click += new System.EventHandler(this._variablesItem_Click);
      // 
      // DeclSalarieItem
      // 
      this.DeclSalarieItem.Name = "DeclSalarieItem";
      this.DeclSalarieItem.Size = new System.Drawing.Size(246, 22);
      this.DeclSalarieItem.Text = "Déclarations du salarié";
      this.DeclSalarieItem.Click += new System.EventHandler(this._declSalarieItem_Click);
      // 
      // _pnListeSalaries
      // 
      this._pnListeSalaries.Controls.Add(this._grilleMaintenance);
      this._pnListeSalaries.Dock = System.Windows.Forms.DockStyle.Fill;
      this._pnListeSalaries.Location = new System.Drawing.Point(1, 91);
      this._pnListeSalaries.Name = "_pnListeSalaries";
      this._pnListeSalaries.Size = new System.Drawing.Size(428, 356);
      this._pnListeSalaries.TabIndex = 1;
      // 
      // _grilleMaintenance
      // 
      this._grilleMaintenance.AutoFit = true;
      this._grilleMaintenance.BuiltInTextsData = resources.GetString("_grilleMaintenance.BuiltInTextsData");
      this._grilleMaintenance.CellToolTip = Janus.Windows.GridEX.CellToolTip.Display;
      this._grilleMaintenance.ColumnAutoResize = true;
      _grilleMaintenance_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
      this._grilleMaintenance.DesignTimeLayout = _grilleMaintenance_DesignTimeLayout;
      this._grilleMaintenance.Dock = System.Windows.Forms.DockStyle.Fill;
      this._grilleMaintenance.GroupByBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
      this._grilleMaintenance.GroupByForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._grilleMaintenance.Location = new System.Drawing.Point(0, 0);
      this._grilleMaintenance.Name = "_grilleMaintenance";
      this._grilleMaintenance.OnRowCheckChanged = null;
      this._grilleMaintenance.Size = new System.Drawing.Size(428, 356);
      this._grilleMaintenance.TabIndex = 0;
      // 
      // Maintenance
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(451, 559);
      this.Name = "Maintenance";
      this.Text = "Maintenance";
      this.PnFicheContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
      this.PnContenu.ResumeLayout(false);
      this.PnActions.ResumeLayout(false);
      this._pnListeSalaries.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._grilleMaintenance)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
    /// <summary>
    /// Container created in InitializeComponent; GrilleContextMenu is registered in it, so it is
    /// disposed along with it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private PaiePanelNew _pnListeSalaries;
    private PaieGrille _grilleMaintenance;
  }
}
