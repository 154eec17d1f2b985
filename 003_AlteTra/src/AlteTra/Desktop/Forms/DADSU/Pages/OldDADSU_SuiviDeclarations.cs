/*
 * A ribbon page that lists payroll declarations of one message kind, either employer attestations
 * or DADSU, in a Janus grid, filtered by two status check boxes. Ribbon buttons, context-menu
 * items and grid events all lead to a shared set of private action methods, and most of those open
 * other pages through MDIParentForm.Navigate. _remplitListe rebinds the grid: it turns the check
 * boxes into a filter and asks the declaration manager for rows, using a script chosen by
 * _ecranMessage; most actions call it again afterwards so the grid shows their changes. Actions
 * work either on the current row, or on the checked rows with the highlighted records as fallback.
 * Deletions and status changes run inside a UbiTransactionScope and report their errors through
 * PaieErreursPage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using Sage.Common.Tools.Configuration;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Binding;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
/// <summary>
/// Besides the ribbon page base, implements the COM page contract through Actualise and Resizable.
/// </summary>
internal class OldDADSU_SuiviDeclarations : PaieRibbonPage, AlteTra.Desktop.COM.IPaieCOMPage
{
    /// <summary>
    /// Fixed at construction. It sets the window title, picks the query script, decides whether the
    /// Honoraires grid entry is hidden, and is passed on to the assistant, editor and grid pages.
    /// </summary>
    readonly AlteTra.Model.DeclarationDADSU.MessageDADSU _ecranMessage;
    /// <summary>
    /// Current grouping mode of the list. Its default is Aucune (0), so the constructor's _setListe
    /// call with Aucune stops at the equality check and changes nothing.
    /// </summary>
    _typeListeEnum _typeListe;
    readonly GridEXGroup _groupeTaches;
    readonly GridEXGroup _groupeDates;
    readonly GridEXGroup _groupeTypes;
    readonly GridEXGroup _groupeSalaries;

    /// <summary>
    /// Container that owns the context menu and binding source; Dispose releases it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private ContextMenuStrip _contextMenu;
    private ToolStripMenuItem _creerItem;
    private ToolStripMenuItem _modifierItem;
    private ToolStripMenuItem _envoyerItem;
    private ToolStripMenuItem _imprimerItem;
    private ToolStripMenuItem _supprimerItem;
    private ToolStripMenuItem _annuleRemplaceItem;
    /// <summary>
    /// Binding source behind _grilleDADSUs; _remplitListe replaces its DataSource on every refresh.
    /// </summary>
    private UbiBindingSource _listeDADSUs;
    private RibbonGroup _rbGroupDSIJ;
    private RibbonGroup _rbGroupOutils;
    private ButtonCommand _btEnvoyer;
    private ButtonCommand _btImprimer;
    private ButtonCommand _btSupprimer;
    private ButtonCommand _btCreer;
    private ButtonCommand _btParametrageDeclarations;
    private PaieGrille _grilleDADSUs;
    private ButtonCommand _btSuiviDossiers;
    private SeparatorCommand separatorCreer;
    private ToolStripSeparator _toolStripSep_Gestion;
    private PaiePanelNew _pnFiltres;
    private PaieCheckBox _ckEnvoyees;
    private PaieCheckBox _ckEnCours;
    private PaieLabelNew _lbFiltre;
    private ToolStripSeparator _toolStripSep_Marquage;
    private ToolStripMenuItem _marquerNouvelleItem;
    private ToolStripMenuItem _marquerNonNouvelleItem;
    private ToolStripMenuItem _marquerTermineeItem;
    private ToolStripMenuItem _marquerNonTermineeItem;
    private ToolStripMenuItem _selectionnerItem;
    private SeparatorCommand separatorCommand1;
    private ToolStripMenuItem _marquerEnvoyeeItem;
    private ToolStripMenuItem _marquerNonEnvoyeeItem;
    private SeparatorCommand separatorCommand2;
    private ButtonCommand _btComplementaire;
    private ButtonCommand _btAnnuleRemplace;
    private ButtonCommand _btFractionnement;
    private ToolStripMenuItem _complementaireItem;
    private ToolStripMenuItem _fractionnementItem;
    private DropDownCommand _btModifierMenu;
    private DropDownCommand _btModifierFiche;
    private DropDownCommand _btModifierListe;
    private DropDownCommand _btModifierTraitement;
    private DropDownCommand _btModifierEditeur;
    private ButtonCommand _btParametrageCalculs;
    private ButtonCommand _btImporter;
    private DropDownCommand _btGestionHonoraires;
    private DropDownCommand _btHonoraires;
    private DropDownCommand _btBeneficiaires;
    private DropDownCommand _btImportPnm;
    private DropDownCommand _ddCmdImportBeneficiaires;
    private DropDownCommand _ddImportHonoraires;
    private DropDownCommand _ddGridEtablissements;
    private DropDownCommand _ddGridSalaries;
    private DropDownCommand _ddGridHonoraires;
    private Button _btAucune;

    public string FluxPopulation { get; set; }

    /// <summary>
    /// Public refresh. Reloads the list without a row to reposition on, then re-evaluates whether
    /// the Create button is enabled.
    /// </summary>
    public void Actualise()
    {
        _remplitListe(null);
        _filtreActions();
    }

    public bool Resizable { get { return true; } }

    /// <summary>
    /// Private parameterless constructor; chains with no declaration, no employee, the message
    /// value 0 and no owner.
    /// </summary>
    OldDADSU_SuiviDeclarations() : this(null, null, 0, null)
    { }

    /// <summary>
    /// Opens the page without preselecting a declaration.
    /// </summary>
    public OldDADSU_SuiviDeclarations(AlteTra.Model.DeclarationDADSU.MessageDADSU ecranMessage, AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner) : this(null, null, ecranMessage, owner)
    { }

    /// <summary>
    /// Main constructor. The order of steps matters: controls must exist before they are
    /// configured, the grid columns before the list is filled, and the list before a given
    /// declaration is opened over it.
    /// </summary>
    public OldDADSU_SuiviDeclarations(Guid? idDADSU, ISalarie salarie, AlteTra.Model.DeclarationDADSU.MessageDADSU ecranMessage, PaieForm owner) : base(owner)
    {
        // Creates every control field; any access to _ckEnvoyees, _grilleDADSUs and the others
        // before this would hit null.
        InitializeComponent();

        _ecranMessage = ecranMessage;
        if (ecranMessage == AlteTra.Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur)
            Text = "Suivi des attestations employeurs";
        else
            Text = "Suivi des DADSU";

        Width = CstDesign.MainFormWidth;
        Height = CstDesign.MainFormHeight;

        // Each assignment raises CheckedChanged, which refills the list. The first runs with En
        // cours still unticked, so it gives the Envoyees filter; the second gives Toutes.
        _ckEnvoyees.Checked = true;
        _ckEnCours.Checked = true;

        _btModifierMenu.LargeIcon = CstIcons.Modifier;
        _btCreer.LargeIcon = CstIcons.Creer;
        _btEnvoyer.LargeIcon = CstIcons.Envoyer;
        _btSupprimer.LargeIcon = CstIcons.Supprimer;
        _btImprimer.LargeIcon = CstIcons.Imprimer;
        _btParametrageDeclarations.LargeIcon = CstIcons.Parametres;
        _btParametrageCalculs.LargeIcon = CstIcons.ParametrageCalculs;
        _btImporter.LargeIcon = CstIcons.Importer;
        _btSuiviDossiers.LargeIcon = CstIcons.Dossiers;
        _btGestionHonoraires.LargeIcon = CstIcons.Honoraires;

        // Columns and format conditions must exist before rows are bound by _remplitListe.
        _initialiseGrille();
        _initialiseGroupes();
        _setListe(_typeListeEnum.Aucune, null, false);
        _remplitListe(idDADSU);
        _filtreActions();

        // A given id opens that declaration read-only (Consultation). The Paie.UseGridMode
        // setting, false by default, chooses GridEdition over AssistantDADSU.
        if (idDADSU != null)
        {
            if (SctConfiguration.GetBooleanValue("Paie.UseGridMode", false))
            {
                MDIParentForm.Navigate(this, typeof(GridEdition), true, new object[] { PaieAssistantHelper.ModeOuvertureEnum.Consultation, idDADSU }, this);
            }
            else
            {

                MDIParentForm.Navigate(this, typeof(AssistantDADSU), true, new object[] { PaieAssistantHelper.ModeOuvertureEnum.Consultation, idDADSU }, this);
            }
            return;
        }
    }

    /// <summary>
    /// Rebinds the grid to a fresh query each time. With no main manager, or with both boxes
    /// unticked, the data source becomes null and the grid shows no rows.
    /// </summary>
    void _remplitListe(Guid? currentIdDADSU)
    {
        // Both boxes ticked list every declaration, one box those of its status, none of them nothing.
        DeclarationsHelper.FiltreEnum filtre = _ckEnCours.Checked ? (_ckEnvoyees.Checked ? DeclarationsHelper.FiltreEnum.Toutes : DeclarationsHelper.FiltreEnum.Encours)
                                                                  : (_ckEnvoyees.Checked ? DeclarationsHelper.FiltreEnum.Envoyees : DeclarationsHelper.FiltreEnum.Aucune);
        if (CurrentPaieMainManager != null && filtre != DeclarationsHelper.FiltreEnum.Aucune)
        {
            // The same filter value is turned into a query script by one of two CstDADSU builders,
            // depending on the page's message kind.
            if (_ecranMessage == AlteTra.Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur)
                _listeDADSUs.DataSource = CurrentPaieMainManager.DeclarationDADSUManager.GetDADSUs(AlteTra.Model.DeclarationDADSU.CstDADSU.ScriptEgalAttestationEmployeur(filtre), null, null);
            else
                _listeDADSUs.DataSource = CurrentPaieMainManager.DeclarationDADSUManager.GetDADSUs(AlteTra.Model.DeclarationDADSU.CstDADSU.ScriptEgalDADSU(filtre), null, null);
        }
        else
        {
            _listeDADSUs.DataSource = null;
        }

        // Runs after every rebind, whichever branch set the data source.
        _grilleDADSUs.AddSelectorColumn();
    }

    /// <summary>
    /// Given to the grid as its DataReload delegate in _initialiseGrille, so the grid's Actualiser
    /// action refills the list the same way as the check boxes do.
    /// </summary>
    void _reloadGrille()
    {
        _remplitListe(null);
    }

    /// <summary>
    /// Create is enabled only when a main manager is loaded and its dossier has a principal
    /// establishment. For attestations the Honoraires grid entry is hidden; nothing here shows it
    /// again, since _ecranMessage never changes.
    /// </summary>
    void _filtreActions()
    {
        if (CurrentPaieMainManager == null
            || CurrentPaieMainManager.DossierManager.EtablissementPrincipal == null)
        {
            _btCreer.Enabled = false;
        }
        else
        {
            _btCreer.Enabled = true;
        }

        if (_ecranMessage == AlteTra.Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur)
        {
            _ddGridHonoraires.Visible = false;
        }
    }

    /// <summary>
    /// Only record rows carry a declaration. Null rows, group headers and totals rows give null, so
    /// every caller checks the result.
    /// </summary>
    AlteTra.Model.DeclarationDADSU.IDADSU _getDADSUFromRow(GridEXRow row)
    {
        if (row != null && row.RowType == RowType.Record)
            return row.DataRow as AlteTra.Model.DeclarationDADSU.IDADSU;
        return null;
    }

    AlteTra.Model.DeclarationDADSU.IDADSU _getCurrentDADSU()
    {
        return _getDADSUFromRow(_grilleDADSUs.CurrentRow);
    }

    /// <summary>
    /// Checked rows take priority. The highlighted record rows are used only when no row is
    /// checked. Example: 2 checked rows and 5 highlighted rows return just the 2 checked ones.
    /// </summary>
    List<GridEXRow> _getLignesSelectionnees()
    {
        List<GridEXRow> l_lignes = new List<GridEXRow>();
        l_lignes.AddRange(_grilleDADSUs.GetCheckedRows());
        if (l_lignes.Count == 0)
        {
            foreach (GridEXSelectedItem l_item in _grilleDADSUs.SelectedItems)
            {
                if (l_item.RowType == RowType.Record)
                    l_lignes.Add(l_item.GetRow());
            }
        }
        return l_lignes;
    }

    /// <summary>
    /// The popup creates the declaration. On OK the new id is opened in Modification mode and the
    /// list is refilled; on cancel nothing changes.
    /// </summary>
    void _creerDeclaration()
    {
        DADSU_CreationPopup popup = new DADSU_CreationPopup(_ecranMessage, this);
        if (popup.ShowDialog() == DialogResult.OK)
        {
            MDIParentForm.Navigate(this, typeof(AssistantDADSU), true, new object[] { PaieAssistantHelper.ModeOuvertureEnum.Modification, popup.IdDADSU, _ecranMessage }, this);
            _remplitListe(popup.IdDADSU);
        }
    }

    /// <summary>
    /// A declaration with status Envoyee opens read-only in Consultation mode and the list is not
    /// refilled. Any other status opens in Modification mode and the list is refilled afterwards.
    /// </summary>
    void _modifierDeclaration()
    {
        AlteTra.Model.DeclarationDADSU.IDADSU l_dadsu = _getCurrentDADSU();
        if (l_dadsu != null)
        {
            if (l_dadsu.Statut != AlteTra.Model.DeclarationDADSU.StatutDADSU.Envoyee)
            {
                MDIParentForm.Navigate(this, typeof(AssistantDADSU), true, new object[] { PaieAssistantHelper.ModeOuvertureEnum.Modification, l_dadsu.InstanceId, _ecranMessage }, this);
                _remplitListe(null);
                return;
            }
            MDIParentForm.Navigate(this, typeof(AssistantDADSU), true, new object[] { PaieAssistantHelper.ModeOuvertureEnum.Consultation, l_dadsu.InstanceId, _ecranMessage }, this);
        }
    }

    /// <summary>
    /// Opens the current declaration in EditeurDADSU. As in _modifierDeclaration, the list is
    /// refilled only for declarations not yet sent.
    /// </summary>
    void _modifierDeclarationParEditeur()
    {
        AlteTra.Model.DeclarationDADSU.IDADSU l_dadsu = _getCurrentDADSU();
        if (l_dadsu != null)
        {
            MDIParentForm.Navigate(this, typeof(EditeurDADSU), true, new object[] { l_dadsu.InstanceId, _ecranMessage }, this);
            if (l_dadsu.Statut != AlteTra.Model.DeclarationDADSU.StatutDADSU.Envoyee)
                _remplitListe(null);
        }
    }

    void _envoyerDeclaration(AlteTra.Model.DeclarationDADSU.IDADSU dadsu)
    {
              
    }

    void _envoyerDeclarations()
    {
        foreach (GridEXRow l_row in _getLignesSelectionnees())
        {
            _envoyerDeclaration(_getDADSUFromRow(l_row));
        }
    }

    MemoryStream _imprimerDeclaration(AlteTra.Model.DeclarationDADSU.IDADSU dadsu)
    {
        return null;
    }

    void _imprimerDeclarations()
    {
        MemoryStream l_baseStream = new MemoryStream();
        foreach (GridEXRow l_row in _getLignesSelectionnees())
        {
            _getDADSUFromRow(l_row);
        }
        EditionHelper.AfficherPDF(l_baseStream, "DADSU");
    }

    /// <summary>
    /// The confirmation text depends on the count. One row asks about "cette déclaration"; 3 rows
    /// ask about "des 3 déclarations sélectionnées".
    /// </summary>
    void _supprimerDeclarations()
    {
        List<GridEXRow> l_lignes = _getLignesSelectionnees();
        string msg = "Confirmez-vous la suppression de cette déclaration ?";
        if (l_lignes.Count > 1)
            msg = string.Format("Confirmez-vous la suppression des {0} déclarations sélectionnées ?", l_lignes.Count);
        if (l_lignes != null && PaieMessageBoxHelper.PaieMessageBoxYesNo(this, msg, "Suppression ...") == DialogResult.Yes)
        {
            // All deletions share one transaction, so they are committed together by the single
            // Commit below.
            using (UbiTransactionScope l_transaction = new UbiTransactionScope(CurrentPaieMainManager))
            {
                List<UbiError> l_erreurs = new List<UbiError>();
                foreach (GridEXRow l_row in l_lignes)
                {
                    var l_dadsu = _getDADSUFromRow(l_row);
                    // Only declarations that are not yet sent are deleted; rows with no
                    // declaration are skipped.
                    if (l_dadsu != null)
                    if (l_dadsu.Statut != AlteTra.Model.DeclarationDADSU.StatutDADSU.Envoyee)
                        l_dadsu.Delete();
                    // Each sent declaration becomes an error that names its Libelle, instead of
                    // being deleted.
                    if (l_dadsu != null)
                    if (l_dadsu.Statut == AlteTra.Model.DeclarationDADSU.StatutDADSU.Envoyee)
                        l_erreurs.Add(new UbiError(UbiError.SeverityEnum.Error, null, null, "La déclaration \"" + l_dadsu.Libelle + "\" est envoyée, elle ne peut être supprimée."));
                }
                UbiErrorContainer l_container = new UbiErrorContainer();
                // The commit's own errors go into the container first. The refusals collected
                // above are appended after it, so a single error page shows both.
                l_transaction.Commit(l_container, true);
                foreach (UbiError l_erreur in l_erreurs)
                    l_container.Add(l_erreur);
                PaieErreursPage.ShowErrors("Suppression des déclarations", l_container, this);
            }
            // Runs after the transaction scope is disposed, so the grid reloads only once the
            // commit is done.
            _remplitListe(null);
        }
    }

    void _complementaireDeclaration()
    {
        AlteTra.Model.DeclarationDADSU.IDADSU l_dadsu = _getCurrentDADSU();
        if (l_dadsu != null)
        {
            PaieMessageBoxHelper.PaieMessageBoxYesNo(this, "Confirmez-vous la création d'une déclaration complémentaire pour cette déclaration ?", "Création d'une déclaration rectificative ...");
        }
    }

    void _annulerRemplaceDeclaration()
    {
        AlteTra.Model.DeclarationDADSU.IDADSU l_dadsu = _getCurrentDADSU();
        if (l_dadsu != null)
        {
            PaieMessageBoxHelper.PaieMessageBoxYesNo(this, "Confirmez-vous la création d'une déclaration annule et remplace pour cette déclaration ?", "Création d'une déclaration rectificative ...");
        }
    }

    void _fractionnementDeclaration()
    {
        AlteTra.Model.DeclarationDADSU.IDADSU l_dadsu = _getCurrentDADSU();
        if (l_dadsu != null)
        {
            PaieMessageBoxHelper.PaieMessageBoxYesNo(this, "Confirmez-vous la création d'une déclaration fractionnement pour cette déclaration ?", "Création d'une déclaration rectificative ...");
        }
    }

    void _marquerNouvelle(bool nouvelle, AlteTra.Model.DeclarationDADSU.IDADSU dadsu)
    {
    }

    void _marquerNouvelles(bool nouvelle)
    {
        foreach (GridEXRow l_row in _getLignesSelectionnees())
        {
            _marquerNouvelle(nouvelle, _getDADSUFromRow(l_row));
        }
        _remplitListe(null);
    }

    void _marquerTerminee(bool terminee, AlteTra.Model.DeclarationDADSU.IDADSU dadsu)
    {
    }

    void _marquerTerminees(bool terminee)
    {
        foreach (GridEXRow l_row in _getLignesSelectionnees())
        {
            _marquerTerminee(terminee, _getDADSUFromRow(l_row));
        }
        _remplitListe(null);
    }

    /// <summary>
    /// Does nothing for a null declaration or one already at the target status. Otherwise each
    /// declaration gets its own transaction, commit and error page.
    /// </summary>
    void _marquerEnvoyee(AlteTra.Model.DeclarationDADSU.StatutDADSU statut, AlteTra.Model.DeclarationDADSU.IDADSU dadsu)
    {
        if (dadsu != null && dadsu.Statut != statut)
        {
            using (UbiTransactionScope l_transaction = new UbiTransactionScope(CurrentPaieMainManager))
            {
                dadsu.Statut = statut;
                UbiErrorContainer l_container = new UbiErrorContainer();
                l_transaction.Commit(l_container, true);
                PaieErreursPage.ShowErrors("Changement de statut de la déclaration", l_container, this);
            }
        }
    }

    /// <summary>
    /// Example: of 3 selected rows, one is already Envoyee, so marking them as sent commits 2
    /// transactions. The list is refilled once, after the loop.
    /// </summary>
    void _marquerEnvoyees(AlteTra.Model.DeclarationDADSU.StatutDADSU statut)
    {
        foreach (GridEXRow l_row in _getLignesSelectionnees())
        {
            _marquerEnvoyee(statut, _getDADSUFromRow(l_row));
        }
        _remplitListe(null);
    }

    #region actions

    /// <summary>
    /// Ribbon commands and context-menu items call the same private methods, so any change in
    /// behaviour belongs in those methods and not in the handlers.
    /// </summary>
    void _btCreer_Click(object sender, CommandEventArgs e)
    {

        _creerDeclaration();
    }

    void _btModifierFiche_Click(object sender, CommandEventArgs e)
    {
        _modifierDeclaration();
    }

    void _btModifierTraitement_Click(object sender, CommandEventArgs e)
    {

    }

    void _btModifierEditeur_Click(object sender, CommandEventArgs e)
    {
        _modifierDeclarationParEditeur();
    }

    /// <summary>
    /// Opens the current declaration in GridEdition, in Modification mode, for one object class.
    /// The list is refilled only when the declaration was not sent.
    /// </summary>
    void _openGridDeclaration(AlteTra.Velnefen.ImportPaie.FlatFileImport.MainImportHelper.ClassToImport DADSUObjectType)
    {
        AlteTra.Model.DeclarationDADSU.IDADSU l_dadsu = _getCurrentDADSU();
        if (l_dadsu != null)
        {
            MDIParentForm.Navigate(this, typeof(GridEdition), true, new object[] { PaieAssistantHelper.ModeOuvertureEnum.Modification, l_dadsu.InstanceId, DADSUObjectType, _ecranMessage }, this);
            if (l_dadsu.Statut != AlteTra.Model.DeclarationDADSU.StatutDADSU.Envoyee)
                _remplitListe(null);
        }
    }

    /// <summary>
    /// The three grid entries differ only in the ClassToImport value they pass: Etablissement,
    /// Salarie or Honoraires.
    /// </summary>
    void _ddGridEtablissements_Click(object sender, CommandEventArgs e)
    {
        _openGridDeclaration(AlteTra.Velnefen.ImportPaie.FlatFileImport.MainImportHelper.ClassToImport.Etablissement);
    }

    void _ddGridSalaries_Click(object sender, CommandEventArgs e)
    {
        _openGridDeclaration(AlteTra.Velnefen.ImportPaie.FlatFileImport.MainImportHelper.ClassToImport.Salarie);
    }

    void _ddGridHonoraires_Click(object sender, CommandEventArgs e)
    {
        _openGridDeclaration(AlteTra.Velnefen.ImportPaie.FlatFileImport.MainImportHelper.ClassToImport.Honoraires);
    }

    void _btEnvoyer_Click(object sender, CommandEventArgs e)
    {
        _envoyerDeclarations();
    }

    void _btImprimer_Click(object sender, CommandEventArgs e)
    {
        _imprimerDeclarations();
    }

    void _btSupprimer_Click(object sender, CommandEventArgs e)
    {
        _supprimerDeclarations();
    }

    void _btComplementaire_Click(object sender, CommandEventArgs e)
    {
        _complementaireDeclaration();
    }

    void _btAnnuleRemplace_Click(object sender, CommandEventArgs e)
    {
        _annulerRemplaceDeclaration();
    }

    void _btFractionnement_Click(object sender, CommandEventArgs e)
    {
        _fractionnementDeclaration();
    }

    void _creerItem_Click(object sender, EventArgs e)
    {
        _creerDeclaration();
    }

    void _modifierItem_Click(object sender, EventArgs e)
    {
        _modifierDeclaration();
    }

    void _envoyerItem_Click(object sender, EventArgs e)
    {
        _envoyerDeclarations();
    }

    void _imprimerItem_Click(object sender, EventArgs e)
    {
        _imprimerDeclarations();
    }

    void _supprimerItem_Click(object sender, EventArgs e)
    {
        _supprimerDeclarations();
    }

    void _annuleRemplaceItem_Click(object sender, EventArgs e)
    {
        _annulerRemplaceDeclaration();
    }

    void _complementaireItem_Click(object sender, EventArgs e)
    {
        _complementaireDeclaration();
    }

    void _fractionnementItem_Click(object sender, EventArgs e)
    {
        _fractionnementDeclaration();
    }

    void _selectionnerItem_Click(object sender, EventArgs e)
    {
        foreach (GridEXSelectedItem l_item in _grilleDADSUs.SelectedItems)
        {
            if (l_item.RowType == RowType.Record)
            {
                GridEXRow l_row = l_item.GetRow();
                if (l_row.IsChecked == false)
                    l_row.IsChecked = true;
            }
        }
    }

    void _marquerNouvelleItem_Click(object sender, EventArgs e)
    {
        _marquerNouvelles(true);
    }

    void _marquerNonNouvelleItem_Click(object sender, EventArgs e)
    {
        _marquerNouvelles(false);
    }

    void _marquerTermineeItem_Click(object sender, EventArgs e)
    {
        _marquerTerminees(true);
    }

    void _marquerNonTermineeItem_Click(object sender, EventArgs e)
    {
        _marquerTerminees(false);
    }

    void _marquerEnvoyeeItem_Click(object sender, EventArgs e)
    {
        _marquerEnvoyees(AlteTra.Model.DeclarationDADSU.StatutDADSU.Envoyee);
    }

    /// <summary>
    /// "Non envoyée" maps to the EnCours status; StatutDADSU has no separate unsent value in use
    /// here.
    /// </summary>
    void _marquerNonEnvoyeeItem_Click(object sender, EventArgs e)
    {
        _marquerEnvoyees(AlteTra.Model.DeclarationDADSU.StatutDADSU.EnCours);
    }

    /// <summary>
    /// Settings pages get no arguments and the list is not refreshed afterwards.
    /// </summary>
    void _btParametrageDeclarations_Click(object sender, CommandEventArgs e)
    {
        MDIParentForm.Navigate(this, typeof(AssistantParametrageDADSU), true, null, this);
    }

    void _btParametrageCalculs_Click(object sender, CommandEventArgs e)
    {
        MDIParentForm.Navigate(this, typeof(ListeParametragesCalculDADSU), true, null, this);
    }

    /// <summary>
    /// Unlike the other navigation handlers, calls Actualise afterwards, which also re-evaluates
    /// the Create button.
    /// </summary>
    void _btImporter_Click(object sender, CommandEventArgs e)
    {
        MDIParentForm.Navigate(this, typeof(AlteTra.Desktop.Forms.Dossier.Pages.ImportPaie), true, null, this);
        this.Actualise();
    }

    /// <summary>
    /// Refills the list once the dossier tracking page returns.
    /// </summary>
    void _btSuiviDossiers_Click(object sender, CommandEventArgs e)
    {
        MDIParentForm.Navigate(this, typeof(Orchestra.Pages.Dossiers_Suivi), true, new object[] { }, this);
        _remplitListe(null);
    }

    #endregion

    #region événements

    /// <summary>
    /// Keeps the cursor off group-totals rows. A totals row at position 4 of 6 rows moves the
    /// cursor to row 5; a totals row in last place makes the code assign -3. For a record row, the
    /// button states are re-evaluated instead.
    /// </summary>
    void _grilleDSIJs_SelectionChanged(object sender, EventArgs e)
    {
        if (_grilleDADSUs.CurrentRow == null)
            return;

        if (_grilleDADSUs.CurrentRow.RowType == RowType.GroupTotals)
        {
            if (_grilleDADSUs.CurrentRow.Position + 1 < _grilleDADSUs.RowCount)
                _grilleDADSUs.Row = _grilleDADSUs.CurrentRow.Position + 1;
            else
                _grilleDADSUs.Row = -3;
        }
        else
        {
            _filtreActions();
        }

    }

    /// <summary>
    /// Double-clicking a row behaves like the Modifier command, including the read-only opening of
    /// sent declarations.
    /// </summary>
    void _grilleDSIJs_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
    {
        _modifierDeclaration();
    }

    /// <summary>
    /// Each tick or untick refills the list with the filter built from both boxes.
    /// </summary>
    void _ckEnCours_CheckedChanged(object sender, EventArgs e)
    {
        _remplitListe(null);
    }

    void _ckEnvoyees_CheckedChanged(object sender, EventArgs e)
    {
        _remplitListe(null);
    }

    #endregion

    #region grille

    /// <summary>
    /// Rebuilds the columns from scratch. The Img column cannot be removed by the user, and
    /// multiple selection is what makes the highlighted-rows fallback in _getLignesSelectionnees
    /// reachable.
    /// </summary>
    void _initialiseGrille()
    {
        _grilleDADSUs.Actions = PaieGrille.PaieAction.ChoixColonnes | PaieGrille.PaieAction.Filtre | PaieGrille.PaieAction.Actualiser;
        _grilleDADSUs.DataReload = new PaieGrille.DataReloadDelegate(_reloadGrille);

        _grilleDADSUs.RootTable.Columns.Clear();
        _grilleDADSUs.ColumnAdd("Img", "", 18, true);
        _grilleDADSUs.RootTable.Columns["Img"].AllowRemove = Janus.Windows.GridEX.InheritableBoolean.False;
        _grilleDADSUs.FrozenColumns = 2;
        _grilleDADSUs.ColumnAdd("DateDebut", "Début", 66, true);
        _grilleDADSUs.ColumnAdd("DateFin", "Fin", 66, true);
        _grilleDADSUs.ColumnAdd("Message", null, null, true);
        _grilleDADSUs.ColumnAdd("TypeDeclaration", "Type", null, true);
        _grilleDADSUs.ColumnAdd("Statut", null, null, true);
        _grilleDADSUs.ColumnAdd("Nouvelle", null, null, false);
        _grilleDADSUs.ColumnAdd("Terminee", "Terminée", null, false);

        _grilleDADSUs.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
        // Rows whose Nouvelle value equals true.ToString() are shown in bold.
        GridEXFormatCondition l_format = new GridEXFormatCondition(_grilleDADSUs.RootTable.Columns["Nouvelle"], Janus.Windows.GridEX.ConditionOperator.Equal, true.ToString());
        l_format.FormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
        _grilleDADSUs.RootTable.FormatConditions.Add(l_format);
        // When Statut equals the label of Envoyee, the send icon is drawn centred in the Img
        // column, not in the Statut column.
        GridEXFormatCondition l_format2 = new GridEXFormatCondition(_grilleDADSUs.RootTable.Columns["Statut"], Janus.Windows.GridEX.ConditionOperator.Equal, PaieUbiquisHelper.GetLabelFromEnum(AlteTra.Model.DeclarationDADSU.StatutDADSU.Envoyee));
        l_format2.FormatStyle.BackgroundImage = AlteTra.Desktop.Forms.Tools.Tools.Envoyer_16.ToBitmap();
        l_format2.FormatStyle.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.Center;
        l_format2.TargetColumn = _grilleDADSUs.RootTable.Columns["Img"];
        _grilleDADSUs.RootTable.FormatConditions.Add(l_format2);
        _grilleDADSUs.SelectOnExpand = false;
        _grilleDADSUs.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
    }

    /// <summary>
    /// Registers one title, "Liste globale", under the Aucune id; clicking it calls _listeGlobale.
    /// </summary>
    void _initialiseGroupes()
    {
        AddTitre((int)_typeListeEnum.Aucune, "Liste globale", _listeGlobale);
    }

    public void SetFluxDeclaration(string fileName, Int16? natureDeclaration)
    {
    }

    /// <summary>
    /// Returns early when the mode is unchanged. The filter panel is hidden only for Taches.
    /// Existing groups are cleared before the new one is added, so a null group leaves the list
    /// ungrouped.
    /// </summary>
    void _setListe(_typeListeEnum typeListe, GridEXGroup group, bool init)
    {
        if (_typeListe == typeListe) return;

        _pnFiltres.Visible = typeListe != _typeListeEnum.Taches;

        SelectTitre((int)typeListe);
        _typeListe = typeListe;

        _grilleDADSUs.RootTable.Groups.Clear();
        if (group != null)
        {
            _grilleDADSUs.RootTable.Groups.Add(group);
        }
    }

    void _listeParTaches(object sender, EventArgs e)
    {
        _setListe(_typeListeEnum.Taches, _groupeTaches, false);
    }

    void _listeParDates(object sender, EventArgs e)
    {
        _setListe(_typeListeEnum.Dates, _groupeDates, false);
    }

    void _listeParTypes(object sender, EventArgs e)
    {
        _setListe(_typeListeEnum.Types, _groupeTypes, false);
    }

    void _listeParSalaries(object sender, EventArgs e)
    {
        _setListe(_typeListeEnum.Salaries, _groupeSalaries, false);
    }

    /// <summary>
    /// Back to the ungrouped list shown with the status filter panel.
    /// </summary>
    void _listeGlobale(object sender, EventArgs e)
    {
        _setListe(_typeListeEnum.Aucune, null, false);
    }

    void _btImportHonoraires_Click(object sender, CommandEventArgs e)
    {
    }

    void _btBeneficiaires_Click(object sender, CommandEventArgs e)
    {
        MDIParentForm.Navigate(this, typeof(BeneficiairesDADSU), true, null, this);
    }

    void _btHonoraires_Click(object sender, CommandEventArgs e)
    {
        MDIParentForm.Navigate(this, typeof(HonorairesDADSU), true, null, this);
    }

    /// <summary>
    /// Opens the import wizard preset to the Beneficiaire class.
    /// </summary>
    void _ddCmdImportBeneficiaires_Click(object sender, CommandEventArgs e)
    {
        MDIParentForm.Navigate(this, typeof(AlteTra.Desktop.Forms.DADSU.Import.ImportWizard), true, new object[] { AlteTra.Velnefen.ImportPaie.FlatFileImport.MainImportHelper.ClassToImport.Beneficiaire }, this);
    }

    void _ddImportHonoraires_Click(object sender, CommandEventArgs e)
    {

    }

    #endregion

    #region _btAucune_Click
    /// <summary>
    /// Same flow as _creerDeclaration, except that the popup receives the Factures message; the
    /// assistant still receives _ecranMessage.
    /// </summary>
    void _btAucune_Click(object sender, EventArgs e)
    {
        DADSU_CreationPopup popup = new DADSU_CreationPopup(AlteTra.Model.DeclarationDADSU.MessageDADSU.Factures, this);
        if (popup.ShowDialog() == DialogResult.OK)
        {
            MDIParentForm.Navigate(this, typeof(AssistantDADSU), true, new object[] { PaieAssistantHelper.ModeOuvertureEnum.Modification, popup.IdDADSU, _ecranMessage }, this);
            _remplitListe(popup.IdDADSU);
        }
    }
    #endregion

    /// <summary>
    /// Releases the designer container and its components before the base page is disposed.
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
    /// Designer-style construction. It creates every control, hooks each Click and CheckedChanged
    /// handler, and places the ribbon groups, context menu, filter panel and grid. The Text set
    /// here is replaced by the constructor, and the large icons loaded from resources are replaced
    /// by CstIcons values.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OldDADSU_SuiviDeclarations));
        GridEXLayout _grilleDADSUs_DesignTimeLayout = new GridEXLayout();
        _contextMenu = new ContextMenuStrip(components);
        _modifierItem = new ToolStripMenuItem();
        _envoyerItem = new ToolStripMenuItem();
        _imprimerItem = new ToolStripMenuItem();
        _supprimerItem = new ToolStripMenuItem();
        _toolStripSep_Gestion = new ToolStripSeparator();
        _selectionnerItem = new ToolStripMenuItem();
        _marquerNouvelleItem = new ToolStripMenuItem();
        _marquerNonNouvelleItem = new ToolStripMenuItem();
        _marquerTermineeItem = new ToolStripMenuItem();
        _marquerNonTermineeItem = new ToolStripMenuItem();
        _marquerEnvoyeeItem = new ToolStripMenuItem();
        _marquerNonEnvoyeeItem = new ToolStripMenuItem();
        _toolStripSep_Marquage = new ToolStripSeparator();
        _creerItem = new ToolStripMenuItem();
        _annuleRemplaceItem = new ToolStripMenuItem();
        _complementaireItem = new ToolStripMenuItem();
        _fractionnementItem = new ToolStripMenuItem();
        _listeDADSUs = new UbiBindingSource(components);
        _rbGroupDSIJ = new RibbonGroup();
        _btModifierMenu = new DropDownCommand();
        _btModifierFiche = new DropDownCommand();
        _btModifierEditeur = new DropDownCommand();
        _btModifierListe = new DropDownCommand();
        _ddGridEtablissements = new DropDownCommand();
        _ddGridSalaries = new DropDownCommand();
        _ddGridHonoraires = new DropDownCommand();
        _btModifierTraitement = new DropDownCommand();
        _btEnvoyer = new ButtonCommand();
        _btImprimer = new ButtonCommand();
        _btSupprimer = new ButtonCommand();
        separatorCreer = new SeparatorCommand();
        _btCreer = new ButtonCommand();
        separatorCommand2 = new SeparatorCommand();
        _btComplementaire = new ButtonCommand();
        _btAnnuleRemplace = new ButtonCommand();
        _btFractionnement = new ButtonCommand();
        _rbGroupOutils = new RibbonGroup();
        _btParametrageDeclarations = new ButtonCommand();
        _btParametrageCalculs = new ButtonCommand();
        _btImporter = new ButtonCommand();
        separatorCommand1 = new SeparatorCommand();
        _btSuiviDossiers = new ButtonCommand();
        _btGestionHonoraires = new DropDownCommand();
        _btBeneficiaires = new DropDownCommand();
        _btHonoraires = new DropDownCommand();
        _btImportPnm = new DropDownCommand();
        _ddCmdImportBeneficiaires = new DropDownCommand();
        _ddImportHonoraires = new DropDownCommand();
        _grilleDADSUs = new PaieGrille();
        _pnFiltres = new PaiePanelNew();
        _ckEnvoyees = new PaieCheckBox();
        _ckEnCours = new PaieCheckBox();
        _lbFiltre = new PaieLabelNew();
        _btAucune = new Button();
        PnDroiteContenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)Ribbon).BeginInit();
        PnActions.SuspendLayout();
        _contextMenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)_listeDADSUs).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_grilleDADSUs).BeginInit();
        _pnFiltres.SuspendLayout();
        SuspendLayout();
        // 
        // RibbonTab
        // 
        RibbonTab.Groups.AddRange(new RibbonGroup[] { _rbGroupDSIJ, _rbGroupOutils });
        // 
        // PnDroiteContenu
        // 
        PnDroiteContenu.Controls.Add(_grilleDADSUs);
        PnDroiteContenu.Controls.Add(_pnFiltres);
        PnDroiteContenu.Size = new System.Drawing.Size(495, 258);
        // 
        // Ribbon
        // 
        Ribbon.ControlBoxMenu.SuperTipSettings.ImageListProvider = Ribbon.ControlBoxMenu;
        Ribbon.QuickAccessPosition = Janus.Windows.Ribbon.QuickAccessPosition.Below;
        Ribbon.Size = new System.Drawing.Size(707, 118);
        Ribbon.SuperTipComponent.AutoPopDelay = 2000;
        Ribbon.SuperTipComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        Ribbon.SuperTipComponent.ImageList = null;
        // 
        // PnActions
        // 
        PnActions.Controls.Add(_btAucune);
        PnActions.Size = new System.Drawing.Size(727, 50);
        PnActions.Controls.SetChildIndex(_btAucune, 0);
        PnActions.Controls.SetChildIndex(BtFermer, 0);
        // 
        // BtFermer
        // 
        BtFermer.Location = new System.Drawing.Point(1181, 15);
        BtFermer.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
        // 
        // PnGaucheContenu
        // 
        PnGaucheContenu.Size = new System.Drawing.Size(198, 258);
        // 
        // _contextMenu
        // 
        _contextMenu.Items.AddRange(new ToolStripItem[] {
            _modifierItem,
            _envoyerItem,
            _imprimerItem,
            _supprimerItem,
            _toolStripSep_Gestion,
            _selectionnerItem,
            _marquerNouvelleItem,
            _marquerNonNouvelleItem,
            _marquerTermineeItem,
            _marquerNonTermineeItem,
            _marquerEnvoyeeItem,
            _marquerNonEnvoyeeItem,
            _toolStripSep_Marquage,
            _creerItem,
            _annuleRemplaceItem,
            _complementaireItem,
            _fractionnementItem});
        _contextMenu.Name = "_contextMenu";
        _contextMenu.Size = new System.Drawing.Size(253, 346);
        // 
        // _modifierItem
        // 
        _modifierItem.Name = "_modifierItem";
        _modifierItem.Size = new System.Drawing.Size(252, 22);
        _modifierItem.Text = "Modifier";
        _modifierItem.Click += new EventHandler(_modifierItem_Click);
        // 
        // _envoyerItem
        // 
        _envoyerItem.Name = "_envoyerItem";
        _envoyerItem.Size = new System.Drawing.Size(252, 22);
        _envoyerItem.Text = "Envoyer";
        _envoyerItem.Click += new EventHandler(_envoyerItem_Click);
        // 
        // _imprimerItem
        // 
        _imprimerItem.Name = "_imprimerItem";
        _imprimerItem.Size = new System.Drawing.Size(252, 22);
        _imprimerItem.Text = "Imprimer";
        _imprimerItem.Click += new EventHandler(_imprimerItem_Click);
        // 
        // _supprimerItem
        // 
        _supprimerItem.Name = "_supprimerItem";
        _supprimerItem.Size = new System.Drawing.Size(252, 22);
        _supprimerItem.Text = "Supprimer";
        _supprimerItem.Click += new EventHandler(_supprimerItem_Click);
        // 
        // _toolStripSep_Gestion
        // 
        _toolStripSep_Gestion.Name = "_toolStripSep_Gestion";
        _toolStripSep_Gestion.Size = new System.Drawing.Size(249, 6);
        // 
        // _selectionnerItem
        // 
        _selectionnerItem.Name = "_selectionnerItem";
        _selectionnerItem.Size = new System.Drawing.Size(252, 22);
        _selectionnerItem.Text = "Sélectionner";
        _selectionnerItem.Click += new EventHandler(_selectionnerItem_Click);
        // 
        // _marquerNouvelleItem
        // 
        _marquerNouvelleItem.Name = "_marquerNouvelleItem";
        _marquerNouvelleItem.Size = new System.Drawing.Size(252, 22);
        _marquerNouvelleItem.Text = "Marquer comme 'Nouvelle'";
        _marquerNouvelleItem.Click += new EventHandler(_marquerNouvelleItem_Click);
        // 
        // _marquerNonNouvelleItem
        // 
        _marquerNonNouvelleItem.Name = "_marquerNonNouvelleItem";
        _marquerNonNouvelleItem.Size = new System.Drawing.Size(252, 22);
        _marquerNonNouvelleItem.Text = "Marquer comme non 'Nouvelle'";
        _marquerNonNouvelleItem.Click += new EventHandler(_marquerNonNouvelleItem_Click);
        // 
        // _marquerTermineeItem
        // 
        _marquerTermineeItem.Name = "_marquerTermineeItem";
        _marquerTermineeItem.Size = new System.Drawing.Size(252, 22);
        _marquerTermineeItem.Text = "Marquer comme 'Terminée'";
        _marquerTermineeItem.Click += new EventHandler(_marquerTermineeItem_Click);
        // 
        // _marquerNonTermineeItem
        // 
        _marquerNonTermineeItem.Name = "_marquerNonTermineeItem";
        _marquerNonTermineeItem.Size = new System.Drawing.Size(252, 22);
        _marquerNonTermineeItem.Text = "Marquer comme non 'Terminée'";
        _marquerNonTermineeItem.Click += new EventHandler(_marquerNonTermineeItem_Click);
        // 
        // _marquerEnvoyeeItem
        // 
        _marquerEnvoyeeItem.Name = "_marquerEnvoyeeItem";
        _marquerEnvoyeeItem.Size = new System.Drawing.Size(252, 22);
        _marquerEnvoyeeItem.Text = "Marquer comme 'Envoyée'";
        _marquerEnvoyeeItem.Click += new EventHandler(_marquerEnvoyeeItem_Click);
        // 
        // _marquerNonEnvoyeeItem
        // 
        _marquerNonEnvoyeeItem.Name = "_marquerNonEnvoyeeItem";
        _marquerNonEnvoyeeItem.Size = new System.Drawing.Size(252, 22);
        _marquerNonEnvoyeeItem.Text = "Marquer comme 'Non envoyée'";
        _marquerNonEnvoyeeItem.Click += new EventHandler(_marquerNonEnvoyeeItem_Click);
        // 
        // _toolStripSep_Marquage
        // 
        _toolStripSep_Marquage.Name = "_toolStripSep_Marquage";
        _toolStripSep_Marquage.Size = new System.Drawing.Size(249, 6);
        // 
        // _creerItem
        // 
        _creerItem.Name = "_creerItem";
        _creerItem.Size = new System.Drawing.Size(252, 22);
        _creerItem.Text = "Nouvelle déclaration";
        _creerItem.Click += new EventHandler(_creerItem_Click);
        // 
        // _annuleRemplaceItem
        // 
        _annuleRemplaceItem.Name = "_annuleRemplaceItem";
        _annuleRemplaceItem.Size = new System.Drawing.Size(252, 22);
        _annuleRemplaceItem.Text = "Annuler et remplacer la déclaration";
        _annuleRemplaceItem.Click += new EventHandler(_annuleRemplaceItem_Click);
        // 
        // _complementaireItem
        // 
        _complementaireItem.Name = "_complementaireItem";
        _complementaireItem.Size = new System.Drawing.Size(252, 22);
        _complementaireItem.Text = "Déclaration complémentaire";
        _complementaireItem.Click += new EventHandler(_complementaireItem_Click);
        // 
        // _fractionnementItem
        // 
        _fractionnementItem.Name = "_fractionnementItem";
        _fractionnementItem.Size = new System.Drawing.Size(252, 22);
        _fractionnementItem.Text = "Fractionnement";
        _fractionnementItem.Click += new EventHandler(_fractionnementItem_Click);
        // 
        // _listeDADSUs
        // 
        _listeDADSUs.AllowNew = true;
        _listeDADSUs.DataSource = typeof(AlteTra.Model.DeclarationDADSU.IDADSU);
        _listeDADSUs.DataSourceType = typeof(AlteTra.Model.DeclarationDADSU.IDADSU);
        _listeDADSUs.ParentContainer = this;
        // 
        // _rbGroupDSIJ
        // 
        _rbGroupDSIJ.Commands.AddRange(new CommandBase[] {
            _btModifierMenu,
            _btEnvoyer,
            _btImprimer,
            _btSupprimer,
            separatorCreer,
            _btCreer,
            separatorCommand2,
            _btComplementaire,
            _btAnnuleRemplace,
            _btFractionnement});
        _rbGroupDSIJ.DialogButtonSuperTipSettings.ImageListProvider = _rbGroupDSIJ;
        _rbGroupDSIJ.ImageKey = "";
        _rbGroupDSIJ.Key = "GroupDSIJ";
        _rbGroupDSIJ.Name = "_rbGroupDSIJ";
        _rbGroupDSIJ.SuperTipSettings.ImageListProvider = _rbGroupDSIJ;
        _rbGroupDSIJ.Text = "Déclaration";
        // 
        // _btModifierMenu
        // 
        _btModifierMenu.Commands.AddRange(new CommandBase[] {
            _btModifierFiche,
            _btModifierEditeur,
            _btModifierListe,
            _btModifierTraitement});
        _btModifierMenu.Key = "ModifierMenu";
        _btModifierMenu.Name = "_btModifierMenu";
        _btModifierMenu.SuperTipSettings.ImageListProvider = _btModifierMenu;
        _btModifierMenu.Text = "Modifier";
        // 
        // _btModifierFiche
        // 
        _btModifierFiche.Key = "ModifierFiche";
        _btModifierFiche.Name = "_btModifierFiche";
        _btModifierFiche.SuperTipSettings.ImageListProvider = _btModifierFiche;
        _btModifierFiche.Text = "Assistant";
        _btModifierFiche.Click += new CommandEventHandler(_btModifierFiche_Click);
        // 
        // _btModifierEditeur
        // 
        _btModifierEditeur.Key = "ModifierEditeur";
        _btModifierEditeur.Name = "_btModifierEditeur";
        _btModifierEditeur.SuperTipSettings.ImageListProvider = _btModifierEditeur;
        _btModifierEditeur.Text = "Editeur";
        _btModifierEditeur.Click += new CommandEventHandler(_btModifierEditeur_Click);
        // 
        // _btModifierListe
        // 
        _btModifierListe.Commands.AddRange(new CommandBase[] {
            _ddGridEtablissements,
            _ddGridSalaries,
            _ddGridHonoraires});
        _btModifierListe.Key = "ModifierListe";
        _btModifierListe.Name = "_btModifierListe";
        _btModifierListe.SuperTipSettings.ImageListProvider = _btModifierListe;
        _btModifierListe.Text = "Grille";
        // 
        // _ddGridEtablissements
        // 
        _ddGridEtablissements.Key = "dropDownCommand1";
        _ddGridEtablissements.Name = "_ddGridEtablissements";
        _ddGridEtablissements.SuperTipSettings.ImageListProvider = _ddGridEtablissements;
        _ddGridEtablissements.Text = "Etablissements";
        _ddGridEtablissements.Click += new CommandEventHandler(_ddGridEtablissements_Click);
        // 
        // _ddGridSalaries
        // 
        _ddGridSalaries.Key = "dropDownCommand2";
        _ddGridSalaries.Name = "_ddGridSalaries";
        _ddGridSalaries.SuperTipSettings.ImageListProvider = _ddGridSalaries;
        _ddGridSalaries.Text = "Salariés";
        _ddGridSalaries.Click += new CommandEventHandler(_ddGridSalaries_Click);
        // 
        // _ddGridHonoraires
        // 
        _ddGridHonoraires.Key = "dropDownCommand3";
        _ddGridHonoraires.Name = "_ddGridHonoraires";
        _ddGridHonoraires.SuperTipSettings.ImageListProvider = _ddGridHonoraires;
        _ddGridHonoraires.Text = "Honoraires";
        _ddGridHonoraires.Click += new CommandEventHandler(_ddGridHonoraires_Click);
        // 
        // _btModifierTraitement
        // 
        _btModifierTraitement.Key = "dropDownCommand4";
        _btModifierTraitement.Name = "_btModifierTraitement";
        _btModifierTraitement.SuperTipSettings.ImageListProvider = _btModifierTraitement;
        _btModifierTraitement.Text = "Traitement";
        _btModifierTraitement.Click += new CommandEventHandler(_btModifierTraitement_Click);
        // 
        // _btEnvoyer
        // 
        _btEnvoyer.Key = "Envoyer";
        _btEnvoyer.LargeIcon = ((System.Drawing.Icon)(resources.GetObject("_btEnvoyer.LargeIcon")));
        _btEnvoyer.Name = "_btEnvoyer";
        _btEnvoyer.SuperTipSettings.ImageListProvider = _btEnvoyer;
        _btEnvoyer.Text = "Envoyer";
        _btEnvoyer.Click += new CommandEventHandler(_btEnvoyer_Click);
        // 
        // _btImprimer
        // 
        _btImprimer.Key = "Imprimer";
        _btImprimer.LargeIcon = ((System.Drawing.Icon)(resources.GetObject("_btImprimer.LargeIcon")));
        _btImprimer.Name = "_btImprimer";
        _btImprimer.SuperTipSettings.ImageListProvider = _btImprimer;
        _btImprimer.Text = "Imprimer";
        _btImprimer.Click += new CommandEventHandler(_btImprimer_Click);
        // 
        // _btSupprimer
        // 
        _btSupprimer.Key = "Supprimer";
        _btSupprimer.LargeIcon = ((System.Drawing.Icon)(resources.GetObject("_btSupprimer.LargeIcon")));
        _btSupprimer.Name = "_btSupprimer";
        _btSupprimer.SuperTipSettings.ImageListProvider = _btSupprimer;
        _btSupprimer.Text = "Supprimer";
        _btSupprimer.Click += new CommandEventHandler(_btSupprimer_Click);
        // 
        // separatorCreer
        // 
        separatorCreer.Key = "separatorCommand1";
        separatorCreer.Name = "separatorCreer";
        // 
        // _btCreer
        // 
        _btCreer.Key = "Creer";
        _btCreer.LargeIcon = ((System.Drawing.Icon)(resources.GetObject("_btCreer.LargeIcon")));
        _btCreer.Name = "_btCreer";
        _btCreer.SizeStyle = CommandSizeStyle.Large;
        _btCreer.SuperTipSettings.ImageListProvider = _btCreer;
        _btCreer.Text = "Nouvelle déclaration";
        _btCreer.Click += new CommandEventHandler(_btCreer_Click);
        // 
        // separatorCommand2
        // 
        separatorCommand2.Key = "separatorCommand2";
        separatorCommand2.Name = "separatorCommand2";
        // 
        // _btComplementaire
        // 
        _btComplementaire.Key = "Complementaire";
        _btComplementaire.Name = "_btComplementaire";
        _btComplementaire.SizeStyle = CommandSizeStyle.Medium;
        _btComplementaire.SuperTipSettings.ImageListProvider = _btComplementaire;
        _btComplementaire.Text = "Complémentaire";
        _btComplementaire.Click += new CommandEventHandler(_btComplementaire_Click);
        // 
        // _btAnnuleRemplace
        // 
        _btAnnuleRemplace.Key = "AnnuleRemplace";
        _btAnnuleRemplace.Name = "_btAnnuleRemplace";
        _btAnnuleRemplace.SizeStyle = CommandSizeStyle.Medium;
        _btAnnuleRemplace.SuperTipSettings.ImageListProvider = _btAnnuleRemplace;
        _btAnnuleRemplace.Text = "Annule et Remplace";
        _btAnnuleRemplace.Click += new CommandEventHandler(_btAnnuleRemplace_Click);
        // 
        // _btFractionnement
        // 
        _btFractionnement.Key = "Fractionnement";
        _btFractionnement.Name = "_btFractionnement";
        _btFractionnement.SizeStyle = CommandSizeStyle.Medium;
        _btFractionnement.SuperTipSettings.ImageListProvider = _btFractionnement;
        _btFractionnement.Text = "Fractionnement";
        _btFractionnement.Click += new CommandEventHandler(_btFractionnement_Click);
        // 
        // _rbGroupOutils
        // 
        _rbGroupOutils.Commands.AddRange(new CommandBase[] {
            _btParametrageDeclarations,
            _btParametrageCalculs,
            _btImporter,
            separatorCommand1,
            _btSuiviDossiers,
            _btGestionHonoraires});
        _rbGroupOutils.DialogButtonSuperTipSettings.ImageListProvider = _rbGroupOutils;
        _rbGroupOutils.ImageKey = "";
        _rbGroupOutils.Key = "GroupeOutils";
        _rbGroupOutils.Name = "_rbGroupOutils";
        _rbGroupOutils.SuperTipSettings.ImageListProvider = _rbGroupOutils;
        _rbGroupOutils.Text = "Outils";
        // 
        // _btParametrageDeclarations
        // 
        _btParametrageDeclarations.Key = "ParametrageDeclarations";
        _btParametrageDeclarations.LargeIcon = ((System.Drawing.Icon)(resources.GetObject("_btParametrageDeclarations.LargeIcon")));
        _btParametrageDeclarations.Name = "_btParametrageDeclarations";
        _btParametrageDeclarations.SuperTipSettings.ImageListProvider = _btParametrageDeclarations;
        _btParametrageDeclarations.Text = "Paramétrage";
        _btParametrageDeclarations.Click += new CommandEventHandler(_btParametrageDeclarations_Click);
        // 
        // _btParametrageCalculs
        // 
        _btParametrageCalculs.Key = "ParametrageCalculs";
        _btParametrageCalculs.Name = "_btParametrageCalculs";
        _btParametrageCalculs.SuperTipSettings.ImageListProvider = _btParametrageCalculs;
        _btParametrageCalculs.Text = "Calculs";
        _btParametrageCalculs.Click += new CommandEventHandler(_btParametrageCalculs_Click);
        // 
        // _btImporter
        // 
        _btImporter.Key = "Importer";
        _btImporter.Name = "_btImporter";
        _btImporter.SuperTipSettings.ImageListProvider = _btImporter;
        _btImporter.Text = "Importer";
        _btImporter.Click += new CommandEventHandler(_btImporter_Click);
        // 
        // separatorCommand1
        // 
        separatorCommand1.Key = "separatorCommand1";
        separatorCommand1.Name = "separatorCommand1";
        // 
        // _btSuiviDossiers
        // 
        _btSuiviDossiers.Key = "SuiviDossier";
        _btSuiviDossiers.LargeIcon = ((System.Drawing.Icon)(resources.GetObject("_btSuiviDossiers.LargeIcon")));
        _btSuiviDossiers.Name = "_btSuiviDossiers";
        _btSuiviDossiers.SuperTipSettings.ImageListProvider = _btSuiviDossiers;
        _btSuiviDossiers.Text = "Dossiers";
        _btSuiviDossiers.Click += new CommandEventHandler(_btSuiviDossiers_Click);
        // 
        // _btGestionHonoraires
        // 
        _btGestionHonoraires.Commands.AddRange(new CommandBase[] {
            _btBeneficiaires,
            _btHonoraires,
            _btImportPnm,
            _ddCmdImportBeneficiaires,
            _ddImportHonoraires});
        _btGestionHonoraires.Key = "GestionHonoraires";
        _btGestionHonoraires.Name = "_btGestionHonoraires";
        _btGestionHonoraires.SuperTipSettings.ImageListProvider = _btGestionHonoraires;
        _btGestionHonoraires.Text = "Honoraires";
        // 
        // _btBeneficiaires
        // 
        _btBeneficiaires.Key = "Beneficiaires";
        _btBeneficiaires.Name = "_btBeneficiaires";
        _btBeneficiaires.SuperTipSettings.ImageListProvider = _btBeneficiaires;
        _btBeneficiaires.Text = "Bénéficiaires";
        _btBeneficiaires.Click += new CommandEventHandler(_btBeneficiaires_Click);
        // 
        // _btHonoraires
        // 
        _btHonoraires.Key = "Honoraires";
        _btHonoraires.Name = "_btHonoraires";
        _btHonoraires.SuperTipSettings.ImageListProvider = _btHonoraires;
        _btHonoraires.Text = "Honoraires";
        _btHonoraires.Click += new CommandEventHandler(_btHonoraires_Click);
        // 
        // _btImportPnm
        // 
        _btImportPnm.Key = "ImportHonoraires";
        _btImportPnm.Name = "_btImportPnm";
        _btImportPnm.SuperTipSettings.ImageListProvider = _btImportPnm;
        _btImportPnm.Text = "Import";
        _btImportPnm.Visible = false;
        _btImportPnm.Click += new CommandEventHandler(_btImportHonoraires_Click);
        // 
        // _ddCmdImportBeneficiaires
        // 
        _ddCmdImportBeneficiaires.Key = "dropDownCommand1";
        _ddCmdImportBeneficiaires.Name = "_ddCmdImportBeneficiaires";
        _ddCmdImportBeneficiaires.SuperTipSettings.ImageListProvider = _ddCmdImportBeneficiaires;
        _ddCmdImportBeneficiaires.Text = "Import Bénéficiaires";
        _ddCmdImportBeneficiaires.Click += new CommandEventHandler(_ddCmdImportBeneficiaires_Click);
        // 
        // _ddImportHonoraires
        // 
        _ddImportHonoraires.Key = "dropDownCommand1";
        _ddImportHonoraires.Name = "_ddImportHonoraires";
        _ddImportHonoraires.SuperTipSettings.ImageListProvider = _ddImportHonoraires;
        _ddImportHonoraires.Text = "Import Honoraires";
        _ddImportHonoraires.Click += new CommandEventHandler(_ddImportHonoraires_Click);
        // 
        // _grilleDADSUs
        // 
        _grilleDADSUs.BuiltInTextsData = resources.GetString("_grilleDADSUs.BuiltInTextsData");
        _grilleDADSUs.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
        _grilleDADSUs.ContextMenuStrip = _contextMenu;
        _grilleDADSUs.CustomStyle = PaieGrille.PaieStyle.Suivi;
        _grilleDADSUs.DataSource = _listeDADSUs;
        _grilleDADSUs_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
        _grilleDADSUs.DesignTimeLayout = _grilleDADSUs_DesignTimeLayout;
        _grilleDADSUs.Dock = DockStyle.Fill;
        _grilleDADSUs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        _grilleDADSUs.Location = new System.Drawing.Point(1, 34);
        _grilleDADSUs.Name = "_grilleDADSUs";
        _grilleDADSUs.Size = new System.Drawing.Size(492, 222);
        _grilleDADSUs.TabIndex = 1;
        _grilleDADSUs.RowDoubleClick += new RowActionEventHandler(_grilleDSIJs_RowDoubleClick);
        _grilleDADSUs.SelectionChanged += new EventHandler(_grilleDSIJs_SelectionChanged);
        // 
        // _pnFiltres
        // 
        _pnFiltres.Controls.Add(_ckEnvoyees);
        _pnFiltres.Controls.Add(_ckEnCours);
        _pnFiltres.Controls.Add(_lbFiltre);
        _pnFiltres.Dock = DockStyle.Top;
        _pnFiltres.Location = new System.Drawing.Point(1, 1);
        _pnFiltres.Name = "_pnFiltres";
        _pnFiltres.Size = new System.Drawing.Size(492, 33);
        _pnFiltres.TabIndex = 2;
        // 
        // _ckEnvoyees
        // 
        _ckEnvoyees.AutoSize = true;
        _ckEnvoyees.Font = new System.Drawing.Font("Tahoma", 9F);
        _ckEnvoyees.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
        _ckEnvoyees.Location = new System.Drawing.Point(220, 6);
        _ckEnvoyees.Name = "_ckEnvoyees";
        _ckEnvoyees.Size = new System.Drawing.Size(78, 18);
        _ckEnvoyees.TabIndex = 2;
        _ckEnvoyees.Text = "Envoyées";
        _ckEnvoyees.UseVisualStyleBackColor = true;
        _ckEnvoyees.CheckedChanged += new EventHandler(_ckEnvoyees_CheckedChanged);
        // 
        // _ckEnCours
        // 
        _ckEnCours.AutoSize = true;
        _ckEnCours.Font = new System.Drawing.Font("Tahoma", 9F);
        _ckEnCours.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
        _ckEnCours.Location = new System.Drawing.Point(141, 6);
        _ckEnCours.Name = "_ckEnCours";
        _ckEnCours.Size = new System.Drawing.Size(73, 18);
        _ckEnCours.TabIndex = 1;
        _ckEnCours.Text = "En cours";
        _ckEnCours.UseVisualStyleBackColor = true;
        _ckEnCours.CheckedChanged += new EventHandler(_ckEnCours_CheckedChanged);
        // 
        // _lbFiltre
        // 
        _lbFiltre.AutoSize = true;
        _lbFiltre.CustomStyle = PaieLabelNew.PaieStyle.None;
        _lbFiltre.Font = new System.Drawing.Font("Tahoma", 9F);
        _lbFiltre.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
        _lbFiltre.Location = new System.Drawing.Point(3, 7);
        _lbFiltre.Name = "_lbFiltre";
        _lbFiltre.Size = new System.Drawing.Size(132, 14);
        _lbFiltre.TabIndex = 0;
        _lbFiltre.Text = "Déclarations affichées :";
        // 
        // _btAucune
        // 
        _btAucune.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        _btAucune.BackColor = System.Drawing.Color.Transparent;
        _btAucune.FlatAppearance.BorderSize = 0;
        _btAucune.FlatStyle = FlatStyle.Flat;
        _btAucune.Location = new System.Drawing.Point(29, 26);
        _btAucune.Name = "_btAucune";
        _btAucune.Size = new System.Drawing.Size(20, 20);
        _btAucune.TabIndex = 2;
        _btAucune.Text = "o";
        _btAucune.UseVisualStyleBackColor = false;
        _btAucune.Click += new EventHandler(_btAucune_Click);
        // 
        // OldDADSU_SuiviDeclarations
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(727, 406);
        Name = "DADSU_SuiviDeclarations";
        Text = "DADSU_SuiviDeclarations";
        PnDroiteContenu.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)Ribbon).EndInit();
        PnActions.ResumeLayout(false);
        _contextMenu.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)_listeDADSUs).EndInit();
        ((System.ComponentModel.ISupportInitialize)_grilleDADSUs).EndInit();
        _pnFiltres.ResumeLayout(false);
        _pnFiltres.PerformLayout();
        ResumeLayout(false);
    }

    /// <summary>
    /// Grouping modes; their integer values double as title ids through the casts in AddTitre and
    /// SelectTitre.
    /// </summary>
    private enum _typeListeEnum
    {
        Aucune = 0,
        Taches = 1,
        Dates = 2,
        Types = 3,
        Salaries = 4,
    }
}
}
