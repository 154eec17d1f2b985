/*
 * Shows the result of a DADS-U declaration check as a modal form. It has a header of summary
 * labels and a grid with one row per anomaly. The constructor picks one of two report formats,
 * DADSU-CTL or OAC-CTL, through a flag. The same flag sets both the grid columns (_initGrille) and
 * the XML parser used (_loadXMLStreamAndFillInList), so the columns always match the parsed rows.
 * InitDadsuBilan can be called again later to load a new report into the same columns. When
 * refresh is allowed, the grid's reload action reruns the control on the input form and then asks
 * that form to reload itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using System.Collections.Generic;
using Janus.Windows.GridEX;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDADSU;
using Form = AlteTra.Desktop.Forms.Tools.Controls.PaieForm;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    /// <summary>
    /// Fiche recap de contrôle DADSU CTL
    /// </summary>
    internal class DADSU_CTLReport : PaieFicheModale
    {
        /// <summary>
        /// Report currently shown; null makes both loaders show the "report unavailable" message
        /// and leave the grid empty.
        /// </summary>
        XmlDocument _fileXMLReport;
        DADSUCTLHelper _helper;
        IDADSU _dadsu;
        /// <summary>
        /// Fixed at construction, so a later InitDadsuBilan call always parses with the same format
        /// as the existing columns.
        /// </summary>
        private readonly bool _dadsuCtl;
        /// <summary>
        /// Input form passed to the control rerun in _actualiser, then checked by runtime type to
        /// decide which reload to trigger.
        /// </summary>
        private readonly Form _saisieDadsuForm;
        /// <summary>
        /// Replaced by a new list on every load and bound as the grid's DataSource, so rows from an
        /// earlier report never carry over.
        /// </summary>
        private List<AnomalieReportDTO> _listAnomalies;
        /// <summary>
        /// Only passed through to the control rerun; this form never reads it.
        /// </summary>
        private readonly Blocage _blocage;

        /// <summary>
        /// Passes a null report with DADSU-CTL format and refresh enabled, so the form opens with
        /// the unavailable message and no rows.
        /// </summary>
        public DADSU_CTLReport() : this(null, true, true, null, null, null, null, null)
        {

        }

        /// <summary>
        /// Constructeur du formulaire de rapport d'anomalies DADSU-CTL
        /// </summary>
        /// <param name="DADSUBilanXMLStream">XML du fichier de rapport DADSU-CTL</param>
        /// <param name="dadsuCtl">Moteur de contrôle DADSU-CTL ou OAC-CTL</param>
        /// <param name="actualiser">Si on souhaite autoriser l'utilisateur à réactualiser les anomalies DADSU-CTL ou OAC-CTL ou non</param>
        /// <param name="helper">(optional)</param>
        /// <param name="dadsu">(optional)</param>
        /// <param name="saisieDadsuForm"></param>
        /// <param name="owner">(optional)</param>
        /// <param name="blocage"></param>
        public DADSU_CTLReport(XmlDocument DADSUBilanXMLStream, bool dadsuCtl, bool actualiser, DADSUCTLHelper helper, IDADSU dadsu, Form saisieDadsuForm, Form owner, Blocage blocage)
            : base(TypeFiche.Fermer, owner)
        {
            // Must run first: it creates _gridCTLReport and the labels that every later step
            // writes to.
            InitializeComponent();
            _blocage = blocage;
            _saisieDadsuForm = saisieDadsuForm;
            _dadsuCtl = dadsuCtl;
            _initGrille(dadsuCtl, actualiser);
            Width = CstDesign.InnerFormWidth;
            Height = CstDesign.InnerFormHeight;
            // Runs after _initGrille so the columns exist before the list is bound as the
            // DataSource.
            InitDadsuBilan(DADSUBilanXMLStream, helper, dadsu);
        }

        /// <summary>
        /// Public so a caller can load a new report and helper into an open form. Each call
        /// rebuilds the anomaly list and rebinds it.
        /// </summary>
        public void InitDadsuBilan(XmlDocument DADSUBilanXMLStream, DADSUCTLHelper helper, IDADSU dadsu)
        {
            _helper = helper;
            _dadsu = dadsu;
            _init(DADSUBilanXMLStream, _dadsuCtl);
        }

        /// <summary>
        /// Predicate given to the grid as ColonneMemo; only the description column counts as a memo
        /// column.
        /// </summary>
        private bool _estColonneMemo(PaieGrille sender, GridEXColumn col)
        {
            return col.Key == "ErreurDescription";
        }

        private void _initGrille(bool dadsuCtl, bool actualiser)
        {
            // Both branches assign the description column here, so the wrap settings below apply
            // whichever format is chosen.
            GridEXColumn ct;
            if (dadsuCtl)
            {
                _gridCTLReport.ColumnAdd("Numero", "No", 40);
                GridEXColumn erreur = _gridCTLReport.ColumnAdd("CodeErreur", "Erreur", 40);
                _gridCTLReport.ColumnAdd("CodeRubrique", "Rubrique", 120);
                _gridCTLReport.ColumnAdd("LibelleRubrique", "Libellé", 120);
                _gridCTLReport.ColumnAdd("ValeurRubrique", "Valeur", 80);
                _gridCTLReport.ColumnAdd("ValeurLibelleRubrique", "Libellé valeur");
                ct = _gridCTLReport.ColumnAdd("ErreurDescription", "Description", 300);
                _gridCTLReport.ColumnAdd("SalarieMatricule", "Code", 50);
                _gridCTLReport.ColumnAdd("SalarieNom", "Nom");
                _gridCTLReport.ColumnAdd("SalariePrenom", "Prénom");
                _gridCTLReport.ColumnAdd("PeriodeDates", "Période", null, false);

                //Coloration des messages se rapportant aux actions MANUELLE !
                GridEXFormatCondition c1 = new GridEXFormatCondition(erreur, ConditionOperator.Contains, "M");
                c1.FormatStyle.ForeColor = Color.FromArgb(129, 0, 0);
                c1.TargetColumn = ct;
                _gridCTLReport.RootTable.FormatConditions.Add(c1);
            }
            else //OAC-CTL
            {
                _gridCTLReport.ColumnAdd("Numero", "No", 40);
                _gridCTLReport.ColumnAdd("CodeRubrique", "Rubrique", 120);
                _gridCTLReport.ColumnAdd("LibelleRubrique", "Libellé", 120);
                _gridCTLReport.ColumnAdd("ValeurRubrique", "Valeur", 80);
                _gridCTLReport.ColumnAdd("CodeErreur", "Code erreur", 50);
                _gridCTLReport.ColumnAdd("TypeErreur", "Type erreur");
                ct = _gridCTLReport.ColumnAdd("ErreurDescription", "Description", 300);
                _gridCTLReport.ColumnAdd("PeriodeDates", "Période");
                _gridCTLReport.ColumnAdd("LibelleErreur", "Erreur", null, false);
                _gridCTLReport.ColumnAdd("SalarieNIR", "NIR", 70, false);

            }
            // Lets long descriptions wrap over up to five lines; Near alignment keeps the other
            // cells at the top of these taller rows.
            ct.WordWrap = true;
            ct.MaxLines = 5;
            _gridCTLReport.RowFormatStyle.LineAlignment = TextAlignment.Near;
            _gridCTLReport.ColonneMemo = _estColonneMemo;
            // Without this, the grid has no refresh action and _actualiser is never wired up.
            if(actualiser)
            {
                _gridCTLReport.Actions |= PaieGrille.PaieAction.Actualiser;
                _gridCTLReport.DataReload = _actualiser;
            }
        }

        /// <summary>
        /// Initialisation du formulaire
        /// </summary>
        /// <param name="fileXMLReport"></param>
        /// <param name="dadsuCtl"></param>
        private void _init(XmlDocument fileXMLReport, bool dadsuCtl)
        {
            _fileXMLReport = fileXMLReport;
            // A new list rather than Clear, because the grid is bound to the old instance until
            // the next line rebinds it.
            _listAnomalies = new List<AnomalieReportDTO>();
            _loadXMLStreamAndFillInList(dadsuCtl);
            _gridCTLReport.DataSource = _listAnomalies;
        }

        /// <summary>
        /// Reads the DADSU-CTL layout: a FILE root whose ANOMALIE children become rows, with
        /// summary values in FILE and COMPTEURS attributes.
        /// </summary>
        private void _loadDADSUXMLStreamAndFillInList()
        {
            if (_fileXMLReport == null)
            {
                var lbErrorMessageText = "Rapport indisponible. Une anomalie est survenue dans DADSU-CTL, lors de l'analyse de la déclaration.";
                _lbErrorMessage.Text = lbErrorMessageText;
                return;
            }

            //Fill the list of anomalies
            foreach (XmlNode node in _fileXMLReport.SelectNodes("/FILE/ANOMALIE"))
            {
                // The true flag matches the DADSU-CTL layout; the OAC loader passes false for the
                // same constructor.
                _listAnomalies.Add(new AnomalieReportDTO(node, true));
            }

            //Get timestamp, DADSU-CTL version and state
            var singleFileNode = _fileXMLReport.SelectSingleNode("/FILE");
            if (singleFileNode != null)
            {
                _labelTimestamp.Text = singleFileNode.Attributes["DATE_TIME"].Value;
                _labelDADSU_CTL_Version.Text = singleFileNode.Attributes["CTLVER"].Value;
                // A missing ETATFIC gives an empty state that keeps the default color; only "KO"
                // and "OK" recolor the labels.
                var globalState = singleFileNode.Attributes["ETATFIC"] != null ? singleFileNode.Attributes["ETATFIC"].Value : "";
                _labelGlobalState.Text = globalState;
                // KO also turns the blocking-error count red, since that count explains the
                // failure.
                if(globalState == "KO")
                {
                    _labelGlobalState.ForeColor = Color.Red;
                    _labelErreursBloquantes.ForeColor = Color.Red;
                }
                else if(globalState == "OK")
                    _labelGlobalState.ForeColor = Color.Green;
            }

            //Get other meta
            var metaNode = _fileXMLReport.SelectSingleNode("/FILE/COMPTEURS");
            if (metaNode != null)
            {
                // Each missing COMPTEURS attribute leaves an empty label instead of the designer's
                // "-".
                _labelNbSalariesDeclares.Text = metaNode.Attributes["SALARIES"] != null ? metaNode.Attributes["SALARIES"].Value : "";
                _labelsErreurs.Text = metaNode.Attributes["ERRTOT"] != null ? metaNode.Attributes["ERRTOT"].Value : "";
                _labelErreursBloquantes.Text = metaNode.Attributes["ERRTOTB"] != null ? metaNode.Attributes["ERRTOTB"].Value : "";
            }
        }

        /// <summary>
        /// Reads the OAC-CTL layout with paths relative to the document node under a bilanAnomalies
        /// root. This format carries no blocking-error count.
        /// </summary>
        private void _loadOACXMLStreamAndFillInList()
        {
            if (_fileXMLReport == null)
            {
                var lbErrorMessageText = "Rapport indisponible. Une anomalie est survenue dans OAC-CTL, lors de l'analyse de la déclaration.";
                _lbErrorMessage.Text = lbErrorMessageText;
                return;
            }

            //Fill the list of anomalies
            foreach (XmlNode node in _fileXMLReport.SelectNodes("bilanAnomalies/anomalies/liste/anomalie"))
            {
                _listAnomalies.Add(new AnomalieReportDTO(node, false));
            }

            //Get timestamp, OAC-CTL version and state
            var fichierDADSUNode = _fileXMLReport.SelectSingleNode("bilanAnomalies/fichierDADSU");
            if (fichierDADSUNode != null)
            {
                var dateRapport = fichierDADSUNode.Attributes["date"].Value;
                // Reformats only a 20-character value, reading year at 0, month at 5, day at 8 and
                // time at 11. For example "yyyy-MM-ddThh:mm:ssZ" becomes "dd-MM-yyyy hh:mm:ss".
                // Other lengths leave the label unchanged.
                if (!String.IsNullOrEmpty(dateRapport) && dateRapport.Length == 20)
                {
                    _labelTimestamp.Text = dateRapport.Substring(8, 2) + "-" + dateRapport.Substring(5, 2) + "-" + dateRapport.Substring(0, 4) + " " + dateRapport.Substring(11, 8);
                }
                var version = fichierDADSUNode.Attributes["version"].Value;
                if (!String.IsNullOrEmpty(version))
                {
                    // Removes this fixed prefix and shows whatever follows it as the version.
                    version = version.Replace("OAC_AED_V01X06_V", String.Empty);
                }
                _labelDADSU_CTL_Version.Text = version;
            }

            var erreursNode = _fileXMLReport.SelectSingleNode("bilanAnomalies/anomalies/nombreAnomaliesDetectees");
            if (erreursNode != null)
            {
                _labelsErreurs.Text = erreursNode.InnerText;
                // Hidden because this format gives no blocking count, so the labels would
                // otherwise keep showing "-".
                _labelErreursBloquantes.Visible = false;
                _labelErreursBloquantesTitle.Visible = false;
                var nb = erreursNode.InnerText != null ? int.Parse(erreursNode.InnerText) : -1;
                // The state is derived from the count: "0" gives OK in green, while "3" or any
                // other number gives KO in red.
                _labelGlobalState.Text = nb == 0 ? "OK" : "KO";
                if (_labelGlobalState.Text == "KO")
                {
                    _labelGlobalState.ForeColor = Color.Red;
                    _labelErreursBloquantes.ForeColor = Color.Red;
                }
                else
                    _labelGlobalState.ForeColor = Color.Green;
            }

            //Get other meta
            var metaNode = _fileXMLReport.SelectSingleNode("bilanAnomalies/fichierDADSU/nombreSalaries");
            if (metaNode != null)
                _labelNbSalariesDeclares.Text = metaNode.InnerText;
        }

        /// <summary>
        /// Picks the loader that matches the column layout built in _initGrille.
        /// </summary>
        private void _loadXMLStreamAndFillInList(bool dadsuCtl)
        {
            if (dadsuCtl)
                _loadDADSUXMLStreamAndFillInList();
            else
                _loadOACXMLStreamAndFillInList();
        }

        private void _gridCTLReport_KeyDown(object sender, KeyEventArgs e)
        {
            // INFO Sur la grille, il n'y a pas de toolstrip, il faut gérer les touches directement
            if (e.Control && e.KeyCode == Keys.A)
            {
                // Both shortcuts are handled here and act on the whole grid selection.
                _selectAllLines();
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                // Copy
                _copySelectedLines();
            }
        }

        /// <summary>
        /// Joins the clip string of each selected row in selection order, with nothing added
        /// between rows. An empty selection puts an empty string on the clipboard.
        /// </summary>
        private void _copySelectedLines()
        {
            StringBuilder contentToCopy = new StringBuilder();
            foreach (GridEXSelectedItem worksheet in _gridCTLReport.SelectedItems)
            {
                GridEXRow row = worksheet.GetRow();
                contentToCopy.Append(row.GetClipString());
            }

            // The true argument keeps the text on the clipboard after the application exits.
            Clipboard.SetDataObject(new DataObject(DataFormats.StringFormat, contentToCopy.ToString()), true);
        }

        private void _selectAllLines()
        {
            // Selects rows by position, one at a time, for every row the grid returns.
            foreach (GridEXRow rows in _gridCTLReport.GetRows())
            {
                _gridCTLReport.SelectedItems.Add(rows.Position);
            }
        }

        private void _gridCTLReport_ImprimerButton(object sender, EventArgs e)
        {
            // Without a helper, the print button does nothing.
            if(_helper != null)
                _helper.AfficheXLSTFormat();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // After the base call, tells the helper its error dialog has closed, so a form opened
            // without a helper notifies no one.
            base.OnHandleDestroyed(e);
            if (_helper != null)
                _helper.DialogueErreursFermee();
        }

        private void _actualiser()
        {
            // Reruns the check. The switch then reloads the input form, but only if it is an
            // assistant or an editor; any other type, or null, matches no case and nothing is
            // reloaded.
            SaisieDADSUHelper.ControleDADSUCTL(_saisieDadsuForm, CurrentPaieMainManager, _dadsu, _blocage);
            switch (_saisieDadsuForm)
            {
                case AssistantDADSU asDadsu:
                    asDadsu.RechargeAssistantSiNecessaire();
                    break;
                case EditeurDADSU editDADSU:
                    editDADSU.RechargeEditeurSiNecessaire();
                    break;
            }      
        }

        #region Component Designer generated code

        /// <summary>
        /// Liste des composants
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Libération des ressources utilisées.
        /// </summary>
        /// <param name="disposing">True si les ressources managées doivent être supprimées ; sinon, False.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only designer-created components; the controls are released by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lives inside the collapsible "Bilan" panel. It is read-only and allows multiple
        /// selection, which the copy and select-all handlers rely on.
        /// </summary>
        private PaieGrille _gridCTLReport;
        private PaieCollapsiblePanel _collapsibleGrid;
        private PaieCollapsiblePanel _collapsibleHeader;
        private Panel _panelHeader;
        private PaieLabel _labelGlobalStateTitle;
        private PaieLabel _labelDADSU_CTL_VersionTitle;
        private PaieLabel _labelTimestampTitle;
        private PaieLabel _labelTimestamp;
        private PaieLabel _labelGlobalState;
        private PaieLabel _labelDADSU_CTL_Version;
        /// <summary>
        /// Shows ERRTOTB in DADSU-CTL mode and is hidden with its title in OAC-CTL mode.
        /// </summary>
        private PaieLabel _labelErreursBloquantes;
        private PaieLabel _labelNbSalariesDeclares;
        private PaieLabel _labelErreursBloquantesTitle;
        private PaieLabel _labelNbSalariesDeclaresTitle;
        private PaieLabel _labelsErreurs;
        private PaieLabel _labelsErreursTitle;
        /// <summary>
        /// Lives in the action panel next to the close button. It is set only when no report was
        /// supplied.
        /// </summary>
        private PaieLabel _lbErrorMessage;

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DADSU_CTLReport));
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._gridCTLReport = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._collapsibleHeader = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._panelHeader = new System.Windows.Forms.Panel();
            this._labelsErreurs = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelsErreursTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelErreursBloquantes = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelNbSalariesDeclares = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelErreursBloquantesTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelNbSalariesDeclaresTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelGlobalState = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelDADSU_CTL_Version = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelTimestamp = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelGlobalStateTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelDADSU_CTL_VersionTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelTimestampTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._collapsibleGrid = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._lbErrorMessage = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridCTLReport)).BeginInit();
            this._collapsibleHeader.PnContenu.SuspendLayout();
            this._collapsibleHeader.SuspendLayout();
            this._panelHeader.SuspendLayout();
            this._collapsibleGrid.PnContenu.SuspendLayout();
            this._collapsibleGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._collapsibleGrid);
            this.PnFicheContainer.Controls.Add(this._collapsibleHeader);
            this.PnFicheContainer.Size = new System.Drawing.Size(665, 311);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(685, 311);
            // 
            // PnActions
            // 
            this.PnActions.Controls.Add(this._lbErrorMessage);
            this.PnActions.Location = new System.Drawing.Point(0, 311);
            this.PnActions.Size = new System.Drawing.Size(685, 50);
            this.PnActions.Controls.SetChildIndex(this._lbErrorMessage, 0);
            this.PnActions.Controls.SetChildIndex(this.BtOK, 0);
            // 
            // _gridCTLReport
            // 
            this._gridCTLReport.Actions = ((AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.ExportExcel | AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.ChoixColonnes)
                        | AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Filtre);
            this._gridCTLReport.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._gridCTLReport.AutoFit = false;
            this._gridCTLReport.BuiltInTextsData = ((string)(resources.GetObject("_gridCTLReport.BuiltInTextsData")));
            this._gridCTLReport.CellToolTip = Janus.Windows.GridEX.CellToolTip.DisplayValue;
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._gridCTLReport.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this._gridCTLReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridCTLReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._gridCTLReport.Location = new System.Drawing.Point(0, 0);
            this._gridCTLReport.Name = "_gridCTLReport";
            this._gridCTLReport.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this._gridCTLReport.Size = new System.Drawing.Size(662, 188);
            this._gridCTLReport.TabIndex = 0;
            this._gridCTLReport.ImprimerButton += new AlteTra.Desktop.Forms.Tools.PaieGrille.ImprimerEvent(this._gridCTLReport_ImprimerButton);
            this._gridCTLReport.KeyDown += new System.Windows.Forms.KeyEventHandler(this._gridCTLReport_KeyDown);
            // 
            // _collapsibleHeader
            // 
            this._collapsibleHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this._collapsibleHeader.Location = new System.Drawing.Point(1, 1);
            this._collapsibleHeader.Name = "_collapsibleHeader";
            // 
            // _collapsibleHeader.PnContenu
            // 
            this._collapsibleHeader.PnContenu.Controls.Add(this._panelHeader);
            this._collapsibleHeader.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._collapsibleHeader.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._collapsibleHeader.PnContenu.Name = "Contenu";
            this._collapsibleHeader.PnContenu.Size = new System.Drawing.Size(662, 60);
            this._collapsibleHeader.Size = new System.Drawing.Size(662, 90);
            this._collapsibleHeader.TabIndex = 1;
            this._collapsibleHeader.Titre = "Déclaration testée";
            // 
            // _panelHeader
            // 
            this._panelHeader.Controls.Add(this._labelsErreurs);
            this._panelHeader.Controls.Add(this._labelsErreursTitle);
            this._panelHeader.Controls.Add(this._labelErreursBloquantes);
            this._panelHeader.Controls.Add(this._labelNbSalariesDeclares);
            this._panelHeader.Controls.Add(this._labelErreursBloquantesTitle);
            this._panelHeader.Controls.Add(this._labelNbSalariesDeclaresTitle);
            this._panelHeader.Controls.Add(this._labelGlobalState);
            this._panelHeader.Controls.Add(this._labelDADSU_CTL_Version);
            this._panelHeader.Controls.Add(this._labelTimestamp);
            this._panelHeader.Controls.Add(this._labelGlobalStateTitle);
            this._panelHeader.Controls.Add(this._labelDADSU_CTL_VersionTitle);
            this._panelHeader.Controls.Add(this._labelTimestampTitle);
            this._panelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelHeader.Location = new System.Drawing.Point(0, 0);
            this._panelHeader.Name = "_panelHeader";
            this._panelHeader.Size = new System.Drawing.Size(662, 60);
            this._panelHeader.TabIndex = 0;
            // 
            // _labelsErreurs
            // 
            this._labelsErreurs.AutoSize = true;
            this._labelsErreurs.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelsErreurs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._labelsErreurs.Location = new System.Drawing.Point(480, 22);
            this._labelsErreurs.Name = "_labelsErreurs";
            this._labelsErreurs.Size = new System.Drawing.Size(11, 14);
            this._labelsErreurs.TabIndex = 11;
            this._labelsErreurs.Text = "-";
            // 
            // _labelsErreursTitle
            // 
            this._labelsErreursTitle.AutoSize = true;
            this._labelsErreursTitle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelsErreursTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._labelsErreursTitle.Location = new System.Drawing.Point(314, 22);
            this._labelsErreursTitle.Name = "_labelsErreursTitle";
            this._labelsErreursTitle.Size = new System.Drawing.Size(93, 14);
            this._labelsErreursTitle.TabIndex = 10;
            this._labelsErreursTitle.Text = "Nbre d\'erreurs :";
            // 
            // _labelErreursBloquantes
            // 
            this._labelErreursBloquantes.AutoSize = true;
            this._labelErreursBloquantes.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelErreursBloquantes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._labelErreursBloquantes.Location = new System.Drawing.Point(480, 38);
            this._labelErreursBloquantes.Name = "_labelErreursBloquantes";
            this._labelErreursBloquantes.Size = new System.Drawing.Size(11, 14);
            this._labelErreursBloquantes.TabIndex = 9;
            this._labelErreursBloquantes.Text = "-";
            // 
            // _labelNbSalariesDeclares
            // 
            this._labelNbSalariesDeclares.AutoSize = true;
            this._labelNbSalariesDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelNbSalariesDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._labelNbSalariesDeclares.Location = new System.Drawing.Point(480, 6);
            this._labelNbSalariesDeclares.Name = "_labelNbSalariesDeclares";
            this._labelNbSalariesDeclares.Size = new System.Drawing.Size(11, 14);
            this._labelNbSalariesDeclares.TabIndex = 8;
            this._labelNbSalariesDeclares.Text = "-";
            // 
            // _labelErreursBloquantesTitle
            // 
            this._labelErreursBloquantesTitle.AutoSize = true;
            this._labelErreursBloquantesTitle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelErreursBloquantesTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._labelErreursBloquantesTitle.Location = new System.Drawing.Point(314, 38);
            this._labelErreursBloquantesTitle.Name = "_labelErreursBloquantesTitle";
            this._labelErreursBloquantesTitle.Size = new System.Drawing.Size(157, 14);
            this._labelErreursBloquantesTitle.TabIndex = 7;
            this._labelErreursBloquantesTitle.Text = "Nbre d\'erreurs bloquantes :";
            // 
            // _labelNbSalariesDeclaresTitle
            // 
            this._labelNbSalariesDeclaresTitle.AutoSize = true;
            this._labelNbSalariesDeclaresTitle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelNbSalariesDeclaresTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._labelNbSalariesDeclaresTitle.Location = new System.Drawing.Point(314, 6);
            this._labelNbSalariesDeclaresTitle.Name = "_labelNbSalariesDeclaresTitle";
            this._labelNbSalariesDeclaresTitle.Size = new System.Drawing.Size(152, 14);
            this._labelNbSalariesDeclaresTitle.TabIndex = 6;
            this._labelNbSalariesDeclaresTitle.Text = "Nbre de salariés déclarés  :";
            // 
            // _labelGlobalState
            // 
            this._labelGlobalState.AutoSize = true;
            this._labelGlobalState.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelGlobalState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._labelGlobalState.Location = new System.Drawing.Point(181, 38);
            this._labelGlobalState.Name = "_labelGlobalState";
            this._labelGlobalState.Size = new System.Drawing.Size(11, 14);
            this._labelGlobalState.TabIndex = 5;
            this._labelGlobalState.Text = "-";
            // 
            // _labelDADSU_CTL_Version
            // 
            this._labelDADSU_CTL_Version.AutoSize = true;
            this._labelDADSU_CTL_Version.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelDADSU_CTL_Version.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._labelDADSU_CTL_Version.Location = new System.Drawing.Point(181, 22);
            this._labelDADSU_CTL_Version.Name = "_labelDADSU_CTL_Version";
            this._labelDADSU_CTL_Version.Size = new System.Drawing.Size(11, 14);
            this._labelDADSU_CTL_Version.TabIndex = 4;
            this._labelDADSU_CTL_Version.Text = "-";
            // 
            // _labelTimestamp
            // 
            this._labelTimestamp.AutoSize = true;
            this._labelTimestamp.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelTimestamp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._labelTimestamp.Location = new System.Drawing.Point(181, 6);
            this._labelTimestamp.Name = "_labelTimestamp";
            this._labelTimestamp.Size = new System.Drawing.Size(11, 14);
            this._labelTimestamp.TabIndex = 3;
            this._labelTimestamp.Text = "-";
            // 
            // _labelGlobalStateTitle
            // 
            this._labelGlobalStateTitle.AutoSize = true;
            this._labelGlobalStateTitle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelGlobalStateTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._labelGlobalStateTitle.Location = new System.Drawing.Point(15, 38);
            this._labelGlobalStateTitle.Name = "_labelGlobalStateTitle";
            this._labelGlobalStateTitle.Size = new System.Drawing.Size(73, 14);
            this._labelGlobalStateTitle.TabIndex = 2;
            this._labelGlobalStateTitle.Text = "Etat global :";
            // 
            // _labelDADSU_CTL_VersionTitle
            // 
            this._labelDADSU_CTL_VersionTitle.AutoSize = true;
            this._labelDADSU_CTL_VersionTitle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelDADSU_CTL_VersionTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._labelDADSU_CTL_VersionTitle.Location = new System.Drawing.Point(15, 22);
            this._labelDADSU_CTL_VersionTitle.Name = "_labelDADSU_CTL_VersionTitle";
            this._labelDADSU_CTL_VersionTitle.Size = new System.Drawing.Size(145, 14);
            this._labelDADSU_CTL_VersionTitle.TabIndex = 1;
            this._labelDADSU_CTL_VersionTitle.Text = "Version de DADS-U CTL :";
            // 
            // _labelTimestampTitle
            // 
            this._labelTimestampTitle.AutoSize = true;
            this._labelTimestampTitle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelTimestampTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._labelTimestampTitle.Location = new System.Drawing.Point(15, 6);
            this._labelTimestampTitle.Name = "_labelTimestampTitle";
            this._labelTimestampTitle.Size = new System.Drawing.Size(160, 14);
            this._labelTimestampTitle.TabIndex = 0;
            this._labelTimestampTitle.Text = "Date et heure du contrôle :";
            // 
            // _collapsibleGrid
            // 
            this._collapsibleGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._collapsibleGrid.Location = new System.Drawing.Point(1, 91);
            this._collapsibleGrid.Name = "_collapsibleGrid";
            // 
            // _collapsibleGrid.PnContenu
            // 
            this._collapsibleGrid.PnContenu.Controls.Add(this._gridCTLReport);
            this._collapsibleGrid.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._collapsibleGrid.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._collapsibleGrid.PnContenu.Name = "Contenu";
            this._collapsibleGrid.PnContenu.Size = new System.Drawing.Size(662, 188);
            this._collapsibleGrid.Size = new System.Drawing.Size(662, 218);
            this._collapsibleGrid.TabIndex = 2;
            this._collapsibleGrid.Titre = "Bilan";
            // 
            // _lbErrorMessage
            // 
            this._lbErrorMessage.AutoSize = true;
            this._lbErrorMessage.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbErrorMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._lbErrorMessage.Location = new System.Drawing.Point(13, 4);
            this._lbErrorMessage.Name = "_lbErrorMessage";
            this._lbErrorMessage.Size = new System.Drawing.Size(0, 14);
            this._lbErrorMessage.TabIndex = 7;
            // 
            // DADSU_CTLReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 421);
            this.Name = "DADSU_CTLReport";
            this.SaveFormSize = true;
            this.Text = "Rapport";
            this.Titre = "Bilan de contrôle";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.PnActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridCTLReport)).EndInit();
            this._collapsibleHeader.PnContenu.ResumeLayout(false);
            this._collapsibleHeader.ResumeLayout(false);
            this._panelHeader.ResumeLayout(false);
            this._panelHeader.PerformLayout();
            this._collapsibleGrid.PnContenu.ResumeLayout(false);
            this._collapsibleGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
