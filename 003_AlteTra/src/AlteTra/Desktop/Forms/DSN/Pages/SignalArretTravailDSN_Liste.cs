/*
 * Shows a modal list of employees' work stoppages for DSN declarations. The user filters it by
 * period and by declared or undeclared status, excludes, includes or deletes stoppages, and
 * creates "Arrêt de travail" or "Reprise" signalements for the selected rows. Filter values flow
 * from the header control through _updateListe or LoadDataSource into RemplitListeArretsTravail,
 * whose result feeds BindingSource. The constructor fills the static ListeMotifsReprise table and
 * OnClosed clears it. Four change flags, set by delete, exclude, include and creation, are
 * combined by AfficheModale into its return value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Janus.Windows.UI.CalendarCombo;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Main;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;

using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Declarations.Controls;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
  /// <summary>
  /// Built on PaieListe with private constructors, so callers obtain it only through AfficheModale,
  /// which owns and disposes the instance.
  /// </summary>
  internal class SignalArretTravailDSN_Liste : PaieListe
  {
    #region Private member fields
    /// <summary>
    /// Resolved once from the current main manager in the constructor. It selects the technical
    /// specification to load and is passed to every list fill.
    /// </summary>
    private readonly VersionDSN_Cahier _versionDsnCahier;

    /// <summary>
    /// Petite particularité, si l'utilisateur n'est autorisé que sur les signalements évènementiels, celui ci ne pourra voir et saisir qu'un périmètre restreint en fonction 
    /// des salariés habilités pour ce type de signalement.
    /// </summary>
    private TypeDeclarationConfidentialite _confidentialiteDSNMensuelle =>
      PaieConfidentialite.GetTypeDeclarationConfidentialite(
        PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle);

    /// <summary>
    /// Expression-bodied like the monthly property above, so each access calls
    /// GetTypeDeclarationConfidentialite again instead of caching a value.
    /// </summary>
    private TypeDeclarationConfidentialite _confidentialiteDSNEvenementielle =>
      PaieConfidentialite.GetTypeDeclarationConfidentialite(
        PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle);

    /// <summary>
    /// Handed to RemplitListeArretsTravail so the list fill can test each employee identifier
    /// against the event-declaration authorisations.
    /// </summary>
    private Predicate<string> _estSalarieAutorise => _confidentialiteDSNEvenementielle.EstSalarieAutorise;

    /// <summary>
    /// True only when the user lacks monthly DSN authorisation and event confidentiality has its
    /// employee filter on. For example, a user authorised for monthly DSN is never filtered,
    /// whatever the event setting.
    /// </summary>
    private bool _filtreSalariesActive => !_confidentialiteDSNMensuelle.Autorise &&
                                          _confidentialiteDSNEvenementielle.FiltreSalariesActive;

    /// <summary>
    /// Period type handed to the header control in OnLoad.
    /// </summary>
    private readonly int _typePeriode;

    /// <summary>
    /// Starts as the caller's value, then LoadDataSource overwrites it by ref with the header's
    /// current start date; _updateListe does not store its dates here.
    /// </summary>
    private UbiDate _dateDebutSelection;

    private UbiDate _dateFinSelection;

    /// <summary>
    /// Shared by the action definition and MethodAfterCreateButton, which compares button text
    /// against it to tell the two creation buttons apart. Changing only one of them would swap the
    /// button references.
    /// </summary>
    private const string _libelleBtnCreateArretTravail = "DSN Arrêt de travail";

    /// <summary>
    /// Both buttons stay null until the grid creates its actions and calls back
    /// MethodAfterCreateButton; until then _updateButtonsState does nothing.
    /// </summary>
    private PaieButton _btnCreateDSNArretTravail;
    private PaieButton _btnCreateDSNRepriseArretTravail;

    /// <summary>
    /// Set to true after a delete, exclude or include, and never reset while the form is open.
    /// AfficheModale ORs them to report changes.
    /// </summary>
    private bool _suppressionsDSN;
    private bool _exclureDSN;
    private bool _inclureDSN;

    /// <summary>
    /// Passed by ref into CreerDSNSignalement, which sets it to true after an error-free creation;
    /// it is also exposed through NouvellesDSN.
    /// </summary>
    private bool _nouvellesDSN;

    /// <summary>
    /// Header control created in InitializeComponent and docked in PnFiltres. It supplies the
    /// period and the declared or undeclared filters.
    /// </summary>
    private EnteteSelectionListeEvnts _enteteSelectionListeEvnts;
    #endregion

    #region Constructors
    /// <summary>
    /// Constructeur par défaut.
    /// </summary>
    private SignalArretTravailDSN_Liste()
      : this(null, 0, null, null)
    {
    }
    /// <summary>
    /// Constructeur.
    /// </summary>
    private SignalArretTravailDSN_Liste(PaieForm owner, int typePeriode, UbiDate dateDebutSelection, UbiDate dateFinSelection)
      : base(owner, false)
    {
      // Must run first, because it creates the grid, panels and header control that the rest of
      // the constructor and _design configure.
      this.InitializeComponent();

      // Needs CurrentPaieMainManager, which is set up by the base constructor.
      _versionDsnCahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager);

      Title = "DSN";
      Titre = "Liste des arrêts de travail";
      Height = CstDesign.InnerFormHeight;

      // Tells BindingSource that rows are presented as SalarieArretTravailDSNBindingObject, the
      // type CastDataRow produces.
      BindingSource.DataSourceType = typeof(SalarieArretTravailDSNBindingObject);

      // Chargement du cahier technique pour récupérer la nomenclature des codes Motif de Reprise
      DSNCahierTechnique dsnCahierTechniqueXML = new DSNCahierTechnique(_versionDsnCahier);
      dsnCahierTechniqueXML.LectureXMLs(null, NatureDSN_Cahier.ArretTravail);
      // ListeMotifsReprise is static, so this table is shared by every binding object until
      // OnClosed resets it to null.
      SalarieArretTravailDSNBindingObject.ListeMotifsReprise = dsnCahierTechniqueXML.GetTableByNumero("S21.G00.60.011");

      _typePeriode = typePeriode;
      _dateDebutSelection = dateDebutSelection;
      _dateFinSelection = dateFinSelection;

      // Runs after the period fields are stored, although _design itself only configures the grid.
      _design();
    }
    #endregion

    #region Design
    /// <summary>
    /// Design
    /// </summary>
    private void _design()
    {
      // With multiple selection and a selector column, a row can be checked or selected, and
      // IsMotifArretAutoriseDSN looks at both sets.
      Liste.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
      //-- Add Selector colum
      Liste.AddSelectorColumn();  

      //-- Ajout des colonnes "générée"
      foreach (InfoColonne ic in new ListeColonnesArretTravail())
      {
        // Column definitions come from ListeColonnesArretTravail and are added in its enumeration
        // order.
        Liste.ColumnAdd(ic);
      }

      //-- Pas de modification sur liste
      Liste.ModifierLigne = null;

      // Only column choice and filtering come from the grid itself. Exclude, include and the two
      // creation buttons are added through AjouteActions.
      Liste.Actions = PaieGrille.PaieAction.ChoixColonnes | PaieGrille.PaieAction.Filtre;
      Liste.AjouteActions = new PaieGrille.AjouteActionsDelegate(_ajouteActions);
      // The warning is prepended to whatever confirmation text the grid already holds, for both
      // single-row and multi-row deletes.
      Liste.ConfirmDeleteRowMessage = "La suppression d’un évènement supprime les signalements correspondants. " + Liste.ConfirmDeleteRowMessage;
      Liste.ConfirmDeleteRowsMessage = "La suppression d’un évènement supprime les signalements correspondants. " + Liste.ConfirmDeleteRowsMessage;
      // The grid hands the rows to delete to _supprimerLignes instead of removing them itself.
      Liste.SupprimerLignes = new PaieGrille.SupprimerLignesEvent(_supprimerLignes);
      Liste.FormattingRow += new RowLoadEventHandler(_arretTravailFormattingRow);

      // Selection changes and check changes, through OnRowCheckChanged, both recompute the enabled
      // state of the creation buttons.
      Liste.SelectionChanged += new EventHandler(_ArretsTravail_SelectionChanged);
      Liste.OnRowCheckChanged = OnRowCheckChanged;
    }

    /// <summary>
    /// Mise à jour de l'état des boutons
    /// </summary>
    /// <param name="e">RowCheckStateChangeEventArgs</param>
    public void OnRowCheckChanged(RowCheckStateChangeEventArgs e)
    {
      _updateButtonsState(Liste);
    }

    /// <summary>
    /// Indique si les motifs de la sélection peuvent faire l'objet d'une DSN.
    /// </summary>
    /// <param name="checkedRows">Rows checkées</param>
    /// <param name="selRows">Lignes sélectionnées</param>
    private bool IsMotifArretAutoriseDSN(GridEXRow[] checkedRows, List<GridEXRow> selRows)
    {
      // Returns true as soon as one row has a reason that allows a signalement. Checked rows are
      // scanned first; selected rows are scanned only if no checked row qualified. Null or empty
      // inputs give false.
      bool isMotifArretAutoriseDSN = false;

      // Check Rows
      if ((checkedRows != null) && (checkedRows.Length >= 1))
      {
        foreach (GridEXRow checkedRow in checkedRows)
        {
          isMotifArretAutoriseDSN = !DSNCreationHelper.MotifsArretSansSignalement((checkedRow.DataRow as VueSalarieArretTravailDSN).MotifArret);
          if (isMotifArretAutoriseDSN)
          {
            break;
          }
        }
      }

      // Selected Rows
      if (!isMotifArretAutoriseDSN && (selRows?.Count >= 1))
      {
        foreach (GridEXRow selRow in selRows)
        {
          // For example, two checked rows whose reasons both need no signalement, plus one
          // selected row with an allowed reason, end up here and return true.
          isMotifArretAutoriseDSN = !DSNCreationHelper.MotifsArretSansSignalement((selRow.DataRow as VueSalarieArretTravailDSN).MotifArret);
          if (isMotifArretAutoriseDSN)
          {
            break;
          }
        }
      }

      return isMotifArretAutoriseDSN;
    }

    /// <summary>
    /// Mise à jour de l'état des boutons
    /// </summary>
    /// <param name="grille">PaieGrille</param>
    private void _updateButtonsState(PaieGrille grille)
    {
      // Returns early until the grid has created both buttons and passed them back through
      // MethodAfterCreateButton.
      if ((_btnCreateDSNArretTravail == null) || (_btnCreateDSNRepriseArretTravail == null))
      {
        return;
      }

      // When there is no grid or no current row, both buttons keep their previous enabled state.
      if ((grille != null) && (grille.CurrentRow != null))
      {
        bool buttonEnabled = IsMotifArretAutoriseDSN(grille.GetCheckedRows(), grille.GetLignesSelectionnees());

        // Both buttons share a single result; the choice between arrêt and reprise is not taken
        // into account here.
        _btnCreateDSNArretTravail.Enabled = buttonEnabled;

        _btnCreateDSNRepriseArretTravail.Enabled = buttonEnabled;
      }
    }

    /// <summary>
    /// SelectionChanged pour mettre à jour l'état des boutons
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _ArretsTravail_SelectionChanged(object sender, EventArgs e)
    {
      _updateButtonsState(sender as PaieGrille);
    }

    /// <summary>
    /// Méthode pour récupérer l'instance des boutons créer arrêt et reprise
    /// </summary>
    /// <param name="paieButton">PaieButton</param>
    internal void MethodAfterCreateButton(PaieButton paieButton)
    {
      // Any button whose text differs from the arrêt label is taken as the Reprise button, so this
      // relies on only the two creation actions registering this callback.
      if (paieButton.Text == _libelleBtnCreateArretTravail)
      {
        _btnCreateDSNArretTravail = paieButton;
      }
      else
      {
        _btnCreateDSNRepriseArretTravail = paieButton;
      }
    }

    /// <summary>
    /// Ajoute des boutons à la liste pour exclure et inclure des lignes
    /// </summary>
    private List<PaieGrille.Action> _ajouteActions()
    {
      // Only the two creation actions pass MethodAfterCreateButton, which is how the form obtains
      // references to those buttons for enabling and disabling.
      return new List<PaieGrille.Action>
      {
        new PaieGrille.Action("Exclure", null, "Exclure le ou les arrêts de travail sélectionnées", _exclureArrets, 50),
        new PaieGrille.Action("Inclure", null, "Inclure le ou les arrêts de travail sélectionnées", _inclureArrets, 50),
        // Arrêt de travail
        new PaieGrille.Action(_libelleBtnCreateArretTravail, null, "Créer le signalement \"Arrêt de travail\" pour le ou les arrêts de travail sélectionnés", _creerDSNArretsTravail, MethodAfterCreateButton, 160),
        // Reprise
        new PaieGrille.Action("DSN Reprise", null, "Créer le signalement \"Reprise\" pour le ou les arrêts de travail sélectionnés", _creerDSNReprises, MethodAfterCreateButton, 160),
      };
    }

    protected override object CastDataRow(object dataRow)
    {
      // Converts the grid view row into a business object through the main manager and wraps it in
      // a binding object. If no business object comes back, the original row is returned
      // unchanged.
      ISalarieArretTravailDSN SalarieArret = (dataRow as VueSalarieArretTravailDSN).GetSalarieArretTravailDSNFromVue(CurrentPaieMainManager);
      if (SalarieArret != null)
      {
        SalarieArretTravailDSNBindingObject salarieArretBinding = new SalarieArretTravailDSNBindingObject();
        salarieArretBinding.SetBusinessObject(SalarieArret);
        return salarieArretBinding;
      }
      else
      {
        return dataRow;
      }
    }

    protected override bool ShowPnFiltres
    {
      get
      {
        // Keeps the filter panel visible; it holds the header control with the period and status
        // filters.
        return true;
      }
    }

    public override PaieGrille[] GrillesRegisteredForSaveLayout
    {
      get
      {
        // Only the main grid has its layout saved.
        return new[] { Liste };
      }
    }

    /// <summary>
    /// Réalise la suppression des lignes cochées, exclut les actions Evénements associées puis met à jour l'affichage.
    /// </summary>
    /// <param name="rows"></param>
    private void _supprimerLignes(List<GridEXRow> rows)
    {
      //On récupère les ids à partir des lignes de la grille
      List<Guid> list = new List<Guid>();
      foreach (GridEXRow row in rows)
      {
        // Rows whose data is not a stoppage view are skipped, so the list may end up empty; the
        // delete call is still made.
        if (row.DataRow is VueSalarieArretTravailDSN Vue)
        {
          list.Add(Vue.IdArret);
        }
      }
      PaieAppelsMainManagerHelper.DSN.SupprimerArretsTravail(this, CurrentPaieMainManager, list);
      // Recorded so AfficheModale reports a change, then the list is reloaded from the header's
      // current filters.
      _suppressionsDSN = true;
      LoadDataSource();
    }


    #endregion

    #region Methods

    protected override void OnLoad(EventArgs e)
    {
      // The header is initialised before base.OnLoad and receives _updateListe as the callback it
      // calls with new filter values.
      _enteteSelectionListeEvnts.InitChampsSelection(_typePeriode, _dateDebutSelection, _dateFinSelection, true, true, _updateListe);

      base.OnLoad(e);

      //-- Par défaut, la taille des colonnes s'adapte à la grille => nok dans l'écran des arrêts de travail 
      //-- car trop d'arrêts et trop personnalisé.
      Liste.AutoFit = false;
      // Runs after base.OnLoad, and has an effect only if both creation buttons have already been
      // handed back by then.
      _updateButtonsState(Liste);
    }

    private void _updateListe(UbiDate dateDebut, UbiDate dateFin, bool evntsNonDeclares, bool evntsDeclares)
    {
      // The header passes the non-declared flag first while RemplitListeArretsTravail receives the
      // declared flag first.
      var res = ListeVuesSalarieArretTravailDSN.RemplitListeArretsTravail(CurrentPaieMainManager, _filtreSalariesActive, _estSalarieAutorise, dateDebut, dateFin, evntsDeclares, evntsNonDeclares, _versionDsnCahier);
      BindingSource.DataSource = res;
    }

    protected override void OnClosed(EventArgs e)
    {
      base.OnClosed(e);
      // Reset des motifs de reprise.
      SalarieArretTravailDSNBindingObject.ListeMotifsReprise = null;
    }

    public override void LoadDataSource()
    {
      bool affichageEvenementsNonDeclares = false;
      bool affichageEvenementsDeclares = false;

      // Mettre à jour les variables à partir du composant .Net
      _enteteSelectionListeEvnts.GetInfosSelection(ref _dateDebutSelection, ref _dateFinSelection, ref affichageEvenementsNonDeclares, ref affichageEvenementsDeclares);

      // As in _updateListe, the declared flag is passed before the undeclared one.
      var res = ListeVuesSalarieArretTravailDSN.RemplitListeArretsTravail(CurrentPaieMainManager, _filtreSalariesActive, _estSalarieAutorise, _dateDebutSelection, _dateFinSelection, affichageEvenementsDeclares, affichageEvenementsNonDeclares, _versionDsnCahier);
      BindingSource.DataSource = res;
    }

    protected override Type Ecran
    {
      get
      {
        return typeof(SignalArretTravailDSN_Fiche);
      }
    }

    private static string _getMessageConfirmation(string nomSignalement, int count)
    {
      // Singular wording for one row. For a count of 3, the message reads "pour les 3 lignes
      // sélectionnées".
      if (count == 1)
      {
        return string.Format("Confirmez-vous la création du signalement \"{0}\" pour la ligne sélectionnée ?", nomSignalement);
      }
      else
      {
        return string.Format("Confirmez-vous la création du signalement \"{0}\" pour les {1} lignes sélectionnées ?", nomSignalement, count);
      }
    }

    /// <summary>
    /// Créé le signalement de type donné pour chaque ligne de la grille sélectionnée
    /// </summary>
    /// <param name="nature">Nature de la signalisation</param>
    /// <param name="nomSignalement">Libellé du signalement</param>
    /// <param name="grille">Grille de sélection des lignes</param>
    /// <param name="form">Instance de l'écran</param>
    /// <param name="mainManager">Gestionnaire de données</param>
    /// <param name="creation">Valorisé à true si une signalisation a été effectivement créée</param>
    public static void CreerDSNSignalement(NatureDSN nature, string nomSignalement, PaieGrille grille, PaieForm form, IPaieMainManager mainManager, ref bool creation)
    {
      //On récupère les lignes sélectionnées de la grille
      List<GridEXRow> rows = grille.GetLignesSelectionnees();
      // This count only drives the confirmation message. The loop below still iterates over every
      // selected row.
      int nbRows = rows.Count;

      // Vérifier la création des DSN
      if (nature == NatureDSN.ArretTravail)
      {
        List<GridEXRow> rowsExclus = rows.FindAll(at => DSNCreationHelper.MotifsArretSansSignalement((at.DataRow as VueSalarieArretTravailDSN).MotifArret));
        // For arrêt signalements only, rows whose reason needs no signalement are left out of the
        // count. For example, 5 selected rows with 2 such reasons ask for 3. Reprise keeps the
        // full count.
        nbRows -= rowsExclus.Count;
      }
      // When nothing is left to create, no dialog is shown and nothing is written.
      if ((nbRows > 0) && PaieMessageBoxHelper.PaieMessageBoxYesNo(form, _getMessageConfirmation(nomSignalement, nbRows)) == DialogResult.Yes)
      {
        UbiErrorContainer errorContainer = new UbiErrorContainer();

        // Every creation goes through one transaction scope, which is committed once after the
        // loop together with the shared error container.
        using (UbiTransactionScope Scope = new UbiTransactionScope(mainManager))
        {
          foreach (var row in rows)
          {
            switch (nature)
            {
              case NatureDSN.ArretTravail:
              case NatureDSN.RepriseArretTravail:
                if (row.DataRow is VueSalarieArretTravailDSN salarieArretVue && !salarieArretVue.Exclu)
                {
                  if (!DSNCreationHelper.MotifsArretSansSignalement(salarieArretVue.MotifArret))
                  {
                    // Exactly one of the two flags is true, so the same helper builds either the
                    // stoppage signalement or the return signalement.
                    DSNCreationHelper.CreeSignalementArretTravailAuto(salarieArretVue.GetSalarieArretTravailDSNFromVue(mainManager)
                      , mainManager
                      , nature == NatureDSN.ArretTravail
                      , nature == NatureDSN.RepriseArretTravail
                      , errorContainer
                      );
                  }
                }
                break;

              case NatureDSN.FinContratUnique:
              case NatureDSN.FinContrat:
                // The same method also serves contract-end lists, whose rows are
                // VueContratTravail; excluded contracts are skipped.
                if (row.DataRow is VueContratTravail ctVue && !ctVue.Exclu)
                {
                  DSNCreationHelper.CreeSignalementFinContratAuto(ctVue.GetFinContratFromVue(mainManager),
                    ctVue.GetContratFromVue(mainManager),
                    mainManager
                    );
                }
                break;

              case NatureDSN.Chomage:
                // Unemployment rows are binding objects rather than views, and their instance is
                // passed on directly.
                DSNCreationHelper.CreeSignalementChomageAuto((row.DataRow as SalarieChomageSansRuptureDSNBindingObject).SalarieChomageSansRuptureDSNInstance
                  , mainManager
                  );
                break;
            }

          }
          Scope.Commit(errorContainer, true);

          //-- Si la liste des erreurs est vide le traitement c'est déroulé sans erreur
          if (!PaieErreursPage.ShowErrors("Création des signalements", errorContainer, form))
          {
            // Set only when ShowErrors reports that no error was displayed. A false value is never
            // written here, so an earlier true stays.
            creation = true;
          }
        }

      }
    }

    private void _exclureArrets(object sender, EventArgs e)
    {
      List<GridEXRow> rows = Liste.GetLignesSelectionnees();
      // récup les ids des arrêts à exclure
      List<Guid> ids = new List<Guid>();
      foreach (var gridRow in rows)
      {
        if (gridRow.DataRow is VueSalarieArretTravailDSN ligne)
        {
          ids.Add(ligne.IdArret);
        }
      }

      // Nothing happens when no selected row is a stoppage view.
      if (ids.Count > 0)
      {
        string message = "L'exclusion d'un évènement supprime les signalements correspondants. ";
        message += ids.Count > 1 ? "Confirmez-vous l'exclusion des lignes sélectionnées ?" : "Confirmez-vous l'exclusion de la ligne sélectionnée ?";
        if (PaieMessageBoxHelper.PaieMessageBoxYesNo(this, message, PaieMessageBoxHelper.CaptionAttention, MessageBoxIcon.Warning) == DialogResult.Yes)
        {
          // On confirmation the stoppages are excluded, the change is recorded for AfficheModale,
          // and the list is reloaded.
          PaieAppelsMainManagerHelper.DSN.ExclureArretsTravail(this, CurrentPaieMainManager, ids);
          _exclureDSN = true;
          LoadDataSource();
        }
      }
    }

    private void _inclureArrets(object sender, EventArgs e)
    {
      List<GridEXRow> rows = Liste.GetLignesSelectionnees();
      // récup les ids des arrêts à inclure
      List<Guid> ids = new List<Guid>();
      foreach (var gridRow in rows)
      {
        if (gridRow.DataRow is VueSalarieArretTravailDSN ligne)
        {
          ids.Add(ligne.IdArret);
        }
      }

      // Unlike exclusion, there is no confirmation, and the call is made even when no selected row
      // yields an identifier.
      PaieAppelsMainManagerHelper.DSN.InclureArretsTravail(this, CurrentPaieMainManager, ids);

      _inclureDSN = true;
      LoadDataSource();
    }

    /// <summary>
    /// Créé les signalements "Arrêt de travail" pour chaque ligne de la grille sélectionnée
    /// </summary>
    /// <param name="sender">Object qui a déclenché l'évènement</param>
    /// <param name="e">Arguments de l'évènement</param>
    private void _creerDSNArretsTravail(object sender, EventArgs e)
    {
      // The list is not reloaded after creation; only the flag is set when creation succeeds.
      CreerDSNSignalement(NatureDSN.ArretTravail, "Arrêt de travail", Liste, this, CurrentPaieMainManager, ref _nouvellesDSN);
    }

    /// <summary>
    /// Créé les signalements "Reprise" pour chaque ligne de la grille sélectionnée
    /// </summary>
    /// <param name="sender">Object qui a déclenché l'évènement</param>
    /// <param name="e">Arguments de l'évènement</param>
    private void _creerDSNReprises(object sender, EventArgs e)
    {
      CreerDSNSignalement(NatureDSN.RepriseArretTravail, "Reprise", Liste, this, CurrentPaieMainManager, ref _nouvellesDSN);
    }

    /// <summary>
    /// Affichage des lignes exclues en barré
    /// </summary>
    /// <param name="sender">Object</param>
    /// <param name="e">RowLoadEventArgs</param>
    private static void _arretTravailFormattingRow(object sender, RowLoadEventArgs e)
    {
      // Only data records are styled. Non-excluded rows get a null style so that a row reformatted
      // after inclusion loses its strikeout.
      if (e.Row.RowType == RowType.Record)
      {
        if (e.Row.DataRow is VueSalarieArretTravailDSN datarow && datarow.Exclu)
        {
          e.Row.RowStyle = new GridEXFormatStyle
          {
            FontStrikeout = TriState.True,
          };
        }
        else
        {
          e.Row.RowStyle = null;
        }
      }
    }

    internal bool NouvellesDSN
    {
      get { return _nouvellesDSN; }
      set { _nouvellesDSN = value; }
    }
    #endregion

    #region "static methods"
    public static bool AfficheModale(PaieForm owner, int typePeriode, UbiDate dateDebutSelection, UbiDate dateFinSelection)
    {
      using (SignalArretTravailDSN_Liste listeDSN = new SignalArretTravailDSN_Liste(owner, typePeriode, dateDebutSelection, dateFinSelection))
      {
        if (listeDSN == null || listeDSN.IsDisposed)
        {
          return false;
        }

        // Returns true only when the dialog closes with OK and at least one of the four change
        // flags was set. Any other result returns false, and the using block disposes the form.
        if (DialogResult.OK == listeDSN.ShowDialog())
        {
          return listeDSN._nouvellesDSN || listeDSN._suppressionsDSN || listeDSN._exclureDSN || listeDSN._inclureDSN;
        }                
        return false;
      }
    }
    #endregion

    #region Dispose et InitializeComponent
    /// <summary>
    /// Dispose
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer component container, if one exists, before the base class releases
      // the form.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Variable nécessaire au concepteur.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// InitializeComponent
    /// </summary>
    private void InitializeComponent()
    {
      Janus.Windows.GridEX.GridEXLayout Liste_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      _enteteSelectionListeEvnts = new EnteteSelectionListeEvnts();
      this.PnFicheContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Liste)).BeginInit();
      this.PnFiltres.SuspendLayout();
      this.PnContenu.SuspendLayout();
      this.SuspendLayout();
      // 
      // PnFicheContainer
      // 
      this.PnFicheContainer.Size = new System.Drawing.Size(754, 242);
      // 
      // Liste
      // 
      Liste_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
      this.Liste.DesignTimeLayout = Liste_DesignTimeLayout;
      this.Liste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.Liste.Size = new System.Drawing.Size(751, 183);
      this.Liste.TabIndex = 2;
      // 
      // PnFiltres
      // 
      this.PnFiltres.Controls.Add(this._enteteSelectionListeEvnts);
      this.PnFiltres.Location = new System.Drawing.Point(1, 1);
      this.PnFiltres.Size = new System.Drawing.Size(751, 56);
      // 
      // PnContenu
      // 
      this.PnContenu.Size = new System.Drawing.Size(774, 242);
      // 
      // PnActions
      // 
      this.PnActions.Location = new System.Drawing.Point(0, 242);
      this.PnActions.Size = new System.Drawing.Size(774, 50);
      // 
      // _enteteSelectionListeEvnts
      // 
      this._enteteSelectionListeEvnts.Dock = System.Windows.Forms.DockStyle.Fill;
      this._enteteSelectionListeEvnts.Location = new System.Drawing.Point(0, 0);
      this._enteteSelectionListeEvnts.Name = "_enteteSelectionListeEvnts";
      this._enteteSelectionListeEvnts.Size = new System.Drawing.Size(751, 56);
      this._enteteSelectionListeEvnts.TabIndex = 0;
      // 
      // SignalArretTravailDSN_Liste
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(774, 352);
      this.Name = "SignalArretTravailDSN_Liste";
      this.SaveFormSize = true;
      this.Text = "Liste des arrêts de travail";
      this.Titre = "Saisie des arrêts de travail";
      this.PnFicheContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Liste)).EndInit();
      this.PnFiltres.ResumeLayout(false);
      this.PnContenu.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
