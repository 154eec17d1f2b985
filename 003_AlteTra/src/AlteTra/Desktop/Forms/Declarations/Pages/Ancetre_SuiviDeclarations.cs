/*
 * Provides the shared base page for screens that list declarations in a grid, with ribbon and
 * right-click commands to create, edit, send, delete and mark them. Subclasses supply the rows
 * through GetDataSource and the other virtual hooks. The base picks module-specific behaviour by
 * testing its own runtime type through the _suivi* properties. Every fill goes through
 * _remplitListe, which does nothing until OnLoad has set _loaded; it rebuilds columns, binds
 * ListeDeclarations, restores the selection and recomputes which commands are enabled. Long
 * operations call DesactiveRefresh first and ActiveRefresh in a finally block, so change events
 * raised meanwhile do not reload the grid until the operation ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.PlanPaie;
using AlteTra.CalculsDADSU.Cahier;

using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.CICE.Pages;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Main;
using AlteTra.Desktop.Forms.MSA.Pages;
using AlteTra.Velnefen.Main;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.HelperSystem.Model;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.Dossier.Pages;
using AlteTra.Desktop.Forms.Orchestra.Pages;
using AlteTra.Model.Main;
using AlteTra.Desktop.COM;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Winforms.Controls;
using AlteTra.Desktop.SageUpdate;
using AlteTra.CalculsDADSU.Tools;


namespace AlteTra.Desktop.Forms.Declarations.Pages
{

  //----------------------------------------------------------------------------
  internal class Ancetre_SuiviDeclarations : PaieRibbonPage, IPaieCOMPage
  {

    /// <summary>
    /// Hook that subclasses override to react once an imported flux has been processed.
    /// SetFluxDeclaration calls it from its finally block after the list has been reloaded, so it
    /// also runs when the import throws.
    /// </summary>
    public virtual void AfterSetFluxDeclaration()
    {
      //Surcharge
    }

    /// <summary>
    /// Imports a declaration file through the shared import helper and then reloads the list. The
    /// declaration type comes from the runtime page type: CICE pages send CICE, DSN pages send DSN
    /// together with their DsnPASRAU flag, and every other page keeps the DADSU default. The
    /// boolean argument after natureDeclaration is true only for DADSU, CICE and MSA pages.
    /// </summary>
    public void SetFluxDeclaration(string fileName, Nullable<Int16> natureDeclaration)
    {
      try
      {
        // Refresh is suspended so that factory-modified events raised while the import writes data
        // are ignored by RefreshListe(bool); the finally block turns it back on and reloads once.
        DesactiveRefresh();

        string messageOuiNon;
        TypeDeclarationEnum typeDeclaration = TypeDeclarationEnum.DADSU;
        bool isDsnPasRau = false;

        // CICE is tested before DSN, so a page that matched both casts would import as CICE.
        if (_suiviCICE != null)
          typeDeclaration = TypeDeclarationEnum.CICE;
        else if (_suiviDSN != null)
        {
          typeDeclaration = TypeDeclarationEnum.DSN;
          isDsnPasRau = _suiviDSN.DsnPASRAU;
        }

        bool checkImportSuccess = PaieAppelsMainManagerHelper.Imports.ImportFluxPaie(this, CurrentPaieMainManager, fileName, typeDeclaration, isDsnPasRau, natureDeclaration, this is DADSU_SuiviDeclarations || this is CICESuiviDeclarations || this is MSA_SuiviDeclarations, out messageOuiNon, false);
        // The source file is deleted only when the import reported success and the setting to keep
        // imported files is off; a failed import always leaves the file on disk.
        if (!PaieSettings.Force_GarderXmlImport)
        {
          if (checkImportSuccess)
          {
            File.Delete(fileName);
          }
        }
      }
      finally
      {
        ActiveRefresh(true,true); //SI pas d'import -> ici on sort, la grille est deja alimentée mais par contre pas le context.
        // Runs after ActiveRefresh, so an override sees the grid already refilled with the
        // imported data and the previous selection restored when it still exists.
        AfterSetFluxDeclaration();
      }
    }

    public string FluxPopulation
    {
      get;
      set;
    }

    /// <summary>
    /// Reloads the current list while showing the wait cursor, keeping the selected declaration
    /// when it is still present. Unlike RefreshListe(bool), this path does not check
    /// _canRefreshListe, so it reloads even while refresh is suspended.
    /// </summary>
    public void Actualise()
    {
      Cursor cursor = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
      _remplitListe(_numeroListe, true);
      Cursor.Current = cursor;
    }

    /// <summary>
    /// Always true, so the hosting code treats every declaration page as resizable.
    /// </summary>
    public bool Resizable
    {
      get { return true; }
    }

    /// <summary>
    /// Signature matches RefreshListe(bool) so that the factory event handler can marshal that call
    /// onto the UI thread with Control.Invoke.
    /// </summary>
    private delegate void _synchroProxyDelegate(bool keepSelection);

    /// <summary>
    /// Created lazily on the first cross-thread notification and reused afterwards.
    /// </summary>
    private _synchroProxyDelegate _synchroProxy;

    //-------------------------------------------------------------------------

    protected override PaieGrille[] GrillesRegisteredForProxies
    {
      // Calls the SetGrilleFactory hook each time the grid list is requested, so a subclass can
      // attach its factory to the grid before the base registers it for change notifications.
      get
      {
        SetGrilleFactory(_grilleDeclarations);
        return new PaieGrille[] { _grilleDeclarations };
      }
    }

    /// <summary>
    /// Public entry point that re-enables refresh and reloads the current list while keeping the
    /// selection.
    /// </summary>
    public void RefreshListe()
    {
      ActiveRefresh(true, true);
    }

    /// <summary>
    /// Sets _canRefreshListe back to true before reloading. Callers pair it with an earlier
    /// DesactiveRefresh inside try/finally. Passing false only re-enables refresh; the grid keeps
    /// its current rows until the next reload.
    /// </summary>
    protected void ActiveRefresh(bool actualiseListe, bool keepSelection)
    {
      _canRefreshListe = true;
      if (actualiseListe)
        _remplitListe(_numeroListe, keepSelection);
    }

    /// <summary>
    /// Variant that reselects a given declaration after the reload. With an id, _remplitListe(Guid)
    /// moves to that row if it is still in the new data; with null it behaves like
    /// ActiveRefresh(true, true).
    /// </summary>
    protected void ActiveRefresh(bool actualiseListe, Guid? id)
    {
      _canRefreshListe = true;
      if (actualiseListe)
      {
        if (id != null)
          _remplitListe(id.Value);
        else
          _remplitListe(_numeroListe, true);
      }
    }

    /// <summary>
    /// Only clears the flag; nothing reloads until ActiveRefresh runs, so every call must be
    /// matched by one, usually in a finally block.
    /// </summary>
    protected void DesactiveRefresh()
    {
      _canRefreshListe = false;
    }

    /// <summary>
    /// The argument is never read; the method exists to match _synchroProxyDelegate. It reloads
    /// only while _canRefreshListe is true, which is how refresh suspension filters out change
    /// notifications during long operations.
    /// </summary>
    protected void RefreshListe(bool bidon)
    {
      if (_canRefreshListe)
        _remplitListe(_numeroListe, true);
    }

    /// <summary>
    /// Called when the watched factory reports a change, possibly from a worker thread. When
    /// InvokeRequired is true, the reload is sent synchronously to the UI thread through the cached
    /// delegate; otherwise it runs directly. Both paths respect _canRefreshListe.
    /// </summary>
    protected override void FactoryModifiedEventHandler(UbiBaseObject.Factory factory)
    {
      if (InvokeRequired)
      {
        if (_synchroProxy == null)
          _synchroProxy = new _synchroProxyDelegate(RefreshListe);
        Invoke(_synchroProxy, true);
      }
      else
        RefreshListe(true);
    }

    /// <summary>
    /// Hook for subclasses to bind their data factory to the grid; the base does nothing.
    /// </summary>
    protected virtual void SetGrilleFactory(PaieGrille grille)
    {
    }

    #region Pages spécialisées

    /// <summary>
    /// Each of these properties casts the page to one concrete subclass and yields null when the
    /// page is of another type. The methods below branch on them in a fixed order, so when more
    /// than one cast succeeds, the first one tested decides the behaviour.
    /// </summary>
    private DADSU.Pages.N4DS_SuiviDeclarations _suiviN4DS { get { return this as DADSU.Pages.N4DS_SuiviDeclarations; } }

    private DADSU.Pages.DADSU_SuiviDeclarations _suiviDADSU { get { return this as DADSU.Pages.DADSU_SuiviDeclarations; } }

    private DADSU.Pages.AED_SuiviDeclarations _suiviAED { get { return this as DADSU.Pages.AED_SuiviDeclarations; } }

    private CICESuiviDeclarations _suiviCICE { get { return this as CICESuiviDeclarations; } }

    private DSN_SuiviDeclarations _suiviDSN { get { return this as DSN_SuiviDeclarations; } }

    private MSA_SuiviDeclarations _suiviMSA { get { return this as MSA_SuiviDeclarations; } }

    private DSIJ.Pages.DSIJ_SuiviDeclarations _suiviDSIJ { get { return this as DSIJ.Pages.DSIJ_SuiviDeclarations; } }

    #endregion

    //-------------------------------------------------------------------------

    private bool _canRefreshListe = true;

    /// <summary>
    /// Starts as Toutes, which matches the constructor checking both the En cours and Envoyées
    /// boxes.
    /// </summary>
    private DeclarationsHelper.FiltreEnum _currentFiltre = DeclarationsHelper.FiltreEnum.Toutes;
    /// <summary>
    /// True until the first data fetch, so BeforeGetDataSource receives true exactly once per page.
    /// </summary>
    private bool _firstDataSourceAccess = true;
    /// <summary>
    /// -1 means no list has been chosen yet, which lets the first SetListe call pass its same-list
    /// guard. While both this and NumeroListeParTache are still -1, _getNewFiltre returns Taches.
    /// </summary>
    private int _numeroListe = -1;
    protected int NumeroListeParTache = -1;

    /// <summary>
    /// Help menu helper attached to the help drop-down; it is built in the constructor with
    /// _filtreActions as its callback.
    /// </summary>
    public MenuAideHelper MenuAide;

    //-------------------------------------------------------------------------

    public Ancetre_SuiviDeclarations(PaieForm owner)
      : base(owner)
    {
      // The designer code must run first, because every later step configures the controls it
      // creates.
      InitializeComponent();

      // These mandatory colours are static properties of the style helper, so setting them here
      // affects every control that reads them, not only this page.
      if (CstDesign.StyleDLS)
      {
        AlteTra.Winforms.Controls.UbiStyleHelper.MandatoryBackColor = CstColors.CHARTE_BACKCOLOR_MANDATORY;
        AlteTra.Winforms.Controls.UbiStyleHelper.MandatoryForeColor = CstColors.CHARTE_FORECOLOR_MANDATORY;
      }

      // When the page is opened through the COM entry point, it starts minimised.
      if (PaieSettings.AppelCOM)
        WindowState = FormWindowState.Minimized;

      // DSN pages use their own default size; every other page uses the common main-form size.
      if (_suiviDSN != null)
      {
        Width = CstDesign.DSN_MainFormWidth;
        Height = CstDesign.DSN_MainFormHeight;
      }
      else
      {
        Width = CstDesign.MainFormWidth;
        Height = CstDesign.MainFormHeight;
      }

      PaieFiche.AlignRight(PnActions, new PaieButton[] { BtFermer }, PaieButton.PaieStyle.Classic);

      // Grandes icones sur bouttons
      this.BtCreer.LargeIcon = CstIcons.Creer;
      this.BtEnvoyer.LargeIcon = CstIcons.Envoyer;
      this.BtImprimerSeul.LargeIcon = CstIcons.Imprimer;
      this.BtImprimerMenu.LargeIcon = CstIcons.Imprimer;
      this.BtModifier.LargeIcon = CstIcons.Modifier;
      this.BtModifierMenu.LargeIcon = CstIcons.Modifier;
      this.BtParametrageDeclarations.LargeIcon = CstIcons.Parametres;
      this.BtParametrageCalculs.LargeIcon = CstIcons.ParametrageCalculs;
      this.BtSuiviDossiers.LargeIcon = CstIcons.Dossiers;
      // The dossier follow-up button is hidden in online mode; _filtreActions applies the same
      // rule again and adds the expert-accountant condition.
      BtSuiviDossiers.Visible = !HelperSystemConfig.IsDsOnline;
      this.BtSupprimer.LargeIcon = CstIcons.Supprimer;
      this._btAideMenu.LargeIcon = CstIcons.Aide;

      // Built after the help button has its icon so the helper works on a configured command; it
      // receives _filtreActions as a callback.
      MenuAide = new MenuAideHelper(this, _btAideMenu, _filtreActions);

      // Read once here; the field is readonly and also decides what the import dialog shows.
      _affichageImportPaie = ModeAvance.ImportPaieActive;

      // In a COM call, the import button is shown only when paie import is active; outside COM it
      // is always shown.
      _btImporter.Visible = !PaieSettings.AppelCOM || _affichageImportPaie;
      _btImporter.LargeIcon = CstIcons.Importer;

      // Both status boxes start checked, which gives the Toutes filter. Any reload their change
      // events start here returns early, because _loaded is still false.
      _ckEnvoyees.Checked = true;
      _ckEnCours.Checked = true;

      // AffichagePeriode is virtual and is read here, during construction, so an override must not
      // depend on state that the subclass constructor sets later.
      _pnPeriodes.Visible = AffichagePeriode || AffichageMultiSelectionPeriodes;
      if (AffichagePeriode || AffichageMultiSelectionPeriodes)
      {
        CbPeriode.Size = new Size(140, 21);
        CbListePeriode.Size = new Size(185, 21);

        // The multi-period picker binds a single Periode column used for display, value and item
        // data, and is filled later by _initialiseCBPeriode.
        CbListePeriode.DropDownList.BoundMode = BoundMode.Synchronous;
        CbListePeriode.DropDownList.Columns.Add("Periode");
        CbListePeriode.DropDownList.Columns[0].Width = CbListePeriode.Width;
        CbListePeriode.DropDownList.Columns[0].ShowRowSelector = true;
        CbListePeriode.DropDownList.Columns["Periode"].Caption = "Périodicité";
        CbListePeriode.DropDownValueMember = "Periode";
        CbListePeriode.DropDownDisplayMember = "Periode";
        CbListePeriode.ValueItemDataMember = "Periode";

        // Fills the period pickers and sets default dates. No reload happens here, because
        // _initialiseInfosPeriode skips Actualise when the sender is null.
        InitialiseFiltragePeriodeEtRechargementGrille();
      }
      // Hidden unconditionally, even on pages that use multi-period selection; a subclass must
      // make it visible itself.
      CbListePeriode.Visible = false;
      // Zone d'affichage des Tabs de renseignements de la déclaration mise à false par défaut, passe à true si 
      // un module la positionne à true dans sa propre initialisation.
      // Cache les tabs de renseignements sur l'enregistrement en cours mais pas le splitter, pour permettre des manipulations futures
      PnTabsEtendu.Visible = false;

      // The second pane stays expanded even though the extended tabs panel above is hidden.
      _splitter.Panel2Collapsed = false;

      if (CstDesign.StyleDLS)
      {
        PnTabs.BorderColor = CstColors.BordureZonesConteneur;
        PnTabs.BorderWidth = new Padding(1, 1, 1, 1);
      }

      _pnSelectionPeriode.BackColor = CstColors.PaieGrille_Actions_BackColor;
      _pnFiltres.BackColor = CstColors.PaieGrille_Actions_BackColor;

      // The grid columns and format conditions are set up here, before OnLoad builds the groups
      // that reference those columns.
      _initialiseGrille();

      // For this brand, the print commands are relabelled; only their captions change, not their
      // behaviour.
      if (PaieSettings.Marque == AlteTra.Orchestra.Model.Administration.TypeMarque.Evolution)
      {
        this.BtImprimerMenu.Text = "Etats";
        this.ImprimerItemMenu.Text = "Etats";
        this.BtImprimerSeul.Text = "Etat";
      }
      // From here on, the period change handlers are active; a subclass sets this to true to mute
      // them while it changes period values itself.
      AccesAfterMenuChanged = false;

      if (_suiviDSN != null)
      {
        // DSN pages clear the temporary XSL files left by the DSN dashboard each time such a page
        // is built.
        DSNListeHelper.ListeVuesDSN.SupprimeXSLTempDSNTableauDeBord();
      }
    }

    //-------------------------------------------------------------------------

    protected override void OnLoad(EventArgs e)
    {
      // Groups are built before base.OnLoad and before _loaded is set. The SetListe call inside
      // uses init=true, and _remplitListe would return early anyway, so no fill happens yet.
      _initialiseGroupes();

      base.OnLoad(e);
      // Marks the page as loaded; until now every _remplitListe call returned at once.
      _loaded = true;

      VerifieNouvelleVersionSetup();
      // First real fill. keepSelection is false, so the grid moves to the first row when data
      // exists.
      _remplitListe(_numeroListe, false);
    }

    /// <summary>
    /// Gate checked at the top of _remplitListe so that events fired during construction and group
    /// setup cannot query data.
    /// </summary>
    private bool _loaded;

    //-------------------------------------------------------------------------
    // SUR LES PERIODES
    //-------------------------------------------------------------------------
    private readonly bool _affichageImportPaie;
    /// <summary>
    /// Public field read in the constructor to decide whether the multi-period picker is
    /// configured; a subclass has to set it before the base constructor reads it.
    /// </summary>
    public bool AffichageMultiSelectionPeriodes = false;

    /// <summary>
    /// Overridden to true by pages that filter by a single period choice plus a from/to date range.
    /// </summary>
    protected virtual bool AffichagePeriode
    {
      get { return false; }
    }

    /// <summary>
    /// When true, every period handler and the multi-period checked-values handler ignore change
    /// events.
    /// </summary>
    protected bool AccesAfterMenuChanged
    {
      get;
      set;
    }

    /// <summary>
    /// Start of the selected range as shown in the from-date picker; subclasses read it when
    /// building their data source.
    /// </summary>
    protected UbiDate GetDebutPeriode()
    {
      return DpPeriodeDe.ValueAsUbiDate;
    }

    /// <summary>
    /// End of the selected range from the to-date picker.
    /// </summary>
    protected UbiDate GetFinPeriode()
    {
      return DpPeriodeA.ValueAsUbiDate;
    }

    /// <summary>
    /// Returns the widest periodicity among the checked labels, comparing by enum value. Labels
    /// missing from the reference dictionary are skipped, and with nothing checked, or only unknown
    /// labels, the result stays Mensuelle.
    /// </summary>
    private PeriodiciteEnum CalculerMaxEnumPeriodeSurSelecteurMultiPeriodes()
    {
      PeriodiciteEnum enumPeriodeMax = PeriodiciteEnum.Mensuelle;
      PeriodiciteEnum enumPeriode = PeriodiciteEnum.Mensuelle;

      if (CbListePeriode.CheckedValues != null)
        foreach (string cleTexteCourant in CbListePeriode.CheckedValues)
        {
          if (AlteTra.Desktop.Forms.Declarations.Controls.EnteteSelectionListeEvnts.referencesPeriodes.TryGetValue(cleTexteCourant, out enumPeriode))
          {
            if (enumPeriode > enumPeriodeMax)
            {
              enumPeriodeMax = enumPeriode;
            }
          }
        }
      return enumPeriodeMax;
    }

    /// <summary>
    /// Builds a SQL IN list from the checked period labels. Each known label adds its enum cast to
    /// short. For example, labels mapping to 1 and 3 give "(1, 3)". Null input, an empty array or
    /// only unknown labels give an empty string, so callers must test for empty before appending
    /// the predicate.
    /// </summary>
    protected string PredicatSQLListeEnumPeriodiciteSurSelecteurMultiPeriodes(object[] periodesCheckedValues)
    {
      string predicat = System.String.Empty;

      if (periodesCheckedValues == null)
        return predicat;

      PeriodiciteEnum enumPeriode = PeriodiciteEnum.Mensuelle;

      if (periodesCheckedValues != null && periodesCheckedValues.Length > 0)
      {
        // i counts the matched labels, so an unknown label adds no comma.
        int i = 1;
        foreach (string cleTexteCourant in periodesCheckedValues)
        {
          if (AlteTra.Desktop.Forms.Declarations.Controls.EnteteSelectionListeEvnts.referencesPeriodes.TryGetValue(cleTexteCourant, out enumPeriode))
          {
            if (i > 1)
            { // si plusieurs éléments dans la clause IN ajoute une virgule
              predicat += ", " + ((short)enumPeriode);
            }
            else
            {
              predicat += ((short)enumPeriode);
            }
            i++;
          } // fin de if recherche du périodicité dans le tablo des références
        }//fin du foreach
        // Parentheses are added only when at least one label matched, so an empty result stays
        // empty.
        if (predicat != System.String.Empty)
          predicat = "(" + predicat + ")";
      }
      return predicat;
    }

    //----------------------------------------------
    // PARTIE CONCERNANT LES INFOs SUR les PERIODES
    //----------------------------------------------
    private void _calculeDates()
    {
      // In multi-period mode, the range becomes today's month, trimester, semester or year,
      // depending on the widest checked periodicity. Any other enum value leaves both dates
      // unchanged.
      if (AffichageMultiSelectionPeriodes)
      {
        PeriodiciteEnum enumPeriode = CalculerMaxEnumPeriodeSurSelecteurMultiPeriodes();
        if (enumPeriode == PeriodiciteEnum.Mensuelle)
        {
          DpPeriodeDe.ValueAsUbiDate = new UbiDate(DateTime.Today).BegOfMonth;
          DpPeriodeA.ValueAsUbiDate = new UbiDate(DateTime.Today).EndOfMonth;
        }
        else if (enumPeriode == PeriodiciteEnum.Trimestrielle)
        {
          DpPeriodeDe.ValueAsUbiDate = new UbiDate(DateTime.Today).BegOfTrimester;
          DpPeriodeA.ValueAsUbiDate = new UbiDate(DateTime.Today).EndOfTrimester;
        }
        else if (enumPeriode == PeriodiciteEnum.Semestrielle)
        {
          DpPeriodeDe.ValueAsUbiDate = new UbiDate(DateTime.Today).BegOfSemester;
          DpPeriodeA.ValueAsUbiDate = new UbiDate(DateTime.Today).EndOfSemester;
        }
        else if (enumPeriode == PeriodiciteEnum.Annuelle)
        {
          DpPeriodeDe.ValueAsUbiDate = new UbiDate(DateTime.Today).BegOfYear;
          DpPeriodeA.ValueAsUbiDate = new UbiDate(DateTime.Today).EndOfYear;
        }
      }
      else if (AffichagePeriode)
      {
        // In single mode, the selected value is a month count that ends with the current month.
        // For example, 3 selected in May gives 1 March to 31 May, because the start is the first
        // of this month moved back 2 months. A value of 0 leaves both dates as the user set them.
        Int16 selectedValue = (Int16)CbPeriode.SelectedValue;
        if (selectedValue != 0)
        {
          DpPeriodeA.ValueAsUbiDate = new UbiDate(DateTime.Today).EndOfMonth;
          DpPeriodeDe.ValueAsUbiDate = new UbiDate(DateTime.Today).BegOfMonth.AddMonths(-(selectedValue - 1));
        }
      }
    }

    /// <summary>
    /// Fills only the picker that matches the current mode; with neither mode on, nothing is
    /// filled.
    /// </summary>
    private void _initialiseCBPeriode()
    {
      if (AffichageMultiSelectionPeriodes)
        AlteTra.Desktop.Forms.Declarations.Controls.EnteteSelectionListeEvnts.InitialiseCBPeriodeFormatTextuel(CbListePeriode);
      else if (AffichagePeriode)
        AlteTra.Desktop.Forms.Declarations.Controls.EnteteSelectionListeEvnts.InitialiseCBPeriode(CbPeriode);
    }
    /// <summary>
    /// Re-entrancy guard. Setting the pickers from code raises their change events, which route
    /// back into _initialiseInfosPeriode; the flag makes those nested calls return without acting.
    /// </summary>
    private bool InitialisationInfosPeriodeEnCours = false;
    private void _initialiseInfosPeriode(object sender)
    {
      if (AffichagePeriode || AffichageMultiSelectionPeriodes)
      {
        if (InitialisationInfosPeriodeEnCours == true)
        {
          return;
        }
        InitialisationInfosPeriodeEnCours = true;
        // A null sender means initialisation: default choice, all periodicities checked and dates
        // computed, without reloading the grid.
        if (sender == null)
        {
          CbPeriode.SelectedValue = AlteTra.Desktop.Forms.Declarations.Controls.EnteteSelectionListeEvnts.PeriodeEnum.DeuxMois;
          CbListePeriode.CheckAll();

          _calculeDates();
        }
        else
        {
          // A change of period choice recomputes the dates. A manual date change switches the
          // choice to Libre, and the SelectedIndexChanged event that follows is ignored because
          // the guard is set. Either way, the list reloads once.
          if (sender == CbPeriode || sender == CbListePeriode)
          {
            _calculeDates();
          }
          else if (sender == DpPeriodeDe || sender == DpPeriodeA)
          {
            CbPeriode.SelectedValue = AlteTra.Desktop.Forms.Declarations.Controls.EnteteSelectionListeEvnts.PeriodeEnum.Libre;
          }

          Actualise();
        }
        InitialisationInfosPeriodeEnCours = false;
      }
    }

    /// <summary>
    /// Public so a subclass can reapply the period defaults, for example after changing the
    /// available periods.
    /// </summary>
    public void InitialiseFiltragePeriodeEtRechargementGrille()
    {
      _initialiseCBPeriode();
      _initialiseInfosPeriode(null);
    }

    /// <summary>
    /// Refills the period choices without resetting the dates or reloading the grid.
    /// </summary>
    public void InitialiseCBDomaineValeursPeriode()
    {
      _initialiseCBPeriode();
    }

    /// <summary>
    /// All three period handlers share the same two guards: the subclass mute flag and the
    /// re-entrancy flag. Only a user change reaches _initialiseInfosPeriode.
    /// </summary>
    private void _cbPeriode_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!AccesAfterMenuChanged)
      {
        if (InitialisationInfosPeriodeEnCours == false)
        {
          _initialiseInfosPeriode(sender);
        }
      }
    }

    private void _dpPeriodeDe_ValueChanged(object sender, EventArgs e)
    {
      if (!AccesAfterMenuChanged)
      {
        if (InitialisationInfosPeriodeEnCours == false)
        {
          _initialiseInfosPeriode(sender);
        }
      }
    }

    private void _dpPeriodeA_ValueChanged(object sender, EventArgs e)
    {
      if (!AccesAfterMenuChanged)
      {
        if (InitialisationInfosPeriodeEnCours == false)
        {
          _initialiseInfosPeriode(sender);
        }
      }
    }

    //-------------------------------------------------------------------------
    // Charte -> état du plan
    //additif
    public override PaieGrille[] GrillesRegisteredForSaveLayout { get { return new PaieGrille[] { _grilleDeclarations }; } }

    /// <summary>
    /// Restores the saved page state. Each key is applied only when present. The stored values must
    /// have the cast types, or the cast throws. Changing a checkbox here raises its CheckedChanged,
    /// which recomputes the filter and reloads.
    /// </summary>
    protected override void UpdateFormLayout(Dictionary<string, object> dictionaryLayout)
    {
      if (dictionaryLayout != null)
      {
        if (dictionaryLayout.ContainsKey("Envoyees"))
          _ckEnvoyees.Checked = (bool)dictionaryLayout["Envoyees"];
        if (dictionaryLayout.ContainsKey("EnCours"))
          _ckEnCours.Checked = (bool)dictionaryLayout["EnCours"];

        //Sur Période
        if (AffichagePeriode || AffichageMultiSelectionPeriodes)
        {
          // Period keys are restored only on pages that show period controls, matching how
          // InitValeursFormLayout writes them.
          if (dictionaryLayout.ContainsKey("ListePeriode"))
            CbListePeriode.Text = (string)dictionaryLayout["ListePeriode"];
          if (dictionaryLayout.ContainsKey("Periode"))
            CbPeriode.SelectedIndex = (int)dictionaryLayout["Periode"];
          if (dictionaryLayout.ContainsKey("DebutPeriode"))
            DpPeriodeDe.Value = (DateTime)dictionaryLayout["DebutPeriode"];
          if (dictionaryLayout.ContainsKey("FinPeriode"))
            DpPeriodeA.Value = (DateTime)dictionaryLayout["FinPeriode"];
        }
      }
    }

    /// <summary>
    /// Writes the current state into the layout dictionary, replacing existing keys and adding
    /// missing ones, so the same keys are read back by UpdateFormLayout. A null dictionary is
    /// ignored.
    /// </summary>
    protected override void InitValeursFormLayout(Dictionary<string, object> dictionaryLayout)
    {
      if (dictionaryLayout != null)
      {
        if (dictionaryLayout.ContainsKey("Envoyees"))
          dictionaryLayout["Envoyees"] = _ckEnvoyees.Checked;
        else
          dictionaryLayout.Add("Envoyees", _ckEnvoyees.Checked);
        if (dictionaryLayout.ContainsKey("EnCours"))
          dictionaryLayout["EnCours"] = _ckEnCours.Checked;
        else
          dictionaryLayout.Add("EnCours", _ckEnCours.Checked);

        //Sur Période
        if (AffichagePeriode || AffichageMultiSelectionPeriodes)
        {
          if (dictionaryLayout.ContainsKey("ListePeriode"))
            dictionaryLayout["ListePeriode"] = CbListePeriode.Text;
          else
            dictionaryLayout.Add("ListePeriode", CbListePeriode.Text);

          if (dictionaryLayout.ContainsKey("Periode"))
            dictionaryLayout["Periode"] = CbPeriode.SelectedIndex;
          else
            dictionaryLayout.Add("Periode", CbPeriode.SelectedIndex);
          if (dictionaryLayout.ContainsKey("DebutPeriode"))
            dictionaryLayout["DebutPeriode"] = DpPeriodeDe.Value;
          else
            dictionaryLayout.Add("DebutPeriode", DpPeriodeDe.Value);
          if (dictionaryLayout.ContainsKey("FinPeriode"))
            dictionaryLayout["FinPeriode"] = DpPeriodeA.Value;
          else
            dictionaryLayout.Add("FinPeriode", DpPeriodeA.Value);
        }
      }
    }

    //-------------------------------------------------------------------------
    // LISTE DES DECLARATIONS
    //-------------------------------------------------------------------------

    #region Liste des déclarations

    //-------------------------------------------------------------------------

    // une fonction pour la récupération du filtre
    // et l'utilisation d'un enum DeclarationsHelper.FiltreEnum pour chaque module 
    private DeclarationsHelper.FiltreEnum _getNewFiltre()
    {
      // ajout du filtre abandon(upper bound + 1) pour afficher toutes les déclarations abandonnées
      if (_numeroListe == NumeroListeParTache)
      {
        // The task list overrides the checkboxes: while the current list number equals
        // NumeroListeParTache, the filter is always Taches.
        return DeclarationsHelper.FiltreEnum.Taches;
      }

      // Otherwise the two boxes map to a filter: both checked give Toutes, only one gives Encours
      // or Envoyees, and none gives Aucune, which makes _remplitListe clear the grid.
      if (_ckEnCours.Checked && _ckEnvoyees.Checked)
        return DeclarationsHelper.FiltreEnum.Toutes;
      else if (_ckEnCours.Checked)
        return DeclarationsHelper.FiltreEnum.Encours;
      else if (_ckEnvoyees.Checked)
        return DeclarationsHelper.FiltreEnum.Envoyees;
      else
        return DeclarationsHelper.FiltreEnum.Aucune;
    }

    // ---------------------------------------------
    protected virtual object GetDataSource(DeclarationsHelper.FiltreEnum filtre)
    {
      // Subclasses return the rows for the given filter; the base returns null, which leaves the
      // grid empty.
      return null;
    }

    /// <summary>
    /// Lookup hook for one declaration by id; the base returns null.
    /// </summary>
    protected virtual object GetDeclaration(Guid idDeclaration)
    {
      return null;
    }

    /// <summary>
    /// Reload that keeps, or drops, the current selection without a target id.
    /// </summary>
    private void _remplitListe(int numListe, bool keepSelection)
    {
      _remplitListe(null, numListe, keepSelection);
    }

    /// <summary>
    /// Reload that targets one declaration. keepSelection is false, but the explicit id still moves
    /// the grid to that row when it is found.
    /// </summary>
    private void _remplitListe(Guid idDeclaration)
    {
      _remplitListe(idDeclaration, _numeroListe, false);
    }

    /// <summary>
    /// Called at the start of every fill, after column reconstruction, so a subclass can prepare
    /// the grid.
    /// </summary>
    protected virtual void StartRemplitListe(PaieGrille grille)
    {
    }

    /// <summary>
    /// Called before StartRemplitListe on every fill so a subclass can rebuild its columns, for
    /// example after a periodicity change.
    /// </summary>
    protected virtual void ReconstructionColonnesGrille(PaieGrille grille)
    {
    }

    /// <summary>
    /// Linear search of the data rows for the declaration with the given id. It returns null for a
    /// null id or when no row matches. The cast assumes every data row holds an IDeclarationSuivi.
    /// </summary>
    private GridEXRow GetRowByGuid(Guid? idDeclaration)
    {
      GridEXRow rowResult = null;
      if (idDeclaration == null)
        return null;

      foreach (GridEXRow row in _grilleDeclarations.GetDataRows())
      {
        if ((row.DataRow as IDeclarationSuivi).IdDeclarationSuivi == idDeclaration.Value)
        {
          rowResult = row;
          break;
        }
      }
      return rowResult;
    }

    /// <summary>
    /// Receives true on the first data fetch only, letting a subclass do one-time setup before
    /// GetDataSource.
    /// </summary>
    protected virtual void BeforeGetDataSource(bool firstTime)
    {
    }

    /// <summary>
    /// Central fill routine. Menus are updated, columns rebuilt, the target id is captured, the
    /// data source is replaced, the selection is restored, selector columns are updated, the
    /// actions are recomputed and scrolling is reset. The order matters: the current row id must be
    /// read before the data source changes.
    /// </summary>
    private void _remplitListe(Guid? idDeclaration, Int32 numListe, bool keepSelection)
    {
      if (_loaded == false)
        return;

      // The archive and maintenance menu entries are re-evaluated on each fill, through static
      // helper calls.
      MenuAideHelper.SetMenuDeclarationArchiveVisible();

      MenuAideHelper.SetMenuMaintenanceVisible();

      ReconstructionColonnesGrille(this._grilleDeclarations);

      StartRemplitListe(this._grilleDeclarations);

      // Remembers the selected declaration before the data source is swapped. For example, with
      // row X selected and keepSelection true, X is reselected after the reload if it is still in
      // the new data.
      if ((idDeclaration == null) && keepSelection)
      {
        IDeclarationSuivi currentDeclaration = GetCurrentDeclaration();
        if (currentDeclaration != null)
          idDeclaration = currentDeclaration.IdDeclarationSuivi;
      }

      // No data is fetched without a main manager or when the filter is Aucune; in both cases the
      // binding source is emptied.
      if (CurrentPaieMainManager != null && (_currentFiltre != DeclarationsHelper.FiltreEnum.Aucune))
      {
        BeforeGetDataSource(_firstDataSourceAccess);
        // Cleared right after the hook call, so later fills pass false.
        _firstDataSourceAccess = false;
        ListeDeclarations.DataSource = GetDataSource(this._currentFiltre);
      }
      else
        ListeDeclarations.DataSource = null;

      // A captured or requested id wins. If its row is gone, the grid keeps whatever position the
      // rebind left.
      if (idDeclaration != null)
      {
        GridEXRow row = GetRowByGuid(idDeclaration);
        if (row != null)
          _grilleDeclarations.MoveTo(row);
      }
      else if (!keepSelection && ListeDeclarations.DataSource != null && ListeDeclarations.Count > 0)
        _grilleDeclarations.MoveFirst();

      // The selector column is added again after each rebind, when the current list allows it.
      UpdateSelectorColumn(numListe);

      // Annule le filtrage de la grille sur lignes sélectionnées
      _filtreActions(false);

      // On se remet un scrolling en position de départ
      _grilleDeclarations.HorizontalScrollPosition = 0;
      _grilleDeclarations.VerticalScrollPosition = 0;
    }

    protected void _reloadGrille()
    {
      _remplitListe(_numeroListe, true);
    }

    /// <summary>
    /// Recomputes only the Envoyer command and its menu item with the same rule as _filtreActions.
    /// On AED pages, sending stays disabled unless the company setting that forces AED sending is
    /// on.
    /// </summary>
    private void UpdateMenuButton()
    {
      IDeclarationSuivi currentDeclaration = this.GetCurrentDeclaration();
      BtEnvoyer.Enabled = (currentDeclaration != null) && currentDeclaration.EnvoiAutorise && PaieSettings.Autorise_Envoyer;
      EnvoyerItem.Visible = (BtEnvoyer.Enabled && BtEnvoyer.Visible);

      if (_suiviAED != null && !CurrentPaieMainManager.DossierManager.Societe.DADSUForcerEnvoiAED)
      {
        BtEnvoyer.Enabled = false;
        EnvoyerItem.Visible = false;
      }
    }

    /// <summary>
    /// Called at the end of _filtreActions with the current declaration, possibly null, so
    /// subclasses can enable their own commands.
    /// </summary>
    protected virtual void FiltreActionsSpecifiques(IDeclarationSuivi declaration, bool lineSelected)
    {
    }

    /// <summary>
    /// Shows and checks the update button only when the update feature is active, updates exist and
    /// the app is not in online mode; otherwise it is hidden. It runs on load and on every tab
    /// change.
    /// </summary>
    private void VerifieNouvelleVersionSetup()
    {
      if (PaieSettings.EstSageUpdateActif && new EaiSageUpdateHelper().ExistUpdates())
      {
        _btSageUpdate.Visible = !HelperSystemConfig.IsDsOnline;
        _btSageUpdate.Checked = !HelperSystemConfig.IsDsOnline;
        _btSageUpdate.LargeIcon = CstIcons.SageUpdate_MajDispo_DS;
      }
      else
      {
        _btSageUpdate.Visible = false;
      }
    }

    /// <summary>
    /// Recomputes the enabled and visible state of every ribbon command and context item from the
    /// current declaration. lineSelected is passed only to FiltreActionsSpecifiques. The two
    /// cleanup calls come last, because they depend on the visibility set above.
    /// </summary>
    private void _filtreActions(bool lineSelected)
    {
      IDeclarationSuivi currentDeclaration = GetCurrentDeclaration();

      //A sélection
      BtModifier.Enabled = currentDeclaration != null;
      BtModifierMenu.Enabled = currentDeclaration != null;
      ModifierItem.Visible = BtModifier.Enabled && BtModifier.Visible;

      // Sending needs a selected declaration that allows sending and the global sending right.
      BtEnvoyer.Enabled = (currentDeclaration != null) && currentDeclaration.EnvoiAutorise && PaieSettings.Autorise_Envoyer;
      EnvoyerItem.Visible = (BtEnvoyer.Enabled && BtEnvoyer.Visible);

      BtSupprimer.Enabled = (currentDeclaration != null) && currentDeclaration.SuppressionAutorisee;
      SupprimerItem.Visible = BtSupprimer.Enabled && BtSupprimer.Visible;

      //Sur global
      BtCreer.Enabled = CurrentPaieMainManager != null && CurrentPaieMainManager.DossierManager.EtablissementPrincipal != null;
      CreerItem.Visible = BtCreer.Enabled && BtCreer.Visible;

      if (!PaieSettings.Autorise_AccesCalculs)
        BtParametrageCalculs.Visible = false;

      BtImprimerMenu.Enabled = currentDeclaration != null;
      // The print menu shows only when it has sub-commands; otherwise the single print button
      // shows instead, so exactly one of the two is visible.
      BtImprimerMenu.Visible = (BtImprimerMenu.Commands.Count > 0);
      BtImprimerSeul.Enabled = currentDeclaration != null;
      BtImprimerSeul.Visible = (BtImprimerMenu.Commands.Count == 0);
      ImprimerItemMenu.Enabled = currentDeclaration != null;

      DADSUListeHelper.VueN4DS vueN4DS = currentDeclaration as DADSUListeHelper.VueN4DS;
      DSNListeHelper.VueDSN vueDSN = currentDeclaration as DSNListeHelper.VueDSN;
      MSAListeHelper.VueMSA vueMSA = currentDeclaration as MSAListeHelper.VueMSA;
      // Actualisation and regeneration need a declaration that is not yet sent. On DSN rows, they
      // also need MensuelleOuSignalementEvenementExistant to be true.
      bool peutActualiser = (currentDeclaration != null) && (!currentDeclaration.EstEnvoyee);
      if (vueDSN != null && !vueDSN.MensuelleOuSignalementEvenementExistant)
        peutActualiser = false;
      // The submenu form additionally requires N4DS rows to be initialised; other row types only
      // need peutActualiser.
      ActualiserMenuItem.Enabled = peutActualiser && (vueN4DS == null || vueN4DS.Initialisee);
      _actualiserItem.Enabled = peutActualiser;

      bool peutRegenerer = (currentDeclaration != null) && (!currentDeclaration.EstEnvoyee);
      if (vueDSN != null && !vueDSN.MensuelleOuSignalementEvenementExistant)
        peutRegenerer = false;
      RegenererItem.Enabled = peutRegenerer;

      // The Nouvelle and Terminée toggles appear only for unsent rows that are not N4DS, DSN or
      // MSA views. Only the toggle matching the current state is shown, so a row marked Nouvelle
      // offers only Non Nouvelle.
      if ((currentDeclaration != null) && !currentDeclaration.EstEnvoyee && vueN4DS == null && vueDSN == null && vueMSA == null)
      {
        MarquerNouvelleItem.Visible = !currentDeclaration.EstNouvelle;
        MarquerNonNouvelleItem.Visible = currentDeclaration.EstNouvelle;
      }
      else
      {
        MarquerNouvelleItem.Visible = false;
        MarquerNonNouvelleItem.Visible = false;
      }

      if ((currentDeclaration != null) && !currentDeclaration.EstEnvoyee && vueN4DS == null && vueDSN == null && vueMSA == null)
      {
        MarquerTermineeItem.Visible = !currentDeclaration.EstTerminee;
        MarquerNonTermineeItem.Visible = currentDeclaration.EstTerminee;
      }
      else
      {
        MarquerTermineeItem.Visible = false;
        MarquerNonTermineeItem.Visible = false;
      }

      if (currentDeclaration != null)
      {
        MarquerEnvoyeeItem.Visible = !currentDeclaration.EstEnvoyee;
        MarquerNonEnvoyeeItem.Visible = currentDeclaration.EstEnvoyee;
        // On DSN rows, both sent toggles stay visible but are enabled only when the mensuelle or
        // event flag is true, mirroring the guard in _marquerEnvoyee.
        if (vueDSN != null)
        {
          MarquerEnvoyeeItem.Enabled = vueDSN.MensuelleOuSignalementEvenementExistant;
          MarquerNonEnvoyeeItem.Enabled = vueDSN.MensuelleOuSignalementEvenementExistant;
        }
      }
      else
      {
        MarquerEnvoyeeItem.Visible = false;
        MarquerNonEnvoyeeItem.Visible = false;
      }

      BtParametrageDeclarations.Enabled = CurrentPaieMainManager != null && CurrentPaieMainManager.DossierManager.EtablissementPrincipal != null;

      // The Actualiser submenu is for N4DS and DSN pages, and the single Actualiser item for pages
      // that are neither N4DS, DSN nor MSA; this split follows the module type, not the row.
      ActualiserMenuItem.Visible = PaieSettings.Autorise_Actualiser && ((_suiviN4DS != null) || (_suiviDSN != null));
      _actualiserItem.Visible = PaieSettings.Autorise_Actualiser && (_suiviN4DS == null) && (_suiviDSN == null) && (_suiviMSA == null);
      RegenererItem.Visible = PaieSettings.Autorise_Regenerer;
      _deblocageReseauItem.Visible = Desktop.Main.PaieSettings.Autorise_DeblocageReseau;
      if (_deblocageReseauItem.Visible)
      {
        // The helper removes the item before inserting it, so repeating this on every selection
        // keeps a single copy placed before its separator.
        AddContextMenuItemBefore(_deblocageReseauItem, _toolStripSep_Deblocage);
        _toolStripSep_Deblocage.Visible = true;
      }

      BtSuiviDossiers.Visible = !PaieSettings.EstMarqueOptions_ExpertComptable && !HelperSystemConfig.IsDsOnline;

      FiltreActionsSpecifiques(currentDeclaration, lineSelected);
      NettoieRuban();
      _nettoieClicDroit();
    }

    /// <summary>
    /// Only record rows carry a declaration; group headers, footers and null rows yield null.
    /// </summary>
    private IDeclarationSuivi _getDeclarationFromRow(GridEXRow row)
    {
      if ((row != null) && (row.RowType == RowType.Record))
        return row.DataRow as IDeclarationSuivi;
      else
        return null;
    }

    protected IDeclarationSuivi GetCurrentDeclaration()
    {
      return this._getDeclarationFromRow(_grilleDeclarations.CurrentRow);
    }

    /// <summary>
    /// One entry per selected grid row, in grid order. A selected row that is not a record adds
    /// null.
    /// </summary>
    protected List<IDeclarationSuivi> GetListeDeclarationsSelectionnees()
    {
      List<IDeclarationSuivi> listeDeclarationsSelectionnees = new List<IDeclarationSuivi>();
      foreach (GridEXRow row in _grilleDeclarations.GetLignesSelectionnees())
        listeDeclarationsSelectionnees.Add(this._getDeclarationFromRow(row));
      return listeDeclarationsSelectionnees;
    }

    protected virtual void CreerDeclaration()
    {
    }

    /// <summary>
    /// Opens the edit wizard for the selected declaration(s). For N4DS attestation, DSN and MSA
    /// pages, a multi-selection sends the selected ids with the first as the main one and sets
    /// ouvreAssistant to false. A single selection sends every id in the grid with the current row
    /// as the main one. Other pages work on the current row only, with an empty id list.
    /// </summary>
    protected virtual void ModifierDeclarations()
    {
      IDeclarationSuivi declaration = null;
      bool ouvreAssistant = true;
      List<IDeclarationSuivi> listeDeclarations = GetListeDeclarationsSelectionnees();
      List<Guid> listeIdDeclarations = new List<Guid>();
      if ((_suiviN4DS != null) && (_suiviN4DS.EcranMessage == MessageDADSU.AttestationEmployeur)
        || (_suiviDSN != null) || (_suiviMSA != null))
      {
        if (listeDeclarations.Count > 1)
        {
          ouvreAssistant = false;
          declaration = listeDeclarations[0];
          foreach (IDeclarationSuivi cDeclaration in listeDeclarations)
          {
            listeIdDeclarations.Add(cDeclaration.IdDeclarationSuivi);
          }
        }
        else
        {
          declaration = GetCurrentDeclaration();
          foreach (GridEXRow row in _grilleDeclarations.GetDataRows())
          {
            IDeclarationSuivi cDeclaration = this._getDeclarationFromRow(row);
            if (cDeclaration != null)
              listeIdDeclarations.Add(cDeclaration.IdDeclarationSuivi);
          }
        }
      }
      else
      {
        declaration = GetCurrentDeclaration();
      }
      if (declaration != null)
      {
        // Declarations that refuse modification open read-only in Consultation mode.
        PaieAssistantHelper.ModeOuvertureEnum modeOuverture = (declaration.ModificationAutorisee) ?
                                                              PaieAssistantHelper.ModeOuvertureEnum.Modification :
                                                              PaieAssistantHelper.ModeOuvertureEnum.Consultation;
        try
        {
          DesactiveRefresh();

          if (_suiviN4DS != null)
          {
            // The wizard opens only if an edition lock on the main declaration is obtained on this
            // client. Otherwise the lock's message is shown. The lock is disposed when the using
            // block ends.
            using (DeclarationsHelper.Blocage blocageEdition = DeclarationsHelper.Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Edition, declaration.IdDeclarationSuivi, (PaieMainManagerObject)CurrentPaieMainManager))
            {
              if (blocageEdition.OK)
                AssistantDADSU.AfficheModale_OuvrePlusieursDeclarations(modeOuverture, listeIdDeclarations, declaration.IdDeclarationSuivi, ouvreAssistant, _suiviN4DS.EcranMessage, this, blocageEdition);
              else
                PaieMessageBoxHelper.PaieMessageBox(this, blocageEdition.Message);
            }
            // After a multi-selection, every edition lock this client holds is released, not only
            // the main one.
            if (listeDeclarations.Count > 1)
            {
              DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.Edition, (PaieMainManagerObject)CurrentPaieMainManager);
            }
          }
          else if (_suiviCICE != null)
            CICERapport.AfficheModale(-1, declaration as AlteTra.Model.DeclarationCICE.ICICE, null, null, owner: this);
          else if (_suiviDSN != null)
          {
            // For DSN, an already sent declaration first goes through
            // PreTraitementsSurActivationDeclaration, which can switch the mode, start a
            // cancel-and-replace or abort the opening.
            if (PreTraitementsSurActivationDeclaration(declaration, ref modeOuverture))
            {
              using (DeclarationsHelper.Blocage blocageEdition = DeclarationsHelper.Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Edition, declaration.IdDeclarationSuivi, (PaieMainManagerObject)CurrentPaieMainManager))
              {
                if (blocageEdition.OK)
                  AssistantDSN.AfficheModale(modeOuverture, listeIdDeclarations, declaration.IdDeclarationSuivi, this, blocageEdition);
                else
                  PaieMessageBoxHelper.PaieMessageBox(this, blocageEdition.Message);
              }
              if (listeDeclarations.Count > 1)
              {
                DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.Edition, (PaieMainManagerObject)CurrentPaieMainManager);
              }
            }
          }
          // Ouverture de l'assistant MSA depuis les déclarations, passage de la liste d'ids pour envoi en lot
          else if (_suiviMSA != null)
          {
            using (DeclarationsHelper.Blocage blocageEdition = DeclarationsHelper.Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Edition, declaration.IdDeclarationSuivi, (PaieMainManagerObject)CurrentPaieMainManager))
            {
              if (blocageEdition.OK)
                AssistantMSA.AfficheModale(modeOuverture, listeIdDeclarations, declaration.IdDeclarationSuivi, this, blocageEdition);
              else
                PaieMessageBoxHelper.PaieMessageBox(this, blocageEdition.Message);
            }
            if (listeDeclarations.Count > 1)
            {
              DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(TypeTraitementPourBlocageEnum.Edition, (PaieMainManagerObject)CurrentPaieMainManager);
            }
          }
          // Ouverture de l'assistant DSIJ en modification, ou en consultation quand elle n'est plus modifiable
          else if (_suiviDSIJ != null)
            using (DSIJ.Pages.AssistantDSIJ assistant = new DSIJ.Pages.AssistantDSIJ(modeOuverture, declaration.IdDeclarationSuivi, this))
              if (!assistant.IsDisposed) assistant.ShowDialog();
        }
        finally
        {
          // Reloads once with the previous selection, whichever module branch ran and even if a
          // wizard threw.
          ActiveRefresh(true, true);
        }
      }
    }

    // pour toutes les entreprises DS à partir de la version PME 10.00
    public bool IsVersionNewCodificationRubriquePaiePME()
    {
      // Checks only on PME-branded installations. The version string of the paie software is
      // parsed to a nullable decimal and tested against two ranges. For example, 11.20 is above
      // 10.00 and inside [11.10, 11.40), so the result is true; 2.50 is not above 10.00 but is
      // inside [2.10, 3.00], so it is also true. A null version fails every comparison and gives
      // false.
      if (PaieSettings.EstMarqueOptions_PME)
      {
        decimal? versionCourante = DADSUDecimalHelper.StringToNullableDecimal(PaieDirectHelper.GetInfosLogicielPaie().VersionLogicielPaie);
        if (versionCourante > DADSUDecimalHelper.StringToNullableDecimal("10.00"))
        {
          if ((versionCourante >= DADSUDecimalHelper.StringToNullableDecimal("11.10")) && (versionCourante < DADSUDecimalHelper.StringToNullableDecimal("11.40")))
            return true;
        }
        else if ((versionCourante >= DADSUDecimalHelper.StringToNullableDecimal("2.10")) && (versionCourante <= DADSUDecimalHelper.StringToNullableDecimal("3.00")))
          return true;
      }
      return false;
    }
    /// <summary>
    /// Returns true when the wizard may open. A null or unsent declaration passes straight through.
    /// For a sent one, the user picks an action: Modifier unmarks it as sent and forces
    /// Modification mode; AnnulerRemplacer hands it to AnnuleRemplaceDeclaration and stops;
    /// cancelling the dialog stops. An OK without either action opens with the unchanged mode.
    /// </summary>
    private bool PreTraitementsSurActivationDeclaration(IDeclarationSuivi declarationEnCours, ref PaieAssistantHelper.ModeOuvertureEnum modeOuverture)
    {
      if (declarationEnCours == null)
        return true;
      if (declarationEnCours.EstEnvoyee) // Si DSN déja envoyée question si modification ou annulation replacement
      {
        // message prévenant du désaveu des périodes si la modif est un changement de version PaiePME
        if (IsVersionNewCodificationRubriquePaiePME())
          PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Attention si vous souhaitez modifier votre déclaration, vous devez synchroniser de nouveau la période");
        SaisieActionSurOuvertureDSNEnvoyee saisieActionSurOuvertureDSNEnvoyee = new SaisieActionSurOuvertureDSNEnvoyee(this);
        if (saisieActionSurOuvertureDSNEnvoyee != null && !saisieActionSurOuvertureDSNEnvoyee.IsDisposed)
          if (saisieActionSurOuvertureDSNEnvoyee.ShowDialog() == DialogResult.OK)
          {
            if (saisieActionSurOuvertureDSNEnvoyee.IsActionModifier)
            {
              // _marquerEnvoyee suspends refresh and does not resume it; the finally block of
              // ModifierDeclarations does that after the wizard closes.
              _marquerEnvoyee(false, declarationEnCours);
              modeOuverture = PaieAssistantHelper.ModeOuvertureEnum.Modification;
            }

            if (saisieActionSurOuvertureDSNEnvoyee.IsActionAnnulerRemplacer)
            {
              List<IDeclarationSuivi> forceListeDeclarationSuivi = new List<IDeclarationSuivi>();
              forceListeDeclarationSuivi.Add(declarationEnCours);
              AnnuleRemplaceDeclaration(forceListeDeclarationSuivi);
              return false;
            }
          }
          else
            return false;
      }
      return true;
    }//


    /// <summary>
    /// Envoie les DSN soit séparément soit en un seul flux
    /// </summary>
    /// <param name="declarations">Déclaration a envoyer. Seules les déclarations DSN sont envoyables en un seul flux.</param>
    /// <param name="envoiEnUnSeulFlux"></param>
    protected virtual void EnvoyerDeclarations(List<IDeclarationSuivi> declarations, bool envoiEnUnSeulFlux)
    {
    }

    /// <summary>
    /// Envoie plusieurs DSN en un seul flux. Déclarations sélectionnées dans le tableau de bord.
    /// </summary>
    protected void EnvoyerDeclarations(bool envoiEnUnSeulFlux)
    {
      // Collects only the selected declarations that allow sending. A single-flux send is
      // requested only when asked for and when more than one declaration qualifies; the ribbon
      // button asks for it, the context item does not.
      List<IDeclarationSuivi> declarations = new List<IDeclarationSuivi>();
      foreach (GridEXRow row in _grilleDeclarations.GetLignesSelectionnees())
      {
        IDeclarationSuivi declaration = this._getDeclarationFromRow(row);
        if (declaration.EnvoiAutorise)
          declarations.Add(declaration);
      }

      if (declarations.Count > 0)
      {
        EnvoyerDeclarations(declarations, envoiEnUnSeulFlux && declarations.Count > 1);
      }
    }

    /// <summary>
    /// Per-declaration deletion hook that receives an error container and the active lock; the base
    /// does nothing.
    /// </summary>
    protected virtual void SupprimerDeclaration(IDeclarationSuivi declaration, UbiErrorContainer errorContainer, DeclarationsHelper.Blocage blocage)
    {
    }

    #region suppressions

    /// <summary>
    /// Queues a CICE for deletion only if it is still among the grid's data rows, a suppression
    /// lock on its InstanceId could be taken and it allows deletion. A lock failure is reported
    /// only when a single row is selected; in a batch, that row is skipped silently. The queued ids
    /// are deleted in one call.
    /// </summary>
    private void _supprimerDeclarationsCICE(List<IDeclarationSuivi> lignesSelectionnees)
    {
      List<Guid> idsToDelete = new List<Guid>();
      foreach (IDeclarationSuivi declaration in lignesSelectionnees)
      {
        if (_grilleDeclarations.DataRowsContains(declaration))
        {
          using (DeclarationsHelper.Blocage blocage = DeclarationsHelper.Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Suppression, (declaration as IPaieTransactable).InstanceId, (PaieMainManagerObject)CurrentPaieMainManager))
          {
            if (!blocage.OK)
            {
              if (lignesSelectionnees.Count == 1)
                PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
            }
            else if (declaration.SuppressionAutorisee)
              idsToDelete.Add((declaration as IPaieTransactable).InstanceId);
          }
        }
      }

      try
      {
        DesactiveRefresh();
        if (idsToDelete.Count > 0)
        {
          PaieAppelsMainManagerHelper.CICE.SupprimerCICEs(this, CurrentPaieMainManager, idsToDelete);
        }
      }
      finally
      {
        // The selection is not kept because the deleted rows are gone, so the grid goes back to
        // its first row.
        ActiveRefresh(true, false);
      }
    }

    /// <summary>
    /// Deletes the whole selection in one call routed by module: DSN, then N4DS, then MSA. There is
    /// no per-row permission check here, unlike the CICE path.
    /// </summary>
    private void _supprimerDeclarationsEnVues(List<IDeclarationSuivi> declarations)
    {
      Cursor cursor = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
      try
      {
        DesactiveRefresh();

        List<Guid> declarationsDSNMSA = new List<Guid>();
        foreach (IDeclarationSuivi mENVDeclaration in declarations)
          declarationsDSNMSA.Add(mENVDeclaration.IdDeclarationSuivi);

        if (_suiviDSN != null)
          PaieAppelsMainManagerHelper.DSN.SupprimerDSNs(this, CurrentPaieMainManager, declarationsDSNMSA);
        else if (_suiviN4DS != null)
          PaieAppelsMainManagerHelper.DADSU.SupprimerDADSUs(this, CurrentPaieMainManager, declarationsDSNMSA);
        else if (_suiviMSA != null)
          PaieAppelsMainManagerHelper.MSA.SupprimerMSAs(this, CurrentPaieMainManager, declarationsDSNMSA);
      }
      finally
      {
        ActiveRefresh(true, false);
      }
      Cursor.Current = cursor;
    }

    /// <summary>
    /// Asks for confirmation, optionally archives the flux of the declarations to files, then
    /// deletes. For non-CICE pages, the message states how many declarations will be archived and
    /// recommends a backup.
    /// </summary>
    private void _supprimerDeclarations()
    {
      bool estCICE = _suiviCICE != null;
      List<IDeclarationSuivi> lignesSelectionnees = GetListeDeclarationsSelectionnees();
      string enteteMessage = "Confirmez-vous la suppression de cette déclaration ?";

      if (lignesSelectionnees.Count > 1)
        enteteMessage =
            string.Format("Confirmez-vous la suppression des {0} déclarations sélectionnées ?", lignesSelectionnees.Count);

      int nbreADSUAArchiver = 0;   // On n'archive pas les CICE

      if (!estCICE)
      {
        //[Archivage] récupération le nombre de décl. à archiver pour apporter des infos complementaires dans le message de confirmation
        bool autoriserArchivage = CurrentOrchestraMainManager != null ? CurrentOrchestraMainManager.AdministrationManager.ParametrageOrchestra.AutoriserArchivage : false;
        // The count depends on the administration setting that allows archiving; without an
        // administration manager, archiving counts as disallowed.
        nbreADSUAArchiver = DeclarationsHelper.GetNbreDeclarationAArchiver(lignesSelectionnees, autoriserArchivage);

        if (nbreADSUAArchiver > 0)
        {
          if (lignesSelectionnees.Count > 1)
          {
            if (nbreADSUAArchiver != lignesSelectionnees.Count)
              enteteMessage =
                  enteteMessage + string.Format("\nCertaines de vos déclarations vont être archivées.", nbreADSUAArchiver);
            else
              enteteMessage =
                  enteteMessage + string.Format("\nVos {0} déclarations vont être archivées.", nbreADSUAArchiver);
          }
          else
            enteteMessage = enteteMessage + "\nCette déclaration va être archivée.";

          enteteMessage = enteteMessage + "\nNous vous recommandons de sauvegarder votre dossier avant de lancer le traitement.";
        }
      }

      if ((lignesSelectionnees != null) && (PaieMessageBoxHelper.PaieMessageBoxYesNo(this, enteteMessage, "Suppression ...") == DialogResult.Yes))
      {
        bool archivageOk = true;
        // Files are written only when something is archived and the database type matches
        // OracleUbiquis; for any other database, deletion goes ahead without writing files.
        if (nbreADSUAArchiver > 0 && PaieCacheContainer.GetTypeSGBD(UbiCache.DatabaseDialect) == AlteTra.Orchestra.Model.Administration.TypeSGBD.OracleUbiquis)
        {
          string cheminChoixSauvegarde = null;
          using (System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog())
          {
            // The default archive folder is created first so the folder dialog can start inside
            // it.
            if (!Directory.Exists(PaieOutils.DSGlobalArchiveFolderPath))
              Directory.CreateDirectory(PaieOutils.DSGlobalArchiveFolderPath);

            folderBrowserDialog.Description = "Sélection d'un dossier de sauvegarde des déclarations archivées";

            folderBrowserDialog.SelectedPath = PaieOutils.DSGlobalArchiveFolderPath;
            folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.CommonApplicationData;

            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
              cheminChoixSauvegarde = folderBrowserDialog.SelectedPath;
          }//using
          // seul l'annulation de la boite de dialogue sortira le traitement de suppression arrêtera toutes les déclarations
          if (!string.IsNullOrEmpty(cheminChoixSauvegarde))
          {
            try
            {
              // Each declaration to archive has its flux written to a .txt file named after it.
              // Declarations whose flux or name comes back empty are skipped. An existing file
              // name gets a numeric suffix instead of being overwritten.
              foreach (IDeclarationSuivi declaration in DeclarationsHelper.GetDeclarationsAArchiver(lignesSelectionnees, true))
              {
                string nomFichier = null;
                string fluxDeclaration = DeclarationsHelper.GetFluxDeclaration(CurrentPaieMainManager, declaration, PaieDirectHelper.GetInfosLogicielPaie());
                if (!string.IsNullOrEmpty(fluxDeclaration)) // déclaration Ok état archivée
                {
                  nomFichier = DeclarationsHelper.GetNomFichierFluxDeclaration(DeclarationsHelper.GetInfosDeclaration(CurrentPaieMainManager, declaration).Item1);
                  if (nomFichier != null) // Ici on a vu que la méthode GetFluxDeclaration pouvait renvoyer un nom null
                  {
                    nomFichier = cheminChoixSauvegarde + @"\" + nomFichier + ".txt";
                    if (File.Exists(nomFichier)) // on gere donc le cas des dsn en doublons, pour eviter une éxeception pendant l'écriture du flux
                      nomFichier = GetDuplicateFileName(nomFichier);

                    using (DADSUStreamWriter sw = new DADSUStreamWriter(nomFichier))
                    {
                      sw.Write(fluxDeclaration);
                      sw.Close();
                    }
                  }
                }
              }
            }
            catch (Exception ex)
            {
              // Any write error stops the whole deletion, not only the failing file.
              PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Erreur lors de l'enregistrement. \nErreur : " + ex.Message);
              archivageOk = false;
            }
          }
          else
            archivageOk = false; // si on a annulé la boite de dialogue du chemin pour la sauvegarde, on ne traite pas la suppression
        }
        // Deletion runs only when the user confirmed and archiving, if needed, fully succeeded; a
        // cancelled folder dialog also blocks it.
        if (archivageOk)
        {
          if ((_suiviDSN != null) || (_suiviN4DS != null) || (_suiviMSA != null))
          {
            _supprimerDeclarationsEnVues(lignesSelectionnees);
          }
          else if (_suiviCICE != null)
          {
            _supprimerDeclarationsCICE(lignesSelectionnees);
          }
        }
      }
    }
    // Cette méthode gère le cas des doublons de fichier pendant l'archivage lors de la suppresiosn de dsn, ajoute _n (n numero du doublons) avant l'extension
    private string GetDuplicateFileName(string nomFichier)
    {
      // Builds a free file name by inserting _n before the extension and raising n until the name
      // is unused. For example, with decl.txt and decl_1.txt present, the result is decl_2.txt.
      // The result always ends in .txt, whatever the input extension.
      string nomSortie = nomFichier;
      string racine = Path.ChangeExtension(nomFichier, null);
      var duplicateIndex = 1;
      nomSortie = racine + String.Format("_{0}", duplicateIndex) + ".txt";
      while (File.Exists(nomSortie))
      {
        duplicateIndex++;
        nomSortie = racine + String.Format("_{0}", duplicateIndex) + ".txt";
      }
      return nomSortie;
    }
    #endregion

    #region Marquage

    /// <summary>
    /// Changes the Nouvelle flag only when it differs from the request. The change is committed in
    /// its own transaction, errors are shown under a fixed title, and the list reloads with the
    /// selection kept.
    /// </summary>
    private void _marquerNouvelle(bool nouvelle, IDeclarationSuivi declaration)
    {
      if (declaration != null)
        if (declaration.EstNouvelle != nouvelle)
          try
          {
            DesactiveRefresh();
            using (UbiTransactionScope transScope = new UbiTransactionScope(CurrentPaieMainManager))
            {
              declaration.SetNouvelle(nouvelle);
              UbiErrorContainer errors = new UbiErrorContainer();
              transScope.Commit(errors, true);
              PaieErreursPage.ShowErrors("Changement de statut de la déclaration", errors, this);
            }
          }
          finally
          {
            ActiveRefresh(true, true);
          }
    }

    /// <summary>
    /// Applies the flag row by row; each changed declaration gets its own transaction and its own
    /// reload.
    /// </summary>
    private void _marquerNouvelles(bool nouvelle)
    {
      foreach (GridEXRow row in _grilleDeclarations.GetLignesSelectionnees())
        this._marquerNouvelle(nouvelle, this._getDeclarationFromRow(row));
    }

    /// <summary>
    /// Same pattern as _marquerNouvelle for the Terminée flag: skip when unchanged, commit, show
    /// errors, reload.
    /// </summary>
    private void _marquerTerminee(bool terminee, IDeclarationSuivi declaration)
    {
      if (declaration != null)
        if (declaration.EstTerminee != terminee)
          try
          {
            DesactiveRefresh();
            using (UbiTransactionScope transScope = new UbiTransactionScope(CurrentPaieMainManager))
            {
              declaration.SetTerminee(terminee);
              UbiErrorContainer errors = new UbiErrorContainer();
              transScope.Commit(errors, true);
              PaieErreursPage.ShowErrors("Changement de statut de la déclaration",
                                         errors, this);
            }
          }
          finally
          {
            ActiveRefresh(true, true);
          }
    }

    private void _marquerTerminees(bool terminee)
    {
      foreach (GridEXRow row in _grilleDeclarations.GetLignesSelectionnees())
        this._marquerTerminee(terminee, this._getDeclarationFromRow(row));
    }

    /// <summary>
    /// Changes the sent flag when it differs. DSN rows without a mensuelle or event flag are left
    /// alone. It returns true whenever the update was attempted; operationFaite is set in the
    /// finally block. It suspends refresh without resuming it, leaving the reload to the caller.
    /// </summary>
    private bool _marquerEnvoyee(bool envoyee, IDeclarationSuivi declaration)
    {
      bool operationFaite = false;
      DSNListeHelper.VueDSN vueDSN = declaration as DSNListeHelper.VueDSN;
      if ((declaration != null) && (declaration.EstEnvoyee != envoyee))
        if ((vueDSN == null) || (vueDSN.MensuelleOuSignalementEvenementExistant))
          try
          {
            DesactiveRefresh();
            using (UbiTransactionScope transScope = new UbiTransactionScope(CurrentPaieMainManager))
            {
              declaration.SetEnvoyee(envoyee);
              UbiErrorContainer errors = new UbiErrorContainer();
              transScope.Commit(errors, true);
              PaieErreursPage.ShowErrors("Changement de statut de la déclaration",
                                         errors, this);
            }
          }
          finally
          {
            operationFaite = true;
          }
      return operationFaite;
    }

    /// <summary>
    /// Marks each selected row, then reloads once if at least one row was attempted, which also
    /// resumes the refresh that _marquerEnvoyee suspended. With no attempted row, refresh was never
    /// suspended and nothing reloads.
    /// </summary>
    private void _marquerEnvoyees(bool envoyee)
    {
      bool operationFaite = false;
      foreach (GridEXRow row in _grilleDeclarations.GetLignesSelectionnees())
        if (_marquerEnvoyee(envoyee, this._getDeclarationFromRow(row)))
          operationFaite = true;
      if (operationFaite)
        ActiveRefresh(true, true);
    }
    #endregion

    /// <summary>
    /// Méthode virtuelle qui permet d'anuuler le replacement d'une déclaration envoyée)
    /// </summary>
    protected virtual void AnnuleRemplaceDeclaration(List<IDeclarationSuivi> forceListeDeclarationSuivi = null)
    {
    }

    /// <summary>
    /// On N4DS pages, releases the network lock held on the current declaration. On every page, it
    /// then clears the global right, so the next _filtreActions, called at once here, hides the
    /// unlock item.
    /// </summary>
    private void _deblocageReseau()
    {
      IDeclarationSuivi currentDeclaration = GetCurrentDeclaration();
      if (_suiviN4DS != null)
      {
        DADSUListeHelper.VueN4DS vueN4DS = currentDeclaration as DADSUListeHelper.VueN4DS;
        if (vueN4DS != null)
          CurrentPaieMainManager.DeclarationsManager.DebloqueTraitement(null, vueN4DS.IdDeclarationSuivi, null);
      }
      PaieSettings.Autorise_DeblocageReseau = false;
      _filtreActions(false);
    }
    #endregion

    //-------------------------------------------------------------------------
    // BOUTIQUE D'ACTION au RUBAN (Boutons du bas plutot que grille)
    //-------------------------------------------------------------------------

    #region SUR LES COMMANDES

    private void _btCreer_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
    {
      this.CreerDeclaration();
    }

    private void _btModifier_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
    {
      this.ModifierDeclarations();
    }

    private void _btEnvoyer_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
    {
      // The ribbon button requests a single combined flux; the context menu item does not.
      EnvoyerDeclarations(true);
    }

    private void _btSupprimer_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
    {
      this._supprimerDeclarations();
    }

    /// <summary>
    /// The import dialog runs modally with refresh suspended; the list reloads once after it
    /// closes, even on error.
    /// </summary>
    private void _btImporter_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
    {
      try
      {
        DesactiveRefresh();
        using (ImportPaie pageImportPaie = new ImportPaie(this._affichageImportPaie, owner: this))
        {
          pageImportPaie.ShowDialog();
        }
      }
      finally
      {
        ActiveRefresh(true, true);
      }
    }

    #endregion

    //-------------------------------------------
    // BOUTIQUE D'ACTION AU CONTEXTUEL de GRILLE
    //-------------------------------------------

    #region SUR LE MENU CONTEXTUEL

    private void _creerItem_Click(object sender, EventArgs e)
    {
      CreerDeclaration();
    }

    private void _modifierItem_Click(object sender, EventArgs e)
    {
      ModifierDeclarations();
    }

    private void _envoyerItem_Click(object sender, EventArgs e)
    {
      EnvoyerDeclarations(false);
    }


    private void _supprimerItem_Click(object sender, EventArgs e)
    {
      this._supprimerDeclarations();
    }

    protected virtual void ActualiserDeclaration(IDeclarationSuivi declaration)
    {
    }

    protected virtual void ActualiserDeclarations(List<Guid> declarations)
    {
    }

    protected virtual void ActualiserSalariesDeclaration(IDeclarationSuivi declaration)
    {
    }

    protected virtual void RecalculMontantsDeclaration(IDeclarationSuivi declaration)
    {
    }

    protected virtual void RecalculMontantsDeclarations(List<Guid> declarations)
    {
    }

    protected virtual void RegenererDeclaration(IDeclarationSuivi declaration)
    {
    }

    protected virtual void RegenererDeclarations(List<IDeclarationSuivi> declarations)
    {
    }

    /// <summary>
    /// On DSN pages, the selected ids are actualised together; other pages actualise only the
    /// current declaration.
    /// </summary>
    private void _actualiserTotalItem_Click(object sender, EventArgs e)
    {
      if (_suiviDSN != null)
      {
        List<IDeclarationSuivi> declarations = GetListeDeclarationsSelectionnees();
        if (declarations != null)
        {
          List<Guid> idDeclarations = new List<Guid>();
          foreach (IDeclarationSuivi mENVDeclaration in declarations)
            idDeclarations.Add(mENVDeclaration.IdDeclarationSuivi);
          ActualiserDeclarations(idDeclarations);
        }
      }
      else
        ActualiserDeclaration(GetCurrentDeclaration());
    }

    private void _actualiserItem_Click(object sender, EventArgs e)
    {
      ActualiserDeclaration(GetCurrentDeclaration());
    }

    private void _actualiserSalarieItem_Click(object sender, EventArgs e)
    {
      ActualiserSalariesDeclaration(GetCurrentDeclaration());
    }

    /// <summary>
    /// Same split as actualisation: DSN recalculates the selected ids in one call, other pages only
    /// the current row.
    /// </summary>
    private void _recalculMontantsItem_Click(object sender, EventArgs e)
    {
      if (_suiviDSN != null)
      {
        List<IDeclarationSuivi> declarations = GetListeDeclarationsSelectionnees();
        if (declarations != null)
        {
          List<Guid> idDeclarations = new List<Guid>();
          foreach (IDeclarationSuivi mENVDeclaration in declarations)
            idDeclarations.Add(mENVDeclaration.IdDeclarationSuivi);
          RecalculMontantsDeclarations(idDeclarations);
        }
      }
      else
        RecalculMontantsDeclaration(GetCurrentDeclaration());
    }

    /// <summary>
    /// DSN regenerates the selected declarations as a list; other pages regenerate the current row
    /// only.
    /// </summary>
    private void _regenererItem_Click(object sender, EventArgs e)
    {
      if (_suiviDSN != null)
      {
        List<IDeclarationSuivi> declarations = GetListeDeclarationsSelectionnees();
        if (declarations != null)
        {
          RegenererDeclarations(declarations);
        }
      }
      else
      {
        RegenererDeclaration(GetCurrentDeclaration());
      }
    }

    /// <summary>
    /// Checks the row check box of every selected record row; rows already checked and non-record
    /// rows are left alone.
    /// </summary>
    private void _selectionnerItem_Click(object sender, EventArgs e)
    {
      foreach (GridEXSelectedItem item in _grilleDeclarations.SelectedItems)
      {
        if (item.RowType == RowType.Record)
        {
          GridEXRow row = item.GetRow();
          if (!row.IsChecked)
            row.IsChecked = true;
        }
      }
    }

    private void _marquerNouvelleItem_Click(object sender, EventArgs e)
    {
      this._marquerNouvelles(true);
    }

    private void _marquerNonNouvelleItem_Click(object sender, EventArgs e)
    {
      this._marquerNouvelles(false);
    }

    private void _marquerTermineeItem_Click(object sender, EventArgs e)
    {
      this._marquerTerminees(true);
    }

    private void _marquerNonTermineeItem_Click(object sender, EventArgs e)
    {
      this._marquerTerminees(false);
    }

    private void _marquerEnvoyeeItem_Click(object sender, EventArgs e)
    {
      _marquerEnvoyees(true);
    }

    private void _marquerNonEnvoyeeItem_Click(object sender, EventArgs e)
    {
      _marquerEnvoyees(false);
    }

    private void _deblocageReseauItem_Click(object sender, EventArgs e)
    {
      _deblocageReseau();
    }

    /// <summary>
    /// Opens the settings wizard of the page's module. The DSN block stands apart from the chain
    /// below, so after it the chain still runs and matches nothing more on a DSN-only page. Only
    /// the DSN wizard can request a reload. DSIJ settings open through navigation instead of a
    /// modal dialog.
    /// </summary>
    private void _btParametrageDeclarations_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
    {
      if (this._suiviDSN != null)
      {
        using (AssistantParametrageDSN frmParametrageDSN = new AssistantParametrageDSN(this._suiviDSN.DsnPASRAU, owner: this))
        {
          frmParametrageDSN.ShowDialog();
          if (frmParametrageDSN.NeedRefresh)
          {
            ActiveRefresh(true, true);
          }
        }
      }

      if (_suiviN4DS != null)
      {
        using (AssistantParametrageDADSU form = new AssistantParametrageDADSU(this, _suiviDADSU != null))
        {
          form.ShowDialog();
        }
      }
      else if (_suiviCICE != null)
      {
        using (AssistantParametrageCICE form = new AssistantParametrageCICE(this))
        {
          form.ShowDialog();
        }
      }
      else if (_suiviMSA != null)
      {
        using (AssistantParametrageMSA form = new AssistantParametrageMSA(this))
        {
          form.ShowDialog();
        }
      }
      // Paramétrage DSIJ : qui est Emetteur, qui est Employeur
      else if (_suiviDSIJ != null)
        MDIParentForm.Navigate(this, typeof(DSIJ.Pages.AssistantInscriptionDSIJ), true, null, this);
      // The Envoyer state depends on company settings read in UpdateMenuButton, so it is
      // re-evaluated after any settings dialog.
      UpdateMenuButton();
    }

    protected virtual void ParametrageCalculs()
    {
    }

    private void _btParametrageCalculs_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
    {
      this.ParametrageCalculs();
    }

    /// <summary>
    /// Reloads after the dossier dialog closes, keeping the selection, because the current dossier
    /// data may have changed.
    /// </summary>
    private void _btSuiviDossiers_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
    {
      using (Dossiers_Suivi dossiersSuivi = new Dossiers_Suivi(this))
      {
        dossiersSuivi.ShowDialog();
      }
      this._remplitListe(_numeroListe, true);
    }

    /// <summary>
    /// Group footer rows cannot stay selected. The grid moves to the next row when one exists,
    /// otherwise it sets Row to -3. In that case, _filtreActions is not called for the footer.
    /// </summary>
    private void _grilleDeclarations_SelectionChanged(object sender, EventArgs e)
    {
      if (_grilleDeclarations.CurrentRow == null)
        return;

      if (this._grilleDeclarations.CurrentRow.RowType == RowType.GroupFooter)
      {
        if (this._grilleDeclarations.CurrentRow.Position + 1 < this._grilleDeclarations.RowCount)
          this._grilleDeclarations.Row = this._grilleDeclarations.CurrentRow.Position + 1;
        else
          this._grilleDeclarations.Row = -3;
      }
      else
        this._filtreActions(true);
    }

    private void _grilleDeclarations_RowDoubleClick(object sender, RowActionEventArgs e)
    {
      this.ModifierDeclarations();
    }

    /// <summary>
    /// Both checkboxes recompute the shared filter from the pair of boxes and reload, keeping the
    /// selection.
    /// </summary>
    private void _ckEnCours_CheckedChanged(object sender, EventArgs e)
    {
      _currentFiltre = _getNewFiltre();
      _remplitListe(_numeroListe, true);
    }

    private void _ckEnvoyees_CheckedChanged(object sender, EventArgs e)
    {
      _currentFiltre = _getNewFiltre();
      _remplitListe(_numeroListe, true);
    }

    /// <summary>
    /// Downloads pending updates through the update helper, disposed once the call returns.
    /// </summary>
    private void _btSageUpdate_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
    {
      using (EaiSageUpdateHelper eaiSageUpdateHelper = new EaiSageUpdateHelper())
        eaiSageUpdateHelper.DownloadUpdatesIfAny(this, true, false);
    }
    #endregion

    //-------------------------------------------------------------------------
    // Pour afficher une commande utilisée plus tard
    //-------------------------------------------------------------------------

    #region Manipulations des menus

    protected void AddCommandBefore(Janus.Windows.Ribbon.RibbonGroup groupe, Janus.Windows.Ribbon.CommandBase command, Janus.Windows.Ribbon.CommandBase newCommand)
    {
      // The new command is removed before the anchor's index is read, so the index is right
      // wherever the command was before, and a repeated call never duplicates it.
      groupe.Commands.Remove(newCommand);
      groupe.Commands.Insert(groupe.Commands.IndexOf(command), newCommand);
    }

    protected void AddCommandAfter(Janus.Windows.Ribbon.RibbonGroup groupe, Janus.Windows.Ribbon.CommandBase command, Janus.Windows.Ribbon.CommandBase newCommand)
    {
      groupe.Commands.Remove(newCommand);
      groupe.Commands.Insert(groupe.Commands.IndexOf(command) + 1, newCommand);
    }

    /// <summary>
    /// Context menu counterparts of the ribbon helpers, with the same remove-then-insert rule to
    /// keep one copy of the item.
    /// </summary>
    protected void AddContextMenuItemBefore(ToolStripItem item, ToolStripItem newItem)
    {
      GrilleContextMenu.Items.Remove(newItem);
      GrilleContextMenu.Items.Insert(GrilleContextMenu.Items.IndexOf(item), newItem);
    }

    protected void AddContextMenuItemAfter(ToolStripItem item, ToolStripItem newItem)
    {
      GrilleContextMenu.Items.Remove(newItem);
      GrilleContextMenu.Items.Insert(GrilleContextMenu.Items.IndexOf(item) + 1, newItem);
    }

    protected void RemoveContextMenuItem(ToolStripItem newItem)
    {
      GrilleContextMenu.Items.Remove(newItem);
    }
    /// <summary>
    /// Hides redundant separators among the available items. It hides a separator that is first,
    /// one that is last, and one followed directly by another separator. For example, [Sep,
    /// Modifier, Sep, Sep, Creer] keeps only the third item. It only hides; separators hidden
    /// earlier are not shown again here.
    /// </summary>
    private void _nettoieClicDroit()
    {
      List<ToolStripItem> mesItems = new List<ToolStripItem>();
      foreach (ToolStripItem smenuitem in GrilleContextMenu.Items)
      {
        if (smenuitem.Available)
          mesItems.Add(smenuitem);
      }

      int i = -1;
      foreach (ToolStripItem smenuitem in mesItems)
      {
        i++;
        ToolStripSeparator sep = smenuitem as ToolStripSeparator;
        if (sep != null)
        {
          if (i == 0)
          {
            sep.Visible = false;
            continue;
          }
          if (i == mesItems.Count - 1)
          {
            sep.Visible = false;
            continue;
          }

          if (mesItems[i + 1] is ToolStripSeparator)
            sep.Visible = false;
        }
      }
    }
    #endregion

    //-------------------------------------------------------------------------
    // SUR LES GROUPES
    //-------------------------------------------------------------------------

    #region Liste globale

    // se place en première position pour DSN
    protected virtual void ColonnesAffichees(PaieGrille grille)
    {
    }

    /// <summary>
    /// Public static tab positions. _afficheListe compares the clicked index with them: Versements
    /// shows a notice instead of switching, and indices below SuiviEnvoiDeclaration hide the
    /// browser control.
    /// </summary>
    public static int NumOrdreOnglet_Toutes = 0;
    public static int NumOrdreOnglet_Mensuelle = 1;
    public static int NumOrdreOnglet_ArretTravail = 2;
    public static int NumOrdreOnglet_FinContrat = 3;
    public static int NumOrdreOnglet_Historiques = 4;
    public static int NumOrdreOnglet_Amorcage = 5;
    public static int NumOrdreOnglet_Versements = 6;
    public static int NumOrdreOnglet_VersementsRetraite = 7;
    public static int NumOrdreOnglet_VersementsOC = 8;
    public static int NumOrdreOnglet_SuiviEnvoiDeclaration = 9;

    /// <summary>
    /// Display text of the sent status for N4DS, DSN or MSA. The format conditions compare it with
    /// the Statut column text. Other pages get an empty string.
    /// </summary>
    private string _labelEnvoyee
    {
      get
      {
        if (_suiviN4DS != null)
          return PaieUbiquisHelper.GetLabelFromEnum(StatutDADSU.Envoyee);
        if (_suiviDSN != null)
          return PaieUbiquisHelper.GetLabelFromEnum(StatutDSN.Envoyee);
        if (_suiviMSA != null)
          return PaieUbiquisHelper.GetLabelFromEnum(StatutMSA.Envoyee);
        return string.Empty;
      }
    }

    public void AjouterColonnesSpecifiquesGrille()
    {
        // Non-CICE pages get an 18-pixel image column that cannot be removed and a Statut column,
        // each added only if missing, so repeated calls are safe. The first two columns are
        // frozen.
        if (_suiviCICE == null)
        {
            if (this._grilleDeclarations.GridEXView.RootTable.Columns["Img"] == null)
            {
                this._grilleDeclarations.ColumnAdd("Img", "", 18, true);
                this._grilleDeclarations.GridEXView.RootTable.Columns["Img"].AllowRemove = Janus.Windows.GridEX.InheritableBoolean.False;
                _grilleDeclarations.GridEXView.FrozenColumns = 2;
            }
            if (this._grilleDeclarations.GridEXView.RootTable.Columns["Statut"] == null)
            {
                this._grilleDeclarations.ColumnAdd("Statut", "Envoyée ?", null, false);
            }
        }

        // On CICE pages, a boolean Initialisee column is added when no Statut column exists.
        if (_suiviCICE != null && _grilleDeclarations.GridEXView.RootTable.Columns["Statut"] == null)
        {
            _grilleDeclarations.ColumnAdd("Initialisee", "Préparée", null, false, typeof(Boolean), true);
        }
    }

    // Cette méthode a été séparé des autres fonctions pour que lors de la modification de la périodicité on puisse
    // ajouter les aprés la nouvelle création des colonnes de la grille
    public void TraitementColonnesSpecifiquesAuxDeclarationsDSN()
    {

        // Columns must exist before the format conditions that reference them are created, then
        // the selector column is added last.
        this.AjouterColonnesSpecifiquesGrille();

        TraitementColonnesSpecifiquesPourDeclarationsNouvelles();
        TraitementColonnesSpecifiquesPourDeclarationsEnvoyees();
        this._grilleDeclarations.AddSelectorColumn();
    }

    public void TraitementColonnesSpecifiquesPourDeclarationsNouvelles()
    {
      // On N4DS and CICE pages, rows whose Initialisee value equals false's string form are shown
      // in bold; other pages add no condition.
      GridEXFormatCondition format = null;
      // Mise en gras des dernières enregistrées
      if (_suiviN4DS != null || _suiviCICE != null)
      {
        format = new GridEXFormatCondition(_grilleDeclarations.GridEXView.RootTable.Columns["Initialisee"], ConditionOperator.Equal, false.ToString());
      }
      if (format != null)
      {
        format.FormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
        _grilleDeclarations.GridEXView.RootTable.FormatConditions.Add(format);
      }
    }

    public void TraitementColonnesSpecifiquesPourDeclarationsEnvoyees()
    {
      // Pages other than CICE and DSN show the send icon in the Img column when Statut equals the
      // sent label.
      if (_suiviCICE == null && _suiviDSN == null)
      {
        GridEXFormatCondition format = new GridEXFormatCondition(_grilleDeclarations.GridEXView.RootTable.Columns["Statut"], ConditionOperator.Equal, _labelEnvoyee);
        format.FormatStyle.BackgroundImage = Tools.Tools.Envoyer_16.ToBitmap();
        format.FormatStyle.BackgroundImageDrawMode = BackgroundImageDrawMode.Crop;
        format.TargetColumn = _grilleDeclarations.GridEXView.RootTable.Columns["Img"];
        _grilleDeclarations.GridEXView.RootTable.FormatConditions.Add(format);
      }

      // DSN rows that are sent get one of two icons in the Img column: the send icon when
      // MensuelleOuSignalementEvenementExistant is True, and the cancel image when it is False.
      // The second composite filter uses a copy of the sent condition.
      if (_suiviDSN != null)
      {
        //On envoie une DSN
        GridEXFilterCondition env = new GridEXFilterCondition(_grilleDeclarations.GridEXView.RootTable.Columns["Statut"], ConditionOperator.Equal, _labelEnvoyee);
        GridEXColumn colonne = _grilleDeclarations.GridEXView.RootTable.Columns["MensuelleOuSignalementEvenementExistant"];

        GridEXFilterCondition vrai = new GridEXFilterCondition(colonne, ConditionOperator.Equal, "True");
        GridEXFilterCondition faux = new GridEXFilterCondition(colonne, ConditionOperator.Equal, "False");

        GridEXFilterCondition filtreImage = new GridEXFilterCondition();
        filtreImage.AddCondition(env);
        filtreImage.AddCondition(LogicalOperator.And, vrai);

        GridEXFilterCondition filtreImageAnnulerRemplacer = new GridEXFilterCondition();
        filtreImageAnnulerRemplacer.AddCondition(env.Clone());
        filtreImageAnnulerRemplacer.AddCondition(LogicalOperator.And, faux);

        GridEXFormatCondition format = new GridEXFormatCondition();
        format.FilterCondition = filtreImage;
        format.FormatStyle.BackgroundImage = Tools.Tools.Envoyer_16.ToBitmap();
        format.FormatStyle.BackgroundImageDrawMode = BackgroundImageDrawMode.Crop;
        format.TargetColumn = _grilleDeclarations.GridEXView.RootTable.Columns["Img"];

        _grilleDeclarations.GridEXView.RootTable.FormatConditions.Add(format);


        GridEXFormatCondition format2 = new GridEXFormatCondition();
        format2.FilterCondition = filtreImageAnnulerRemplacer;
        format2.FormatStyle.BackgroundImage = Tools.Tools.Bouton_Annuler_Image;
        format2.FormatStyle.BackgroundImageDrawMode = BackgroundImageDrawMode.Crop;
        format2.TargetColumn = _grilleDeclarations.GridEXView.RootTable.Columns["Img"];

        _grilleDeclarations.GridEXView.RootTable.FormatConditions.Add(format2);
      }
    }

    protected void _initialiseGrille()
    {
      // On DSN pages, the grid's action buttons are hosted in the left actions panel.
      if (_suiviDSN != null)
      {
        _grilleDeclarations.SetPanelActionsContainer(PnGaucheActions);
      }

      _grilleDeclarations.Actions = PaieGrille.PaieAction.ChoixColonnes | PaieGrille.PaieAction.Filtre |
                                   PaieGrille.PaieAction.Actualiser;
      // The grid's own reload action goes through _reloadGrille, which keeps the selection.
      _grilleDeclarations.DataReload = this._reloadGrille;

      _grilleDeclarations.GridEXView.ColumnAutoResize = false;

      // Columns are cleared first, then the page-specific columns and the subclass's visible
      // columns are added, so this setup can be rebuilt from scratch.
      _grilleDeclarations.GridEXView.RootTable.Columns.Clear();

      AjouterColonnesSpecifiquesGrille();
      ColonnesAffichees(_grilleDeclarations);
      _grilleDeclarations.GridEXView.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;// un retour en zone non edite utile si on a le ruban positionné en dessous de la grille
      // permet de changer l'affichage si il n'y a pas de données dans la grille
      _grilleDeclarations.SetEmptyGridInfoText("Aucune déclaration.");

      TraitementColonnesSpecifiquesPourDeclarationsNouvelles();
      TraitementColonnesSpecifiquesPourDeclarationsEnvoyees();

      _grilleDeclarations.GridEXView.SelectOnExpand = false;

      // Multiple selection is what lets the batch actions and GetListeDeclarationsSelectionnees
      // work on several rows.
      this._grilleDeclarations.GridEXView.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
    }

    /// <summary>
    /// Describes one list tab: an optional ribbon button used on DSN pages, a title, and an
    /// optional grid grouping applied when the tab is chosen.
    /// </summary>
    protected class DefinitionGroupe
    {
      public PaieButton Bt;
      public String Titre;
      public GridEXGroup Groupe;

      public DefinitionGroupe(String titre, GridEXGroup groupe)
        : this(null, titre, groupe)
      {
      }

      public DefinitionGroupe(PaieButton bt, String titre, GridEXGroup groupe = null)
      {
        Bt = bt;
        Titre = titre;
        Groupe = groupe;
      }
    }

    /// <summary>
    /// Indexed by list number; SetListe and _afficheListe read an entry by the same index as the
    /// tab.
    /// </summary>
    protected List<DefinitionGroupe> _listeGroupes;


    /// <summary>
    /// Crée l'onglet de la liste de tous les éléments concernés en fonction de la grille utilisée
    /// </summary>
    private DefinitionGroupe _getListeGlobale(PaieGrille grille)
    {
      // On N4DS pages, the global list is grouped by NormeLibelle in descending order; other pages
      // get no grouping.
      GridEXGroup group = null;
      if (_suiviN4DS != null)
      {
        group = new GridEXGroup(grille.GridEXView.RootTable.Columns["NormeLibelle"], Janus.Windows.GridEX.SortOrder.Descending);
        group.AllowRemove = true;
        group.GroupPrefix = "";
        group.HeaderCaption = "Norme";
      }

      return new DefinitionGroupe("Liste globale", group);
    }

    // dans cette fonction on remplit la liste des groupement, ici elle reste vide pour les modules de déclarations, pour ne pas disposer de groupements
    // qui ont pour nouveau comportement d'exclure les tâches spécifique dans la grilles.
    protected virtual List<DefinitionGroupe> GetListeGroupes(PaieGrille grille)
    {
      // By default, a single global list exists, at index 0.
      return new List<DefinitionGroupe> { _getListeGlobale(grille) };
    }

    protected virtual int NumeroListeInitial()
    {
      // Index of the list selected at load; it must be a valid index into the groups list.
      return 0;
    }

    private void _initialiseGroupes()
    {
      // Non-DSN pages register their titles by index, from last to first; DSN pages register each
      // title on its own button, in order. Then the initial list becomes visible and is selected
      // with init=true, which does not fill the grid.
      _listeGroupes = GetListeGroupes(this._grilleDeclarations); // [WARNING] modification du comportement je ne rempli plus la liste de groupements avec les tâches spécifiques
      if (_suiviDSN == null)
        for (int i = _listeGroupes.Count - 1; i >= 0; i--)
        {
          DefinitionGroupe def = _listeGroupes[i];
          AddTitre(i, def.Titre, this._afficheListe);
        }
      else
        for (int i = 0; i < _listeGroupes.Count; i++)
        {
          DefinitionGroupe def = _listeGroupes[i];
          AddTitre(def.Bt, def.Titre, this._afficheListe);
        }
      UpdateVisibility(NumeroListeInitial());
      SetListe(NumeroListeInitial(), _listeGroupes[NumeroListeInitial()].Groupe, true);

    }

    protected virtual bool PnFiltresVisible(int numeroListe)
    {
      // Pages override this to hide the status filters for some lists; it is used by
      // UpdateVisibility.
      return true;
    }

    protected virtual bool AvecSelectorColumn(int numeroListe)
    {
      // Pages override this to suppress the selector column on some lists.
      return true;
    }

    // Positionne d'abord le domaine de valeur des périodes disponibles par rapport  au
    //changment du filtre courant envoyé par le tableau de bord (AEM préparée, envoyées)
    // on appelle la méthode avec des arguments null pour avoir la période sur le mois courant
    // de plus, on injecté la grille sur le menu en cours en lui retournant un booleen (resetNeeded)
    // indiquant si la refresh est necessaire
    protected virtual bool AfterMenuChanged(PaieGrille grille, int numeroListe, bool init)
    {
      // Subclasses return true when a list change requires a reload even though the filter is
      // unchanged; the base returns false.
      return false;
    }

    protected virtual void BeforeSetListe(int oldListe, int newListe)
    {
    }

    protected virtual void AfterSetListe(int oldListe, int newListe)
    {
    }

    protected void SetListe(int numeroListe, GridEXGroup group, bool init)
    {
      // Selecting the current list again does nothing, which is why _numeroListe starts at -1.
      if (_numeroListe == numeroListe)
        return;

      int oldListe = this._numeroListe;

      BeforeSetListe(_numeroListe, numeroListe);

      if (_suiviDSN == null)// on passe dans le if de cette condition pour toute les définitions qui ne sont pas DSN.
        SelectTitre(numeroListe); // CI-DESSUS un changement de liste seklon la tâche : Toutes/AEM/MSA|ADSU
      else
        SelectTitre(_listeGroupes[numeroListe].Bt);// Pour DSN on procède via un bouton

      _numeroListe = numeroListe;
      // The list's grouping is added to the root table's groups when the list is chosen.
      if (group != null)
        _grilleDeclarations.GridEXView.RootTable.Groups.Add(group);

      DeclarationsHelper.FiltreEnum oldFiltre = _currentFiltre;
      _currentFiltre = _getNewFiltre();
      // The reload happens only if the filter changed or the subclass asks for it. For example,
      // going from list 0 with both boxes checked to the task list turns Toutes into Taches, so
      // the grid reloads and both boxes are disabled.
      bool reset_Needed = AfterMenuChanged(this._grilleDeclarations, numeroListe, init);
      //Il ne faut rafraichir la liste que si le filtre a été modifier
      // ou périodicité mise à jour (cas des comptes produits: cf reset_Needed)
      if ((oldFiltre != _currentFiltre) || reset_Needed)
      {
        // With init true, as from _initialiseGroupes, no fill happens here because OnLoad fills
        // the grid afterwards.
        if (!init)
          _remplitListe(numeroListe, true);

        _ckEnCours.Enabled = !(_currentFiltre == DeclarationsHelper.FiltreEnum.Taches);
        _ckEnvoyees.Enabled = !(_currentFiltre == DeclarationsHelper.FiltreEnum.Taches);
      }

      AfterSetListe(oldListe, numeroListe);
    }

    private void UpdateVisibility(int numeroListe)
    {
      // With filters shown, the status boxes appear and the detail box hides. Otherwise, the
      // status boxes hide, the detail box shows, and the selection panel stays visible only when
      // period controls are used.
      if (PnFiltresVisible(numeroListe))
      {
        _pnSelectionPeriode.Visible = true;  // beug si pas de mode multitache
        _ckEnCours.Visible = true;
        _ckEnvoyees.Visible = true;
        ChkAfficheDetail.Visible = false;
      }
      else
      {
        _pnSelectionPeriode.Visible = _pnPeriodes.Visible;
        _ckEnCours.Visible = false;
        _ckEnvoyees.Visible = false;
        ChkAfficheDetail.Visible = true;
      }
    }

    private void UpdateSelectorColumn(int numeroListe)
    {
      if (AvecSelectorColumn(numeroListe))
        _grilleDeclarations.AddSelectorColumn();
    }

    private void _afficheListe(object sender, EventArgs e)
    {
      // The clicked tab's index comes from the sender. The Versements tab only shows a notice and
      // keeps the current list.
      int idButton = GetIndiceButton(sender);
      if (idButton == NumOrdreOnglet_Versements)
      {
        System.Windows.Forms.MessageBox.Show(PaieSettings.MessageAbandonCotisationVersement, "Nouveauté",
              System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
      }
      else
      {
        UpdateVisibility(idButton);
        UpdateSelectorColumn(idButton);
        SetListe(idButton, _listeGroupes[idButton].Groupe, false);
        if (idButton < NumOrdreOnglet_SuiviEnvoiDeclaration)
          HideBrowserControl();
      }
      // The update button is re-checked on every tab click, including the Versements notice.
      VerifieNouvelleVersionSetup();
    }

    //----------------- surcharge de SwitchListe
    protected override void SwitchListe(int numeroListe)
    {
      // Same switch as a tab click, without the Versements notice or the browser hiding.
      UpdateVisibility(numeroListe);
      UpdateSelectorColumn(numeroListe);
      SetListe(numeroListe, _listeGroupes[numeroListe].Groupe, false);
    }
    #endregion

    //-------------------------------------------------------------------------
    // Affichage des champs inférieurs à la grille
    //-------------------------------------------------------------------------

    #region

    private void ListeDeclarations_CurrentChanged(object sender, EventArgs e)
    {
      // le code n'est pas exécuté pour CICE
      if (_suiviDSN != null)
      {
        // Only DSN pages show a summary; it is cleared when the current item is not a declaration.
        var currenteDeclarRow = ListeDeclarations.Current as IDeclarationSuivi;
        if (currenteDeclarRow == null)
          this.SetResumeText(null);
        else
          this.SetResumeText(currenteDeclarRow.Resume);
      }
    }

    #endregion

    //-------------------------------------------------------------------------
    // PARTIE concernant les cases à cocher.
    //-------------------------------------------------------------------------

    #region PARTIE SUR LES CASES A COCHER

    // positionner les valeurs sur la période
    private void CbListePeriode_CheckedValuesChanged(object sender, EventArgs e)
    {
      // Unlike the other period handlers, this one only reloads; the from/to dates are not
      // recomputed when checked periodicities change.
      if (!AccesAfterMenuChanged)
      {
        if (InitialisationInfosPeriodeEnCours == false)
        {
          Actualise();
        }
      }
    }

    /// <summary>
    /// Hook for the detail checkbox that is shown when the status filters are hidden; the base does
    /// nothing.
    /// </summary>
    protected virtual void CkAfficheDetail_CheckedChanged(object sender, EventArgs e)
    {
    }
    #endregion

    #region Designer

    /// <summary>
    /// Chains to the main constructor with a null owner.
    /// </summary>
    private Ancetre_SuiviDeclarations()
      : this(null)
    {
    }

    /// <summary>
    /// Disposes the designer component container before the base disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
      #region Code généré par le Concepteur Windows Forms

      /// <summary>
      /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
      /// le contenu de cette méthode avec l'éditeur de code.
      /// </summary>
      private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ancetre_SuiviDeclarations));
      Janus.Windows.GridEX.GridEXLayout _grilleDeclarations_Layout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout CbListePeriode_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this.GrilleContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.ModifierItem = new System.Windows.Forms.ToolStripMenuItem();
      this.SupprimerItem = new System.Windows.Forms.ToolStripMenuItem();
      this._toolStripSep_Cmd = new System.Windows.Forms.ToolStripSeparator();
      this.ImprimerItemMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.EnvoyerItem = new System.Windows.Forms.ToolStripMenuItem();
      this._toolStripSep_Actualiser = new System.Windows.Forms.ToolStripSeparator();
      this.ActualiserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ActualiserTotalItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ActualiserSalariesItem = new System.Windows.Forms.ToolStripMenuItem();
      this.RecalculMontantsItem = new System.Windows.Forms.ToolStripMenuItem();
      this._actualiserItem = new System.Windows.Forms.ToolStripMenuItem();
      this.RegenererItem = new System.Windows.Forms.ToolStripMenuItem();
      this._toolStripSep_Gestion = new System.Windows.Forms.ToolStripSeparator();
      this.SelectionnerItem = new System.Windows.Forms.ToolStripMenuItem();
      this.MarquerNouvelleItem = new System.Windows.Forms.ToolStripMenuItem();
      this.MarquerNonNouvelleItem = new System.Windows.Forms.ToolStripMenuItem();
      this.MarquerTermineeItem = new System.Windows.Forms.ToolStripMenuItem();
      this.MarquerNonTermineeItem = new System.Windows.Forms.ToolStripMenuItem();
      this.MarquerEnvoyeeItem = new System.Windows.Forms.ToolStripMenuItem();
      this.MarquerNonEnvoyeeItem = new System.Windows.Forms.ToolStripMenuItem();
      this._toolStripSep_Marquage = new System.Windows.Forms.ToolStripSeparator();
      this.CreerItem = new System.Windows.Forms.ToolStripMenuItem();
      this._toolStripSep_Deblocage = new System.Windows.Forms.ToolStripSeparator();
      this._deblocageReseauItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ListeDeclarations = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
      this.RbGroupDeclaration = new Janus.Windows.Ribbon.RibbonGroup();
      this.BtModifier = new Janus.Windows.Ribbon.ButtonCommand();
      this.BtModifierMenu = new Janus.Windows.Ribbon.DropDownCommand();
      this.BtEnvoyer = new Janus.Windows.Ribbon.ButtonCommand();
      this.BtImprimerSeul = new Janus.Windows.Ribbon.ButtonCommand();
      this.BtImprimerMenu = new Janus.Windows.Ribbon.DropDownCommand();
      this.BtSupprimer = new Janus.Windows.Ribbon.ButtonCommand();
      this._separatorDeclaration1 = new Janus.Windows.Ribbon.SeparatorCommand();
      this.BtCreer = new Janus.Windows.Ribbon.ButtonCommand();
      this._separatorDeclaration2 = new Janus.Windows.Ribbon.SeparatorCommand();
      this.BtParametrageCalculs = new Janus.Windows.Ribbon.ButtonCommand();
      this._btImporter = new Janus.Windows.Ribbon.ButtonCommand();
      this.RbGroupOutils = new Janus.Windows.Ribbon.RibbonGroup();
      this.BtParametrageDeclarations = new Janus.Windows.Ribbon.ButtonCommand();
      this._separatorOutils1 = new Janus.Windows.Ribbon.SeparatorCommand();
      this.BtSuiviDossiers = new Janus.Windows.Ribbon.ButtonCommand();
      this._separatorCommand1 = new Janus.Windows.Ribbon.SeparatorCommand();
      this._btSageUpdate = new Janus.Windows.Ribbon.ButtonCommand();
      this._btAideMenu = new Janus.Windows.Ribbon.DropDownCommand();
      this._pnFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
      this.ChkAfficheDetail = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
      this._ckEnvoyees = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
      this._ckEnCours = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
      this._grilleDeclarations = new AlteTra.Desktop.Forms.Tools.PaieGrille();
      this._pnPeriodes = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
      this.CbListePeriode = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
      this.DpPeriodeA = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
      this._lbPeriodeA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
      this.DpPeriodeDe = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
      this._lbPeriodeDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
      this.CbPeriode = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
      this._pnSelectionPeriode = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
      this._lbPeriode = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
      this._pnGrille = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
      this.PnListeContainer = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
      this.PnDroiteContenu.SuspendLayout();
      this.PnActions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).BeginInit();
      this.PnRibbon.SuspendLayout();
      this.GrilleContextMenu.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ListeDeclarations)).BeginInit();
      this._pnFiltres.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._grilleDeclarations)).BeginInit();
      this._pnPeriodes.SuspendLayout();
      this._pnSelectionPeriode.SuspendLayout();
      this._pnGrille.SuspendLayout();
      this.PnListeContainer.SuspendLayout();
      this.SuspendLayout();
      // 
      // PnDroiteContenu
      // 
      this.PnDroiteContenu.Controls.Add(this.PnListeContainer);
      this.PnDroiteContenu.Location = new System.Drawing.Point(5, 40);
      this.PnDroiteContenu.Size = new System.Drawing.Size(575, 291);
      // 
      // PnActions
      // 
      this.PnActions.Location = new System.Drawing.Point(10, 464);
      this.PnActions.Size = new System.Drawing.Size(985, 50);
      // 
      // BtFermer
      // 
      this.BtFermer.Location = new System.Drawing.Point(5408, 15);
      this.BtFermer.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
      // 
      // PnGaucheContenu
      // 
      this.PnGaucheContenu.Location = new System.Drawing.Point(10, 40);
      this.PnGaucheContenu.Size = new System.Drawing.Size(376, 291);
      // 
      // Ribbon
      // 
      this.Ribbon.ControlBoxMenu.SuperTipSettings.ImageListProvider = this.Ribbon.ControlBoxMenu;
      this.Ribbon.Size = new System.Drawing.Size(1005, 92);
      this.Ribbon.SuperTipComponent.AutoPopDelay = 2000;
      this.Ribbon.SuperTipComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Ribbon.SuperTipComponent.ImageList = null;
      this.RibbonTab.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.RbGroupDeclaration,
            this.RbGroupOutils});
      // 
      // PnGaucheTitre
      // 
      this.PnGaucheTitre.Location = new System.Drawing.Point(10, 10);
      this.PnGaucheTitre.Size = new System.Drawing.Size(376, 30);
      // 
      // PnDroiteTitre
      // 
      this.PnDroiteTitre.Location = new System.Drawing.Point(5, 10);
      this.PnDroiteTitre.Size = new System.Drawing.Size(575, 30);
      // 
      // PnTabs
      // 
      this.PnTabs.Location = new System.Drawing.Point(0, 32);
      this.PnTabs.Size = new System.Drawing.Size(985, 42);
      // 
      // PnRibbon
      // 
      this.PnRibbon.Size = new System.Drawing.Size(1005, 75);
      // 
      // PnTabsEtendu
      // 
      this.PnTabsEtendu.Location = new System.Drawing.Point(0, 74);
      this.PnTabsEtendu.Size = new System.Drawing.Size(985, 39);
      // 
      // GrilleContextMenu
      // 
      this.GrilleContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ModifierItem,
            this.SupprimerItem,
            this._toolStripSep_Cmd,
            this.ImprimerItemMenu,
            this.EnvoyerItem,
            this._toolStripSep_Actualiser,
            this.ActualiserMenuItem,
            this._actualiserItem,
            this.RegenererItem,
            this._toolStripSep_Gestion,
            this.SelectionnerItem,
            this.MarquerNouvelleItem,
            this.MarquerNonNouvelleItem,
            this.MarquerTermineeItem,
            this.MarquerNonTermineeItem,
            this.MarquerEnvoyeeItem,
            this.MarquerNonEnvoyeeItem,
            this._toolStripSep_Marquage,
            this.CreerItem,
            this._toolStripSep_Deblocage,
            this._deblocageReseauItem});
      this.GrilleContextMenu.Name = "_contextMenu";
      this.GrilleContextMenu.Size = new System.Drawing.Size(247, 386);
      // 
      // ModifierItem
      // 
      this.ModifierItem.Name = "ModifierItem";
      this.ModifierItem.Size = new System.Drawing.Size(246, 22);
      this.ModifierItem.Text = "Modifier";
      this.ModifierItem.Click += new System.EventHandler(this._modifierItem_Click);
      // 
      // SupprimerItem
      // 
      this.SupprimerItem.Name = "SupprimerItem";
      this.SupprimerItem.Size = new System.Drawing.Size(246, 22);
      this.SupprimerItem.Text = "Supprimer";
      this.SupprimerItem.Click += new System.EventHandler(this._supprimerItem_Click);
      // 
      // _toolStripSep_Cmd
      // 
      this._toolStripSep_Cmd.Name = "_toolStripSep_Cmd";
      this._toolStripSep_Cmd.Size = new System.Drawing.Size(243, 6);
      // 
      // ImprimerItemMenu
      // 
      this.ImprimerItemMenu.Name = "ImprimerItemMenu";
      this.ImprimerItemMenu.Size = new System.Drawing.Size(246, 22);
      this.ImprimerItemMenu.Text = "Imprimer";
      // 
      // EnvoyerItem
      // 
      this.EnvoyerItem.Name = "EnvoyerItem";
      this.EnvoyerItem.Size = new System.Drawing.Size(246, 22);
      this.EnvoyerItem.Text = "Envoyer";
      this.EnvoyerItem.Click += new System.EventHandler(this._envoyerItem_Click);
      // 
      // _toolStripSep_Actualiser
      // 
      this._toolStripSep_Actualiser.Name = "_toolStripSep_Actualiser";
      this._toolStripSep_Actualiser.Size = new System.Drawing.Size(243, 6);
      // 
      // ActualiserMenuItem
      // 
      this.ActualiserMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ActualiserTotalItem,
            this.ActualiserSalariesItem,
            this.RecalculMontantsItem});
      this.ActualiserMenuItem.Name = "ActualiserMenuItem";
      this.ActualiserMenuItem.Size = new System.Drawing.Size(246, 22);
      this.ActualiserMenuItem.Text = "Actualiser";
      // 
      // ActualiserTotalItem
      // 
      this.ActualiserTotalItem.Name = "ActualiserTotalItem";
      this.ActualiserTotalItem.Size = new System.Drawing.Size(193, 22);
      this.ActualiserTotalItem.Text = "Totale";
      this.ActualiserTotalItem.Click += new System.EventHandler(this._actualiserTotalItem_Click);
      // 
      // ActualiserSalariesItem
      // 
      this.ActualiserSalariesItem.Name = "ActualiserSalariesItem";
      this.ActualiserSalariesItem.Size = new System.Drawing.Size(193, 22);
      this.ActualiserSalariesItem.Text = "Par salariés";
      this.ActualiserSalariesItem.Click += new System.EventHandler(this._actualiserSalarieItem_Click);
      // 
      // RecalculMontantsItem
      // 
      this.RecalculMontantsItem.Name = "RecalculMontantsItem";
      this.RecalculMontantsItem.Size = new System.Drawing.Size(193, 22);
      this.RecalculMontantsItem.Text = "Recalcul des montants";
      this.RecalculMontantsItem.Click += new System.EventHandler(this._recalculMontantsItem_Click);
      // 
      // _actualiserItem
      // 
      this._actualiserItem.Name = "_actualiserItem";
      this._actualiserItem.Size = new System.Drawing.Size(246, 22);
      this._actualiserItem.Text = "Actualiser";
      this._actualiserItem.Click += new System.EventHandler(this._actualiserItem_Click);
      // 
      // RegenererItem
      // 
      this.RegenererItem.Name = "RegenererItem";
      this.RegenererItem.Size = new System.Drawing.Size(246, 22);
      this.RegenererItem.Text = "Régénérer";
      this.RegenererItem.Click += new System.EventHandler(this._regenererItem_Click);
      // 
      // _toolStripSep_Gestion
      // 
      this._toolStripSep_Gestion.Name = "_toolStripSep_Gestion";
      this._toolStripSep_Gestion.Size = new System.Drawing.Size(243, 6);
      // 
      // SelectionnerItem
      // 
      this.SelectionnerItem.Name = "SelectionnerItem";
      this.SelectionnerItem.Size = new System.Drawing.Size(246, 22);
      this.SelectionnerItem.Text = "Sélectionner";
      this.SelectionnerItem.Click += new System.EventHandler(this._selectionnerItem_Click);
      // 
      // MarquerNouvelleItem
      // 
      this.MarquerNouvelleItem.Name = "MarquerNouvelleItem";
      this.MarquerNouvelleItem.Size = new System.Drawing.Size(246, 22);
      this.MarquerNouvelleItem.Text = "Marquer comme \'Nouvelle\'";
      this.MarquerNouvelleItem.Click += new System.EventHandler(this._marquerNouvelleItem_Click);
      // 
      // MarquerNonNouvelleItem
      // 
      this.MarquerNonNouvelleItem.Name = "MarquerNonNouvelleItem";
      this.MarquerNonNouvelleItem.Size = new System.Drawing.Size(246, 22);
      this.MarquerNonNouvelleItem.Text = "Marquer comme non \'Nouvelle\'";
      this.MarquerNonNouvelleItem.Click += new System.EventHandler(this._marquerNonNouvelleItem_Click);
      // 
      // MarquerTermineeItem
      // 
      this.MarquerTermineeItem.Name = "MarquerTermineeItem";
      this.MarquerTermineeItem.Size = new System.Drawing.Size(246, 22);
      this.MarquerTermineeItem.Text = "Marquer comme \'Terminée\'";
      this.MarquerTermineeItem.Click += new System.EventHandler(this._marquerTermineeItem_Click);
      // 
      // MarquerNonTermineeItem
      // 
      this.MarquerNonTermineeItem.Name = "MarquerNonTermineeItem";
      this.MarquerNonTermineeItem.Size = new System.Drawing.Size(246, 22);
      this.MarquerNonTermineeItem.Text = "Marquer comme non \'Terminée\'";
      this.MarquerNonTermineeItem.Click += new System.EventHandler(this._marquerNonTermineeItem_Click);
      // 
      // MarquerEnvoyeeItem
      // 
      this.MarquerEnvoyeeItem.Name = "MarquerEnvoyeeItem";
      this.MarquerEnvoyeeItem.Size = new System.Drawing.Size(246, 22);
      this.MarquerEnvoyeeItem.Text = "Marquer comme \'Envoyée\'";
      this.MarquerEnvoyeeItem.Click += new System.EventHandler(this._marquerEnvoyeeItem_Click);
      // 
      // MarquerNonEnvoyeeItem
      // 
      this.MarquerNonEnvoyeeItem.Name = "MarquerNonEnvoyeeItem";
      this.MarquerNonEnvoyeeItem.Size = new System.Drawing.Size(246, 22);
      this.MarquerNonEnvoyeeItem.Text = "Marquer comme \'Non envoyée\'";
      this.MarquerNonEnvoyeeItem.Click += new System.EventHandler(this._marquerNonEnvoyeeItem_Click);
      // 
      // _toolStripSep_Marquage
      // 
      this._toolStripSep_Marquage.Name = "_toolStripSep_Marquage";
      this._toolStripSep_Marquage.Size = new System.Drawing.Size(243, 6);
      // 
      // CreerItem
      // 
      this.CreerItem.Name = "CreerItem";
      this.CreerItem.Size = new System.Drawing.Size(246, 22);
      this.CreerItem.Text = "Nouvelle déclaration";
      this.CreerItem.Click += new System.EventHandler(this._creerItem_Click);
      // 
      // _toolStripSep_Deblocage
      // 
      this._toolStripSep_Deblocage.Name = "_toolStripSep_Deblocage";
      this._toolStripSep_Deblocage.Size = new System.Drawing.Size(243, 6);
      // 
      // _deblocageReseauItem
      // 
      this._deblocageReseauItem.Name = "_deblocageReseauItem";
      this._deblocageReseauItem.Size = new System.Drawing.Size(246, 22);
      this._deblocageReseauItem.Text = "Débloquer cette déclaration";
      this._deblocageReseauItem.Click += new System.EventHandler(this._deblocageReseauItem_Click);
      // 
      // ListeDeclarations
      // 
      this.ListeDeclarations.AllowNew = true;
      this.ListeDeclarations.DataSource = typeof(AlteTra.Model.DeclarationDADSU.IDADSU);
      this.ListeDeclarations.DataSourceType = typeof(AlteTra.Model.DeclarationDADSU.IDADSU);
      this.ListeDeclarations.ParentContainer = this;
      this.ListeDeclarations.CurrentChanged += new System.EventHandler(this.ListeDeclarations_CurrentChanged);
      // 
      // RbGroupDeclaration
      // 
      this.RbGroupDeclaration.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.BtModifier,
            this.BtModifierMenu,
            this.BtEnvoyer,
            this.BtImprimerSeul,
            this.BtImprimerMenu,
            this.BtSupprimer,
            this._separatorDeclaration1,
            this.BtCreer,
            this._separatorDeclaration2});
      this.RbGroupDeclaration.DialogButtonSuperTipSettings.ImageListProvider = this.RbGroupDeclaration;
      this.RbGroupDeclaration.ImageKey = "";
      this.RbGroupDeclaration.Key = "GroupDeclaration";
      this.RbGroupDeclaration.Name = "RbGroupDeclaration";
      this.RbGroupDeclaration.SuperTipSettings.ImageListProvider = this.RbGroupDeclaration;
      this.RbGroupDeclaration.Text = "Déclaration";
      // 
      // BtModifier
      // 
      this.BtModifier.Key = "Modifier";
      this.BtModifier.Name = "BtModifier";
      this.BtModifier.SuperTipSettings.ImageListProvider = this.BtModifier;
      this.BtModifier.Text = "Modifier";
      this.BtModifier.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btModifier_Click);
      // 
      // BtModifierMenu
      // 
      this.BtModifierMenu.Key = "ModifierMenu";
      this.BtModifierMenu.Name = "BtModifierMenu";
      this.BtModifierMenu.SuperTipSettings.ImageListProvider = this.BtModifierMenu;
      this.BtModifierMenu.Text = "Modifier";
      // 
      // BtEnvoyer
      // 
      this.BtEnvoyer.Key = "Envoyer";
      this.BtEnvoyer.Name = "BtEnvoyer";
      this.BtEnvoyer.SuperTipSettings.ImageListProvider = this.BtEnvoyer;
      this.BtEnvoyer.Text = "Envoyer";
      this.BtEnvoyer.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btEnvoyer_Click);
      // 
      // BtImprimerSeul
      // 
      this.BtImprimerSeul.Key = "BtImprimerSeul";
      this.BtImprimerSeul.Name = "BtImprimerSeul";
      this.BtImprimerSeul.SuperTipSettings.ImageListProvider = this.BtImprimerSeul;
      this.BtImprimerSeul.Text = "Imprimer";
      // 
      // BtImprimerMenu
      // 
      this.BtImprimerMenu.Key = "BtImprimerMenu";
      this.BtImprimerMenu.Name = "BtImprimerMenu";
      this.BtImprimerMenu.SuperTipSettings.ImageListProvider = this.BtImprimerMenu;
      this.BtImprimerMenu.Text = "Imprimer";
      // 
      // BtSupprimer
      // 
      this.BtSupprimer.Key = "Supprimer";
      this.BtSupprimer.Name = "BtSupprimer";
      this.BtSupprimer.SuperTipSettings.ImageListProvider = this.BtSupprimer;
      this.BtSupprimer.Text = "Supprimer";
      this.BtSupprimer.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btSupprimer_Click);
      // 
      // _separatorDeclaration1
      // 
      this._separatorDeclaration1.Key = "separatorCommand1";
      this._separatorDeclaration1.Name = "_separatorDeclaration1";
      // 
      // BtCreer
      // 
      this.BtCreer.Key = "Creer";
      this.BtCreer.Name = "BtCreer";
      this.BtCreer.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
      this.BtCreer.SuperTipSettings.ImageListProvider = this.BtCreer;
      this.BtCreer.Text = "Nouvelle déclaration";
      this.BtCreer.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btCreer_Click);
      // 
      // _separatorDeclaration2
      // 
      this._separatorDeclaration2.Key = "separatorCommand2";
      this._separatorDeclaration2.Name = "_separatorDeclaration2";
      // 
      // BtParametrageCalculs
      // 
      this.BtParametrageCalculs.Key = "ParametrageCalculs";
      this.BtParametrageCalculs.Name = "_btParametrageCalculs";
      this.BtParametrageCalculs.SuperTipSettings.ImageListProvider = this.BtParametrageCalculs;
      this.BtParametrageCalculs.Text = "Calculs";
      this.BtParametrageCalculs.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btParametrageCalculs_Click);
      // 
      // _btImporter
      // 
      this._btImporter.Key = "Importer";
      this._btImporter.Name = "_btImporter";
      this._btImporter.SuperTipSettings.ImageListProvider = this._btImporter;
      this._btImporter.Text = "Importer";
      this._btImporter.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImporter_Click);
      // 
      // RbGroupOutils
      // 
      this.RbGroupOutils.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.BtParametrageDeclarations,
            this.BtParametrageCalculs,
            this._btImporter,
            this._separatorOutils1,
            this.BtSuiviDossiers,
            this._separatorCommand1,
            this._btSageUpdate,
            this._btAideMenu});
      this.RbGroupOutils.DialogButtonSuperTipSettings.ImageListProvider = this.RbGroupOutils;
      this.RbGroupOutils.ImageKey = "";
      this.RbGroupOutils.Key = "GroupeOutils";
      this.RbGroupOutils.Name = "RbGroupOutils";
      this.RbGroupOutils.SuperTipSettings.ImageListProvider = this.RbGroupOutils;
      this.RbGroupOutils.Text = "Outils";
      // 
      // BtParametrageDeclarations
      // 
      this.BtParametrageDeclarations.Key = "ParametrageDeclarations";
      this.BtParametrageDeclarations.Name = "BtParametrageDeclarations";
      this.BtParametrageDeclarations.SuperTipSettings.ImageListProvider = this.BtParametrageDeclarations;
      this.BtParametrageDeclarations.Text = "Paramétrage";
      this.BtParametrageDeclarations.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btParametrageDeclarations_Click);
      // 
      // _separatorOutils1
      // 
      this._separatorOutils1.Key = "separatorCommand1";
      this._separatorOutils1.Name = "_separatorOutils1";
      // 
      // BtSuiviDossiers
      // 
      this.BtSuiviDossiers.Key = "SuiviDossier";
      this.BtSuiviDossiers.Name = "BtSuiviDossiers";
      this.BtSuiviDossiers.SuperTipSettings.ImageListProvider = this.BtSuiviDossiers;
      this.BtSuiviDossiers.Text = "Dossiers";
      this.BtSuiviDossiers.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btSuiviDossiers_Click);
      // 
      // _separatorCommand1
      // 
      this._separatorCommand1.Key = "separatorCommand1";
      this._separatorCommand1.Name = "separatorCommand1";
      // 
      // _btSageUpdate
      // 
      this._btSageUpdate.Key = "btSageUpdate";
      this._btSageUpdate.Name = "_btSageUpdate";
      this._btSageUpdate.SuperTipSettings.ImageListProvider = this._btSageUpdate;
      this._btSageUpdate.Text = "Mise à jour disponible";
      this._btSageUpdate.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btSageUpdate_Click);
      // 
      // _btAideMenu
      // 
      this._btAideMenu.Key = "BtAideMenu";
      this._btAideMenu.Name = "_btAideMenu";
      this._btAideMenu.SuperTipSettings.ImageListProvider = this._btAideMenu;
      this._btAideMenu.Text = "Aide";
      // 
      // _pnFiltres
      // 
      this._pnFiltres.Controls.Add(this.ChkAfficheDetail);
      this._pnFiltres.Controls.Add(this._ckEnvoyees);
      this._pnFiltres.Controls.Add(this._ckEnCours);
      this._pnFiltres.Dock = System.Windows.Forms.DockStyle.Left;
      this._pnFiltres.Location = new System.Drawing.Point(441, 0);
      this._pnFiltres.Name = "_pnFiltres";
      this._pnFiltres.Size = new System.Drawing.Size(160, 40);
      this._pnFiltres.TabIndex = 11;
      // 
      // ChkAfficheDetail
      // 
      this.ChkAfficheDetail.AutoSize = true;
      this.ChkAfficheDetail.Font = new System.Drawing.Font("Tahoma", 9F);
      this.ChkAfficheDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this.ChkAfficheDetail.Location = new System.Drawing.Point(6, 13);
      this.ChkAfficheDetail.Name = "ChkAfficheDetail";
      this.ChkAfficheDetail.Size = new System.Drawing.Size(101, 18);
      this.ChkAfficheDetail.TabIndex = 10;
      this.ChkAfficheDetail.Text = "Afficher détail";
      this.ChkAfficheDetail.UseVisualStyleBackColor = true;
      this.ChkAfficheDetail.CheckedChanged += new System.EventHandler(this.CkAfficheDetail_CheckedChanged);
      // 
      // _ckEnvoyees
      // 
      this._ckEnvoyees.AutoSize = true;
      this._ckEnvoyees.Font = new System.Drawing.Font("Tahoma", 9F);
      this._ckEnvoyees.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._ckEnvoyees.Location = new System.Drawing.Point(87, 13);
      this._ckEnvoyees.Name = "_ckEnvoyees";
      this._ckEnvoyees.Size = new System.Drawing.Size(78, 18);
      this._ckEnvoyees.TabIndex = 9;
      this._ckEnvoyees.Text = "Envoyées";
      this._ckEnvoyees.UseVisualStyleBackColor = true;
      this._ckEnvoyees.CheckedChanged += new System.EventHandler(this._ckEnvoyees_CheckedChanged);
      // 
      // _ckEnCours
      // 
      this._ckEnCours.AutoSize = true;
      this._ckEnCours.Font = new System.Drawing.Font("Tahoma", 9F);
      this._ckEnCours.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._ckEnCours.Location = new System.Drawing.Point(6, 13);
      this._ckEnCours.Name = "_ckEnCours";
      this._ckEnCours.Size = new System.Drawing.Size(73, 18);
      this._ckEnCours.TabIndex = 8;
      this._ckEnCours.Text = "En cours";
      this._ckEnCours.UseVisualStyleBackColor = true;
      this._ckEnCours.CheckedChanged += new System.EventHandler(this._ckEnCours_CheckedChanged);
      // 
      // _grilleDeclarations
      // 
      this._grilleDeclarations.AutoFit = true;
      this._grilleDeclarations.BuiltInTextsData = resources.GetString("_grilleDeclarations.BuiltInTextsData");
      this._grilleDeclarations.CellToolTip = Janus.Windows.GridEX.CellToolTip.NormalSuperTipText;
      this._grilleDeclarations.ColumnAutoResize = true;
      this._grilleDeclarations.ContextMenuStrip = this.GrilleContextMenu;
      this._grilleDeclarations.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieStyle.Suivi;
      this._grilleDeclarations.DataSource = this.ListeDeclarations;
      _grilleDeclarations_Layout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
      this._grilleDeclarations.DesignTimeLayout = _grilleDeclarations_Layout;
      this._grilleDeclarations.Dock = System.Windows.Forms.DockStyle.Fill;
      this._grilleDeclarations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._grilleDeclarations.GroupByBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
      this._grilleDeclarations.GroupByForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._grilleDeclarations.Location = new System.Drawing.Point(0, 0);
      this._grilleDeclarations.Name = "_grilleDeclarations";
      this._grilleDeclarations.Size = new System.Drawing.Size(572, 248);
      this._grilleDeclarations.TabIndex = 1;
      this._grilleDeclarations.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this._grilleDeclarations_RowDoubleClick);
      this._grilleDeclarations.SelectionChanged += new System.EventHandler(this._grilleDeclarations_SelectionChanged);
      // 
      // _pnPeriodes
      // 
      this._pnPeriodes.Controls.Add(this.CbListePeriode);
      this._pnPeriodes.Controls.Add(this.DpPeriodeA);
      this._pnPeriodes.Controls.Add(this._lbPeriodeA);
      this._pnPeriodes.Controls.Add(this.DpPeriodeDe);
      this._pnPeriodes.Controls.Add(this._lbPeriodeDe);
      this._pnPeriodes.Controls.Add(this.CbPeriode);
      this._pnPeriodes.Dock = System.Windows.Forms.DockStyle.Left;
      this._pnPeriodes.Location = new System.Drawing.Point(0, 0);
      this._pnPeriodes.Name = "_pnPeriodes";
      this._pnPeriodes.Size = new System.Drawing.Size(441, 40);
      this._pnPeriodes.TabIndex = 10;
      // 
      // CbListePeriode
      // 
      this.CbListePeriode.ButtonCancelText = "Annuler";
      this.CbListePeriode.Confidentialite = null;
      this.CbListePeriode.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox.PaieStyle.None;
      this.CbListePeriode.DataSourceExterne = null;
      CbListePeriode_DesignTimeLayout.LayoutString = resources.GetString("CbListePeriode_DesignTimeLayout.LayoutString");
      this.CbListePeriode.DesignTimeLayout = CbListePeriode_DesignTimeLayout;
      this.CbListePeriode.EnumDatasource = null;
      this.CbListePeriode.Font = new System.Drawing.Font("Tahoma", 9F);
      this.CbListePeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this.CbListePeriode.Location = new System.Drawing.Point(87, 13);
      this.CbListePeriode.Name = "CbListePeriode";
      this.CbListePeriode.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
      this.CbListePeriode.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
      this.CbListePeriode.ParentForm = this;
      this.CbListePeriode.SaveSettings = false;
      this.CbListePeriode.Size = new System.Drawing.Size(70, 22);
      this.CbListePeriode.TabIndex = 8;
      this.CbListePeriode.ValueAsEnums = null;
      this.CbListePeriode.ValuesDataMember = null;
      this.CbListePeriode.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      this.CbListePeriode.CheckedValuesChanged += new System.EventHandler(this.CbListePeriode_CheckedValuesChanged);
      // 
      // DpPeriodeA
      // 
      this.DpPeriodeA.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
      this.DpPeriodeA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this.DpPeriodeA.Location = new System.Drawing.Point(350, 11);
      this.DpPeriodeA.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
      this.DpPeriodeA.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.DpPeriodeA.Name = "DpPeriodeA";
      this.DpPeriodeA.NullButtonText = "Aucune";
      this.DpPeriodeA.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
      this.DpPeriodeA.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
      this.DpPeriodeA.Size = new System.Drawing.Size(84, 20);
      this.DpPeriodeA.TabIndex = 7;
      this.DpPeriodeA.TodayButtonText = "Aujourd\'hui";
      this.DpPeriodeA.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
      this.DpPeriodeA.ValueChanged += new System.EventHandler(this._dpPeriodeA_ValueChanged);
      // 
      // _lbPeriodeA
      // 
      this._lbPeriodeA.AutoEllipsis = true;
      this._lbPeriodeA.AutoSize = true;
      this._lbPeriodeA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
      this._lbPeriodeA.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbPeriodeA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._lbPeriodeA.Location = new System.Drawing.Point(318, 14);
      this._lbPeriodeA.Name = "_lbPeriodeA";
      this._lbPeriodeA.Size = new System.Drawing.Size(28, 14);
      this._lbPeriodeA.TabIndex = 6;
      this._lbPeriodeA.Text = "au :";
      // 
      // DpPeriodeDe
      // 
      this.DpPeriodeDe.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
      this.DpPeriodeDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this.DpPeriodeDe.Location = new System.Drawing.Point(225, 11);
      this.DpPeriodeDe.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
      this.DpPeriodeDe.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.DpPeriodeDe.Name = "DpPeriodeDe";
      this.DpPeriodeDe.NullButtonText = "Aucune";
      this.DpPeriodeDe.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
      this.DpPeriodeDe.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
      this.DpPeriodeDe.Size = new System.Drawing.Size(84, 20);
      this.DpPeriodeDe.TabIndex = 5;
      this.DpPeriodeDe.TodayButtonText = "Aujourd\'hui";
      this.DpPeriodeDe.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
      this.DpPeriodeDe.ValueChanged += new System.EventHandler(this._dpPeriodeDe_ValueChanged);
      // 
      // _lbPeriodeDe
      // 
      this._lbPeriodeDe.AutoEllipsis = true;
      this._lbPeriodeDe.AutoSize = true;
      this._lbPeriodeDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
      this._lbPeriodeDe.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbPeriodeDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._lbPeriodeDe.Location = new System.Drawing.Point(192, 14);
      this._lbPeriodeDe.Name = "_lbPeriodeDe";
      this._lbPeriodeDe.Size = new System.Drawing.Size(29, 14);
      this._lbPeriodeDe.TabIndex = 4;
      this._lbPeriodeDe.Text = "du :";
      // 
      // CbPeriode
      // 
      this.CbPeriode.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
      this.CbPeriode.EnumDatasource = null;
      this.CbPeriode.FilterEnumDataSource = null;
      this.CbPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
      this.CbPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this.CbPeriode.Location = new System.Drawing.Point(8, 13);
      this.CbPeriode.Name = "CbPeriode";
      this.CbPeriode.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
      this.CbPeriode.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
      this.CbPeriode.SelectInDataSource = true;
      this.CbPeriode.Size = new System.Drawing.Size(73, 22);
      this.CbPeriode.TabIndex = 3;
      this.CbPeriode.Text = "paieCBEnum1";
      this.CbPeriode.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
      this.CbPeriode.SelectedIndexChanged += new System.EventHandler(this._cbPeriode_SelectedIndexChanged);
      // 
      // _pnSelectionPeriode
      // 
      this._pnSelectionPeriode.Controls.Add(this._pnFiltres);
      this._pnSelectionPeriode.Controls.Add(this._pnPeriodes);
      this._pnSelectionPeriode.Dock = System.Windows.Forms.DockStyle.Top;
      this._pnSelectionPeriode.Location = new System.Drawing.Point(0, 0);
      this._pnSelectionPeriode.Name = "_pnSelectionPeriode";
      this._pnSelectionPeriode.Size = new System.Drawing.Size(572, 40);
      this._pnSelectionPeriode.TabIndex = 3;
      // 
      // _lbPeriode
      // 
      this._lbPeriode.AutoEllipsis = true;
      this._lbPeriode.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
      this._lbPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._lbPeriode.Location = new System.Drawing.Point(0, 0);
      this._lbPeriode.Name = "_lbPeriode";
      this._lbPeriode.Size = new System.Drawing.Size(100, 23);
      this._lbPeriode.TabIndex = 0;
      // 
      // _pnGrille
      // 
      this._pnGrille.Controls.Add(this._grilleDeclarations);
      this._pnGrille.Dock = System.Windows.Forms.DockStyle.Fill;
      this._pnGrille.Location = new System.Drawing.Point(0, 40);
      this._pnGrille.Name = "_pnGrille";
      this._pnGrille.Size = new System.Drawing.Size(572, 248);
      this._pnGrille.TabIndex = 4;
      // 
      // PnListeContainer
      // 
      this.PnListeContainer.Controls.Add(this._pnGrille);
      this.PnListeContainer.Controls.Add(this._pnSelectionPeriode);
      this.PnListeContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PnListeContainer.Location = new System.Drawing.Point(1, 1);
      this.PnListeContainer.Name = "PnListeContainer";
      this.PnListeContainer.Size = new System.Drawing.Size(572, 288);
      this.PnListeContainer.TabIndex = 0;
      // 
      // Ancetre_SuiviDeclarations
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1005, 599);
      this.Name = "Ancetre_SuiviDeclarations";
      this.Text = "SuiviDeclarations";
      this.PnDroiteContenu.ResumeLayout(false);
      this.PnActions.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._splitter)).EndInit();
      this._splitter.ResumeLayout(false);
      this.PnRibbon.ResumeLayout(false);
      this.GrilleContextMenu.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ListeDeclarations)).EndInit();
      this._pnFiltres.ResumeLayout(false);
      this._pnFiltres.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._grilleDeclarations)).EndInit();
      this._pnPeriodes.ResumeLayout(false);
      this._pnPeriodes.PerformLayout();
      this._pnSelectionPeriode.ResumeLayout(false);
      this._pnGrille.ResumeLayout(false);
      this.PnListeContainer.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.ComponentModel.IContainer components;
    private Janus.Windows.Ribbon.SeparatorCommand _separatorDeclaration1;
    private System.Windows.Forms.ToolStripSeparator _toolStripSep_Gestion;
    private Janus.Windows.Ribbon.SeparatorCommand _separatorDeclaration2;
    private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnFiltres;
    private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnPeriodes;
    private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckEnvoyees;
    private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckEnCours;
    private System.Windows.Forms.ToolStripSeparator _toolStripSep_Marquage;
    private Janus.Windows.Ribbon.SeparatorCommand _separatorOutils1;
    protected internal Janus.Windows.Ribbon.RibbonGroup RbGroupDeclaration;
    protected internal Janus.Windows.Ribbon.ButtonCommand BtModifier;
    /// <summary>
    /// Binding source between the data returned by GetDataSource and the grid; _remplitListe
    /// replaces its DataSource on every fill.
    /// </summary>
    protected internal Valdera.Winforms.Binding.UbiBindingSource ListeDeclarations;
    protected internal Janus.Windows.Ribbon.DropDownCommand BtModifierMenu;
    protected internal Janus.Windows.Ribbon.RibbonGroup RbGroupOutils;
    protected internal System.Windows.Forms.ContextMenuStrip GrilleContextMenu;
    protected internal Janus.Windows.Ribbon.ButtonCommand BtParametrageCalculs;
    protected internal Janus.Windows.Ribbon.ButtonCommand BtCreer;
    protected internal Janus.Windows.Ribbon.ButtonCommand BtEnvoyer;
    protected internal Janus.Windows.Ribbon.ButtonCommand BtParametrageDeclarations;
    protected Janus.Windows.Ribbon.ButtonCommand _btImporter;
    /// <summary>
    /// The grid behind every selection, filter and format rule in this page; subclasses reach it
    /// directly.
    /// </summary>
    protected internal AlteTra.Desktop.Forms.Tools.PaieGrille _grilleDeclarations;
    protected internal Janus.Windows.Ribbon.ButtonCommand BtSuiviDossiers;
    protected internal Janus.Windows.Ribbon.ButtonCommand BtSupprimer;
    protected internal System.Windows.Forms.ToolStripMenuItem CreerItem;
    protected internal System.Windows.Forms.ToolStripMenuItem EnvoyerItem;
    protected internal System.Windows.Forms.ToolStripMenuItem ImprimerItemMenu;
    protected internal System.Windows.Forms.ToolStripMenuItem MarquerEnvoyeeItem;
    protected internal System.Windows.Forms.ToolStripMenuItem MarquerNonEnvoyeeItem;
    protected internal System.Windows.Forms.ToolStripMenuItem MarquerNonNouvelleItem;
    protected internal System.Windows.Forms.ToolStripMenuItem MarquerNonTermineeItem;
    protected internal System.Windows.Forms.ToolStripMenuItem MarquerNouvelleItem;
    protected internal System.Windows.Forms.ToolStripMenuItem MarquerTermineeItem;
    protected internal System.Windows.Forms.ToolStripMenuItem ModifierItem;
    protected internal System.Windows.Forms.ToolStripMenuItem SelectionnerItem;
    protected internal System.Windows.Forms.ToolStripMenuItem SupprimerItem;
    private System.Windows.Forms.ToolStripSeparator _toolStripSep_Actualiser;
    private System.Windows.Forms.ToolStripSeparator _toolStripSep_Cmd;
    protected internal Janus.Windows.Ribbon.DropDownCommand BtImprimerMenu;
    protected internal Janus.Windows.Ribbon.ButtonCommand BtImprimerSeul;
    protected internal System.Windows.Forms.ToolStripMenuItem ActualiserMenuItem;
    protected internal System.Windows.Forms.ToolStripMenuItem RegenererItem;
    private Janus.Windows.Ribbon.DropDownCommand _btAideMenu;
    private Janus.Windows.Ribbon.SeparatorCommand _separatorCommand1;
    protected internal System.Windows.Forms.ToolStripMenuItem ActualiserTotalItem;
    protected internal System.Windows.Forms.ToolStripMenuItem ActualiserSalariesItem;
    protected internal System.Windows.Forms.ToolStripMenuItem RecalculMontantsItem;
    private System.Windows.Forms.ToolStripSeparator _toolStripSep_Deblocage;
    private System.Windows.Forms.ToolStripMenuItem _deblocageReseauItem;
    protected internal System.Windows.Forms.ToolStripMenuItem _actualiserItem;
    private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrille;
    private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSelectionPeriode;
    private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriodeDe;
    private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriode;
    private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriodeA;
    protected AlteTra.Desktop.Forms.Tools.PaieCBDate DpPeriodeDe;
    protected AlteTra.Desktop.Forms.Tools.PaieCBDate DpPeriodeA;
    protected AlteTra.Desktop.Forms.Tools.PaieCBEnum CbPeriode;
    private Janus.Windows.Ribbon.ButtonCommand _btSageUpdate;
    protected internal AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew PnListeContainer;
    protected AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox CbListePeriode;
    protected AlteTra.Desktop.Forms.Tools.PaieCheckBox ChkAfficheDetail;

    #endregion



  }
}
