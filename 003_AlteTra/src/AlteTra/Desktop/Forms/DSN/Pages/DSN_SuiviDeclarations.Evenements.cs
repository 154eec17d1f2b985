/*
 * Handles the events and grid setup of the declaration tracking page. Most menu and ribbon
 * handlers pass a report type to the shared print routine, or forward to the annul, replace,
 * split, check and import actions. GetListeGroupes builds the tab definitions and, in step,
 * _listeTypesGrille, so each tab index maps to a grid type. NumeroListeInitial, PnFiltresVisible
 * and the detail-checkbox handler read that mapping back. ColonnesAffichees chooses the column set
 * from the current grid type, and the connection button's caption records whether a click connects
 * or disconnects.
 */
using Janus.Data;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using Sage.Common.Tools.Configuration;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Desktop.Forms.DADSU.Import;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.Declarations.Controls;
using AlteTra.Desktop.Forms.Declarations.Pages;
using AlteTra.Desktop.Forms.DSN.Editions;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using static AlteTra.Desktop.WebBrowser.AngularControl;
using AlteTra.Desktop.WebBrowser.SSO;
using AlteTra.HelperSystem.Model;
using AlteTra.Model;
using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;



namespace AlteTra.Desktop.Forms.DSN.Pages
{
  /// <summary>
  /// Page de gestion des DSN
  /// </summary>
  internal partial class DSN_SuiviDeclarations : Ancetre_SuiviDeclarations
  {
    #region Evenements

    /// <summary>
    /// Ribbon command entry point; the menu item VersementItem_Click prints the same report, so a
    /// change of report type here should be mirrored there to keep both entry points alike.
    /// </summary>
    private void BtVersements_Click(object sender, CommandEventArgs e)
    {
      _imprimerDSN(EditionDSN.DSNTypeRapportEnum.VersementsEasyDSN);
    }

    /// <summary>
    /// Same report as the menu item _syntheseDsnMensuelleItem_Click; the two differ only in the
    /// event argument type of the command and the menu item.
    /// </summary>
    private void _btSyntheseDsnMensuelle_Click(object sender, CommandEventArgs e)
    {
      _imprimerDSN(EditionDSN.DSNTypeRapportEnum.SyntheseDSNMensuelle);
    }

    /// <summary>
    /// The ribbon command and imprimerSyntheseMontantsDSNItem_Click below both print the amounts
    /// summary.
    /// </summary>
    private void btImprimerSyntheseMontantsDSN_Click(object sender, CommandEventArgs e)
    {
      _imprimerDSN(EditionDSN.DSNTypeRapportEnum.SyntheseMontantsDsn);
    }

    private void imprimerSyntheseMontantsDSNItem_Click(object sender, EventArgs e)
    {
      _imprimerDSN(EditionDSN.DSNTypeRapportEnum.SyntheseMontantsDsn);
    }

    private void _modifierAssistantItem_Click(object sender, EventArgs e)
    {
      ModifierDeclarations();
    }

    private void _imprimerDSNControlesMetiers_Click(object sender, EventArgs e)
    {
      _imprimerDSN(EditionDSN.DSNTypeRapportEnum.ControlesMetiersDSN);
    }

    private void _imprimerDSNFicheInformationSalarieCNIL_Click(object sender, EventArgs e)
    {
      _imprimerDSN(EditionDSN.DSNTypeRapportEnum.FicheInformationSalarie);
    }

    private void _imprimerDSNComparateurItem_Click(object sender, EventArgs e)
    {
      _imprimerDSN(EditionDSN.DSNTypeRapportEnum.ControleMontantsDSN);
    }

    private void _imprimerDSNCotisationsURSSAFItem_Click(object sender, EventArgs e)
    {
      _imprimerDSN(EditionDSN.DSNTypeRapportEnum.CotisationsUrssafDSN);
    }

    private void _analyseMontantsItem_Click(object sender, EventArgs e)
    {
      _imprimerDSN(EditionDSN.DSNTypeRapportEnum.AnalyseMontants);
    }

    private void VersementItem_Click(object sender, EventArgs e)
    {
      _imprimerDSN(EditionDSN.DSNTypeRapportEnum.VersementsEasyDSN);
    }

    private void _syntheseDsnMensuelleItem_Click(object sender, EventArgs e)
    {
      _imprimerDSN(EditionDSN.DSNTypeRapportEnum.SyntheseDSNMensuelle);
    }

    private void _imprimerDSNItem_Click(object sender, EventArgs e)
    {
      _imprimerDSN(EditionDSN.DSNTypeRapportEnum.RapportDSN);
    }

    private void _imprimerEtatAnnuelPASItem_Click(object sender, EventArgs e)
    {
      _imprimerDSN(EditionDSN.DSNTypeRapportEnum.EtatAnnuelPAS);
    }

    /// <summary>
    /// Sur la sélection des déclarations, appèle la méthode d'annulation/remplacement avec déclarations.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _annuleRemplaceItem_Click(object sender, EventArgs e)
    {
      AnnuleRemplaceDeclaration(null);
    }

    /// <summary>
    /// Sur la sélection des déclarations, appelle la méthode d'annulation.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _annuleItem_Click(object sender, EventArgs e)
    {
      _annulerDeclarations();
    }

    /// <summary>
    /// Lance l'assistant de création d'une DSN rectificative de fractionnement a partir d'une DSN du cahier technique 3
    /// pour corriger la purge des anciennes DSNe qui doivent alors etre DUE
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _creerFractionnementItem_Click(object sender, EventArgs e)
    {
      _creerFractionnementDeclaration();
    }

    private void _coherenceDSNItem_Click(object sender, EventArgs e)
    {
      _coherenceDSN();
    }

    private void _identifiantsEnvois_Click(object sender, EventArgs e)
    {
      var listeDeclarations = GetListeDeclarationsSelectionnees();
      // A null or empty selection returns at once, and a selection of two or more falls through
      // without opening anything, so the dialog opens only for exactly one declaration.
      if (listeDeclarations == null || listeDeclarations.Count <= 0)
      {
        return;
      }

      if (listeDeclarations.Count == 1)
      {
        // The identifiers dialog is built from that single declaration's tracking id; ShowDialog
        // is modal, so the page waits until it closes.
        var idDeclarationSuivi = listeDeclarations[0].IdDeclarationSuivi;

        var listIdentifiantsForm = new DSN_ListIdentifiantsEnvois(this, idDeclarationSuivi);
        listIdentifiantsForm.ShowDialog();

      }
    }

    private void _modifierGrilleEtablissementsItem_Click(object sender, EventArgs e)
    {
      // Establishments and employees use the same grid editor, chosen only by the import class
      // passed in.
      _openGridDeclarations(MainImportHelper.ClassToImport.DSNEtablissement);
    }

    private void _modifierGrilleSalariesItem_Click(object sender, EventArgs e)
    {
      _openGridDeclarations(MainImportHelper.ClassToImport.DSNSalarie);
    }

    private void _repriseHistoriqueItem_Click(object sender, EventArgs e)
    {
      _creerRepriseHistoriqueDeclaration();
    }

    private void _detailMontantsUrssafItem_Click(object sender, EventArgs e)
    {
      _imprimerDSN(EditionDSN.DSNTypeRapportEnum.DetailMontantsDUCS);

    }
    #endregion

    #region Méthodes

    protected override void ColonnesAffichees(PaieGrille grille)
    {
      // Both flags fall back to false when no main manager is loaded, so the DSN column set is
      // then built as if no mixed establishment existed.
      bool possedeEtablissementMixte = CurrentPaieMainManager != null ? DSNPaieHelper.ExisteEtablissementMixte(CurrentPaieMainManager) : false;
      // Unlike the first check, this one is tied to the P23V01 technical version.
      bool possedeEtablissementMixteNouvelleEcheance = CurrentPaieMainManager != null ? DSNPaieHelper.ExisteEtablissementEcheanceMixte(CurrentPaieMainManager, VersionDSN_Cahier.P23V01) : false;

      ListeColonnesGrille listeColonnes = null;

      // Retirement and supplementary-organisation payment grids get their own column sets, which
      // depend on the detail checkbox. Every other grid type uses the DSN set, built from the
      // nature derived from the grid type, the two mixed-establishment flags and the PASRAU mode.
      if (EstGrilleVersementRetraite(typeGrilleCourant))
      {
        listeColonnes = new ListeColonnesVersementsRetraite(ChkAfficheDetail.Checked);
      }
      else if (EstGrilleVersementOC(typeGrilleCourant))
      {
        listeColonnes = new ListeColonnesVersementsOC(ChkAfficheDetail.Checked);
      }
      else
      {
        listeColonnes = new ListeColonnesDSN(GetNatureFromTypeGrille(typeGrilleCourant), possedeEtablissementMixte, possedeEtablissementMixteNouvelleEcheance, DsnPASRAU );
      }

      foreach (InfoColonne colonneInfo in listeColonnes)
      {
        GridEXColumn col = grille.ColumnAdd(colonneInfo);

        // Matching is exact and case-sensitive, so only a column named "Montant" is right-aligned.
        if (colonneInfo.Nom.Equals("Montant"))
        {
          col.TextAlignment = TextAlignment.Far;
        }
      }

      // Declaration grids only: rows whose Initialisee value matches the text "False" from
      // false.ToString() are shown in bold.
      if (!EstGrilleVersementRetraite(typeGrilleCourant) && !EstGrilleVersementOC(typeGrilleCourant))
      {
        GridEXFormatCondition condition = null;
        condition = new Janus.Windows.GridEX.GridEXFormatCondition(grille.RootTable.Columns["Initialisee"], ConditionOperator.Equal, false.ToString());
        if (condition != null)
        {
          condition.FormatStyle.FontBold = TriState.True;
          grille.RootTable.FormatConditions.Add(condition);
        }
      }

    }
    /// <summary>
    /// Position of the current grid type in the list built by GetListeGroupes. Because
    /// TypeGrille.Aucun is added twice, IndexOf returns the first, so Aucun gives index 0, the
    /// all-declarations tab. A type that isn't in the list gives -1; in PASRAU mode only
    /// TypeGrille.PASRAU is present.
    /// </summary>
    protected override int NumeroListeInitial()
    {
      return _listeTypesGrille.IndexOf(typeGrilleCourant);
    }
    #region Groupe

    private void _initGroupeMois(PaieGrille grille)
    {
      GridEXColumn dateCol = grille.RootTable.Columns["Date"];
      // Groups rows by calendar month of the Date column, newest month first; the "MMMM yyyy"
      // format makes each header show the month name and four-digit year, with no prefix text.
      _groupeMois = new GridEXGroup(dateCol, Janus.Windows.GridEX.SortOrder.Descending, GroupInterval.Month);
      _groupeMois.GroupFormatString = "MMMM yyyy";
      _groupeMois.GroupPrefix = "";
      _groupeMois.HeaderCaption = "Mois";
    }

    /// <summary>
    /// Sort rank of a nature label: monthly 0, payment 1, OC payment 2, work stoppage 3, end of
    /// contract 4, history takeover and signal 5, retirement payment 6, null or empty label 6,
    /// anything else 7. Ranks can tie: a null label and a retirement payment both give 6.
    /// </summary>
    private static int _getOrdreNature(string nature)
    {


      if (string.IsNullOrEmpty(nature))
      {
        return 6;
      }


      // The history takeover label is matched as literal text before the enum lookup.
      if (nature == "DSN Reprise d'historiques") return 5;

      // The label is turned back into a NatureDSN member by its display label and cast; any member
      // not listed in the switch falls to rank 7.
      var natureEnum = (NatureDSN)(PaieUbiquisHelper.GetEnumFromLabel(typeof(NatureDSN), nature));
      switch (natureEnum)
      {
        case NatureDSN.Mensuelle:
          return 0;
        case NatureDSN.Versement:
          return 1;
        case NatureDSN.VersementOC:
          return 2;
        case NatureDSN.ArretTravail:
          return 3;
        case NatureDSN.FinContrat:
          return 4;
        case NatureDSN.SignalAmorcage:
          return 5;
        case NatureDSN.VersementRetraite:
          return 6;
        default:
          return 7;
      }
    }

    /// <summary>
    /// Two ranks in PASRAU mode: a label whose first two characters are "14" ranks 1, and every
    /// other label, including null or empty, ranks 0.
    /// </summary>
    private static int _getOrdreNaturePASRAU(string nature)
    {
      if (!string.IsNullOrEmpty(nature))
      {
        if ( nature.Substring(0, 2) == "14"){
          return 1;
        }
      }

      return 0;
    }

    private void _initGroupeNature(PaieGrille grille)
    {
      GridEXColumn natureColonne = grille.RootTable.Columns["NatureLibelle"];
      // If the NatureLibelle column is missing, no comparer is set and _groupeNature keeps
      // whatever value it already had.
      if (natureColonne != null)
      {
        natureColonne.GroupComparer = new _natureGroupComparer( DsnPASRAU );
        _groupeNature = new GridEXGroup(natureColonne);
        _groupeNature.GroupPrefix = "";
        _groupeNature.HeaderCaption = "Nature";
      }
    }

    protected override List<DefinitionGroupe> GetListeGroupes(PaieGrille grille)
    {
      // Both groups are rebuilt from the grid passed in on every call, before the tab list.
      _initGroupeMois(grille);
      _initGroupeNature(grille);

      var liste = new List<DefinitionGroupe>();



      // Each tab added to liste is paired with one grid type added to _listeTypesGrille, so index
      // i of both lists refers to the same tab. Adding one without the other shifts every later
      // index read by NumeroListeInitial, PnFiltresVisible and the detail-checkbox handler.
      _listeTypesGrille = new List<TypeGrille>();
      // Normal mode starts with the all and monthly tabs; PASRAU mode has a single tab that reuses
      // the monthly button, renamed to the PASRAU title.
      if (!DsnPASRAU)
      {
        liste.Add(new DefinitionGroupe(_btDsnToutes, "Toutes les DSN"));
        _listeTypesGrille.Add(TypeGrille.Aucun);
        liste.Add(new DefinitionGroupe(_btDsnMensuelles, "DSN Mensuelles"));
        _listeTypesGrille.Add(TypeGrille.DSNMensuelle);
      }
      else
      {
        _btDsnMensuelles.Text = TitreOngletPASRAU;
        liste.Add(new DefinitionGroupe(_btDsnMensuelles, TitreOngletPASRAU));
        _listeTypesGrille.Add(TypeGrille.PASRAU);
      }
      if (!DsnPASRAU)
      {
        liste.Add(new DefinitionGroupe(_btDsnArretsTravail, "DSN Arrêts de travail"));
        _listeTypesGrille.Add(TypeGrille.ArretTravail);
        liste.Add(new DefinitionGroupe(_btDsnFinsContrat, "DSN Fins de contrat"));
        _listeTypesGrille.Add(TypeGrille.FinContrat);

        liste.Add(new DefinitionGroupe(_btDsnHistoriques, "DSN Reprises d'historiques"));
        _listeTypesGrille.Add(TypeGrille.RepriseHistorique);

        // For the brand value tested here, the variable-data bootstrap tab is omitted and the
        // later indices shift down by one. Otherwise, normal mode gives: 0 all, 1 monthly, 2 work
        // stoppage, 3 end of contract, 4 history, 5 bootstrap, 6 payments, 7 retirement payments,
        // 8 OC payments, 9 tracking.
        if (PaieSettings.Marque != TypeMarque.Ciel)
        {
          liste.Add(new DefinitionGroupe(_btDsnAmorcageDonnees, "DSN Amorçages données variables"));
          _listeTypesGrille.Add(TypeGrille.AmorcageDonneesVariables);
        }

        liste.Add(new DefinitionGroupe(_btDsnVersements, "Versements"));
        _listeTypesGrille.Add(TypeGrille.Versement);


        liste.Add(new DefinitionGroupe(_btDsnVersementsRetraite, "Versements Retraite"));
        _listeTypesGrille.Add(TypeGrille.VersementRetraite);

        liste.Add(new DefinitionGroupe(_btDsnVersementsOC, "Versements Organismes Complémentaires"));
        _listeTypesGrille.Add(TypeGrille.VersementOC);

        // The tracking tab is also mapped to TypeGrille.Aucun, so by grid type it can't be told
        // apart from the all-declarations tab.
        liste.Add(new DefinitionGroupe(_btDsnSuivi, "Suivi des DSN envoyées"));
        _listeTypesGrille.Add(TypeGrille.Aucun);

        // The clear-token button depends on the Debug.ShowClearToken configuration value, and this
        // is only set outside PASRAU mode.
        _btnClearToken.Visible = SctConfiguration.GetBooleanValue("Debug.ShowClearToken");
      }
      // The monthly button is styled in both modes because PASRAU reuses it. The other buttons are
      // styled in normal mode and hidden in PASRAU mode, and the bootstrap button is also hidden
      // for the brand excluded above.
      DesignOngletNiveau1(_btDsnMensuelles);

      if (!DsnPASRAU)
      {
        DesignOngletNiveau1(_btDsnArretsTravail);
        DesignOngletNiveau1(_btDsnFinsContrat);
        DesignOngletNiveau1(_btDsnHistoriques);
        DesignOngletNiveau1(_btDsnToutes);
        DesignOngletNiveau1(_btDsnSuivi);
        DesignOngletNiveau1(_btDsnVersements);
        if (PaieSettings.Marque == TypeMarque.Ciel)
        {
          _btDsnAmorcageDonnees.Visible = false;

        }
        else
        {
          DesignOngletNiveau1(_btDsnAmorcageDonnees);
        }
      }
      else
      {
        _btDsnArretsTravail.Visible = false;
        _btDsnFinsContrat.Visible = false;

        _btDsnHistoriques.Visible = false;

        _btDsnToutes.Visible = false;
        _btDsnSuivi.Visible = false;
        _btDsnVersements.Visible = false;

        _btDsnAmorcageDonnees.Visible = false;
      }
      return liste;
    }

    protected override void SelectTitre(PaieButton btSender)
    {
      var codeclient = UbiApplicationData.GetUserStringSetting("CodeClient", string.Empty);
      String titre = null;

      Dictionary<PaieButton, string> dico = GetListTitres();
      // Buttons without an entry in GetListTitres leave the title and the checked states
      // unchanged.
      if (dico.TryGetValue(btSender, out titre))
      {
        // The tracking tab is skipped while no client code is stored in the user settings.
        // Clicking it then changes neither the left title nor which button is checked; any other
        // titled button is applied normally.
        if (!string.IsNullOrEmpty(codeclient) || !titre.Equals("Suivi des DSN envoyées" ))
        {
          SetTitreGauche(titre);
          foreach (var bouton in dico.Keys)
          {
            // Exactly one button ends up checked: the one that was clicked.
            bouton.Checked = bouton == btSender;
          }
        }

      }
    }
    #endregion
    #endregion



    private void _dsnCtlItem_Click(object sender, EventArgs e)
    {
      _dsnCtlControle();
    }

    private void _dsnFPOCItem_Click(object sender, EventArgs e)
    {
      _dsnFPOCControle();
    }

    private void _dsneCtlItem_Click(object sender, EventArgs e)
    {
      _DsnECtlControle(null);
    }

    private void _btEvenementsDSN_DropDownOpening(object sender, CommandCancelEventArgs e)
    {
      // Runs each time the drop-down opens, so its entries follow the declaration that is current
      // at that moment.
      FiltreActionsSpecifiques(GetCurrentDeclaration(), false);
    }



    public void OnDisconnect()
    {
    }


    private void _btDsnSuivi_Click(object sender, EventArgs e)
    {
      SuiviFlux(this, OnDisconnect);
    }


    private void _btnClearToken_Click(object sender, EventArgs e)
    {
      // Reachable only when Debug.ShowClearToken enabled the button in GetListeGroupes.
      SSOConnectHelper.ClearToken();
    }

    private void InitSso()
    {
      // Connection controls appear only when PiloteAzure holds for the current manager and the
      // page is not in PASRAU mode; otherwise the connect button, the tracking tab and the
      // identifiers item are all hidden.
      if (PaieSettings.PiloteAzure(CurrentPaieMainManager) && !DsnPASRAU)
      {
        btConnexionEdi.Visible = !HelperSystemConfig.IsDsOnline;
        _btDsnSuivi.Visible = true;
        _identifiantsEnvois.Visible = !DsnPASRAU;
        var codeclient = UbiApplicationData.GetUserStringSetting("CodeClient", string.Empty);
        // The token check here passes true as its first argument, while the connect click passes
        // false. If registration is open or the check succeeds, the caption becomes the disconnect
        // text, which btConnexionEdi_Click reads as the connected state.
        var accesToken = SSOConnectHelper.ControlAccesToken(true, codeclient);
        if (SSOConnectHelper.OpenRegistration || (accesToken?.Success == true))
        {
          btConnexionEdi.Text = "Déconnexion Sage EDI";
        }
      }
      else
      {
        btConnexionEdi.Visible = false;
        _btDsnSuivi.Visible = false;
        _identifiantsEnvois.Visible = false;
      }
    }

    private void DisconnectEDI()
    {
      // Clears the token, then restores the caption that btConnexionEdi_Click treats as not
      // connected.
      SSOConnectHelper.ClearToken();
      btConnexionEdi.Text = "Sage EDI";
     

    }

    private void btConnexionEdi_Click(object sender, CommandEventArgs e)
    {
      // The all-declarations tab is selected first, whether this click connects or disconnects.
      _btDsnToutes.PerformClick();
      // The caption holds the state. If it doesn't start with the connect text, the session counts
      // as connected and the click disconnects. Example: after InitSso set the disconnect caption,
      // one click clears the token and puts back the connect caption; the next click runs the
      // token check.
      if (!btConnexionEdi.Text.StartsWith("Sage EDI"))
      {
        DisconnectEDI();
        return;
      }

      var codeclient = UbiApplicationData.GetUserStringSetting("CodeClient", string.Empty);
      var accesToken = SSOConnectHelper.ControlAccesToken(false, codeclient);
      // A failed or null check leaves the connect caption, so the next click tries again.
      if (accesToken?.Success == true)
      {
        btConnexionEdi.Text = "Déconnexion Sage EDI";
      }
    }

    protected override bool PnFiltresVisible(int numeroListe)
    {
      // numeroListe indexes _listeTypesGrille, so it must come from the tab order built in
      // GetListeGroupes; the filter panel is hidden only for the two payment grid types.
      TypeGrille typeGrille = _listeTypesGrille[numeroListe];
      return !EstGrilleVersementRetraite(typeGrille) && !EstGrilleVersementOC(typeGrille);
    }

    protected override void CkAfficheDetail_CheckedChanged(object sender, EventArgs e)
    {
      _reloadGrille();
      // The layout is saved under the grid type plus the negated checkbox state, which is the
      // state before this toggle. Example: unchecking detail on the OC payment grid gives Checked
      // false, so the key is "VersementOC" followed by "True".
      string cleLayout = typeGrilleCourant.ToString();
      cleLayout += (!ChkAfficheDetail.Checked).ToString();
      SaveUserLayout(cleLayout);
      // All columns are dropped so that AfterMenuChanged rebuilds the grid with the column set for
      // the new detail state.
      DeleteColonnesGrille();
      // Resolves to the retirement payment tab for that grid type and to the OC payment tab for
      // any other type.
      int indiceTypeGrille = GetIndiceTypeGrilleFromListeTypeGrille();
      AfterMenuChanged(_grilleDeclarations, indiceTypeGrille, false);
      // The group stored for that tab, if there is one, is re-added after the rebuild.
      if (_listeGroupes[indiceTypeGrille].Groupe != null)
      {
        _grilleDeclarations.RootTable.Groups.Add(_listeGroupes[indiceTypeGrille].Groupe);
      }

      // For payment grids, the Selector column is removed after the columns are rebuilt.
      if (EstGrilleVersementOC(typeGrilleCourant) || EstGrilleVersementRetraite(typeGrilleCourant))
      {
        DelateSelectorColonne();
      }
    }

    private void DelateSelectorColonne()
    {
      // Does nothing when the grid has no Selector column.
      GridEXColumn selectorColonne = _grilleDeclarations.RootTable.Columns["Selector"];
      if (selectorColonne != null)
      {
        _grilleDeclarations.RootTable.Columns.Remove(selectorColonne);
      }
    }

    private int GetIndiceTypeGrilleFromListeTypeGrille()
    {
      int indice;
      if (EstGrilleVersementRetraite(typeGrilleCourant))
      {
        indice = _listeTypesGrille.FindIndex(x => x == TypeGrille.VersementRetraite);
      }
      else
      {
        indice = _listeTypesGrille.FindIndex(x => x == TypeGrille.VersementOC);
      }
      return indice;
    }

    private void DeleteColonnesGrille()
    {
      GridEXColumnCollection colonnes = _grilleDeclarations.RootTable.Columns;
      // Removing from last to first keeps the indices still to be visited valid as the collection
      // shrinks.
      for (int i = colonnes.Count - 1; i >= 0; i--)
      {
        if (colonnes[i] != null)
        {
          _grilleDeclarations.RootTable.Columns.Remove(colonnes[i]);
        }
      }
    }

    private void InitGroupsVersementWithDetail()
    {
      // Only for the two payment grid types. One group is built for each column present, each with
      // no prefix; the period group sorts newest first. A missing column leaves its group field
      // unchanged.
      if (EstGrilleVersementOC(typeGrilleCourant) || EstGrilleVersementRetraite(typeGrilleCourant))
      {
        GridEXColumn periodeColonne = _grilleDeclarations.RootTable.Columns["PeriodeDeclarationDSN"];
        if (periodeColonne != null)
        {
          _groupePeriodeDeclarationDSN = new GridEXGroup(periodeColonne);
          _groupePeriodeDeclarationDSN.GroupPrefix = "";
          _groupePeriodeDeclarationDSN.HeaderCaption = "Déclaration Cotisations";
          _groupePeriodeDeclarationDSN.SortOrder = Janus.Windows.GridEX.SortOrder.Descending;
        }

        GridEXColumn etablissementColonne = _grilleDeclarations.RootTable.Columns["EtablissementDeclare"];
        if (etablissementColonne != null)
        {
          _groupeEtablissementDeclare = new GridEXGroup(etablissementColonne);
          _groupeEtablissementDeclare.GroupPrefix = "";
          _groupeEtablissementDeclare.HeaderCaption = "Etablissement Déclaré";
        }

        GridEXColumn typeOrganismeColonne = _grilleDeclarations.RootTable.Columns["TypeOrganisme"];
        if (typeOrganismeColonne != null)
        {
          _groupeTypeOrganisme = new GridEXGroup(typeOrganismeColonne);
          _groupeTypeOrganisme.GroupPrefix = "";
          _groupeTypeOrganisme.HeaderCaption = "Type Organisme";
        }

        GridEXColumn idOpsColonne = _grilleDeclarations.RootTable.Columns["IdOPS"];
        if (idOpsColonne != null)
        {
          _groupeIdOps = new GridEXGroup(idOpsColonne);
          _groupeIdOps.GroupPrefix = "";
          _groupeIdOps.HeaderCaption = "Id Ops";
        }

        GridEXColumn refContratColonne = _grilleDeclarations.RootTable.Columns["ReferenceContrat"];
        if (refContratColonne != null)
        {
          _groupeRefContrat = new GridEXGroup(refContratColonne);
          _groupeRefContrat.GroupPrefix = "";
          _groupeRefContrat.HeaderCaption = "Reference Contrat";
        }
      }
    }

    private void btnVersements_Click(object sender, CommandEventArgs e)
    {
      DSNListeCotisationEtablissement.AfficheModale(this);
    }

    private void btnRegularisations_Click(object sender, CommandEventArgs e)
    {
      // The regularisations list is limited to the range between the From and To period pickers,
      // converted to UbiDate, and also receives the new rubric-codification flag.
      ListeRegularisations.AfficheModale(this, new UbiDate(DpPeriodeDe.Value), new UbiDate(DpPeriodeA.Value), IsVersionNewCodificationRubriquePaiePME());
    }

    private void btBeneficiaires_Click(object sender, CommandEventArgs e)
    {
      BeneficiairesDADSU.AfficheModale(this);
    }

    private void btHonoraires_Click(object sender, CommandEventArgs e)
    {
      HonorairesDADSU.AfficheModale(this);
    }

    private void btImportBeneficiaires_Click(object sender, CommandEventArgs e)
    {
      // Beneficiaries and fees share the import wizard; only the import class differs.
      ImportWizard.AfficheModale(MainImportHelper.ClassToImport.Beneficiaire, this);
    }

    private void btImportHonoraires_Click(object sender, CommandEventArgs e)
    {
      ImportWizard.AfficheModale(MainImportHelper.ClassToImport.Honoraire, this);
    }

    private void _switchCTItem_Click(object sender, EventArgs e)
    {
      // After confirmation, only the current declaration is handled, and only if it is a monthly
      // DSN; any other case returns without a message.
      if (PaieMessageBoxHelper.PaieMessageBoxYesNo(this, "La norme de cette déclaration va être changée en norme CT2025. Puis la déclaration sera actualisée.\r\n\r\nConfirmez-vous le traitement ?") == DialogResult.Yes)
      {
        var vueDsn = GetCurrentDeclaration() as VueDSN;
        if (vueDsn == null)
        {
          return;
        }

        var dsnMensuelle = vueDsn.GetDSN() as IDSNMensuelle;
        if (dsnMensuelle == null)
        {
          return;
        }

        bool miseAJourReussie = false;
        // The version change is committed inside a transaction. It counts as successful only when
        // ShowErrors reports nothing, and only then is the DSN refreshed.
        using (var transaction = new UbiTransactionScope(CurrentPaieMainManager))
        {
          dsnMensuelle.Version = VersionDSN.P25V01;
          var erreurs = new UbiErrorContainer();
          transaction.Commit(erreurs, true);
          if (!PaieErreursPage.ShowErrors("Mise à jour du cahier technique", erreurs, this))
          {
            miseAJourReussie = true;
          }
        }

        if (miseAJourReussie)
        {
          try
          {
            // Refresh is turned off during the update and turned back on in the finally block, so
            // an exception from ActualiserDSNs still re-enables it.
            DesactiveRefresh();
            // Only this declaration's tracking id is refreshed, not the whole selection.
            PaieAppelsMainManagerHelper.DSN.ActualiserDSNs(this, CurrentPaieMainManager, new List<Guid> { vueDsn.IdDeclarationSuivi });
          }
          finally
          {
            ActiveRefresh(true, true);
          }
        }
      }
    }

    /// <summary>
    /// Nettoyage des ressources utilisées.
    /// </summary>
    /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Owned components are released only on an explicit Dispose call (disposing true), and the
      // base class always runs afterwards.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

  }
}
