/*
 * Builds the preferences tab of the declaration setup assistant and moves its settings between
 * controls, client settings and stored preferences. LoadDataSources first reads the DADSU flag
 * from the host assistant. With PaieSettings and HelperSystemConfig, that flag decides which
 * panels and controls are shown, which control-tool path is loaded, and where SaisieValide later
 * saves that path. The list of rubriques taken from a previous declaration is stored as one '|'
 * joined preference value. _getStatutRubriquesReprises reads that value into _preference and
 * _ancienneListe, and _majListeRubriquesReprises writes it back. The selection dialog, the
 * text-file import and the export all go through this pair.
 */
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Velnefen.Main;
using AlteTra.HelperSystem.Desktop;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    /// <summary>
    /// Hosted as one page of the setup assistant; most check boxes persist through data bindings,
    /// while the tool path and the rubrique list are saved by the code here.
    /// </summary>
    internal class ParametrageDADSU_Preferences : PaieMultiPage_Page
    {
        #region Titre de l'onglet : TabPage

        /// <summary>
        /// Fixed caption shown on the page's tab.
        /// </summary>
        public override string Titre
        {
            get
            {
                return "Préférences";
            }
        }
        #endregion

        /// <summary>
        /// LoadDataSources can also hide the control-tool panel, and no code here shows it again.
        /// </summary>
        public ParametrageDADSU_Preferences()
        {
            InitializeComponent();

            // The pattern accepts only digits and also the empty string, since * allows zero
            // digits; "0042" passes, "12a" fails, and MaxLength caps it at nine characters.
            this._tbNumeroOrdreAED.RegularExpression = "^[0-9]*$";

            if (HelperSystemConfig.IsDsOnline)
                this._pnOutilControle.Visible = false;
        }

        #region Initialisation de la page

        /// <summary>
        /// Stays false unless the page sits in an AssistantParametrageDADSU; it chooses the
        /// DADSU-CTL or OAC-CTL path setting and whether the reprise panel is used.
        /// </summary>
        bool _dadsu = false;

        /// <summary>
        /// First stored preference of type Constantes with subtype "DADSU"; null until one is found
        /// or _majListeRubriquesReprises creates it.
        /// </summary>
        AlteTra.Orchestra.Model.Administration.IPreference _preference;
        /// <summary>
        /// Last loaded rubrique list; null means no list, which blocks export and starts the
        /// selection dialog empty.
        /// </summary>
        string[] _ancienneListe;

        /// <summary>
        /// Must run before SaisieValide, because _dadsu is set here and SaisieValide uses it to
        /// choose where the path is saved.
        /// </summary>
        public override void LoadDataSources()
        {
            AssistantParametrageDADSU assistant = this.FindForm() as AssistantParametrageDADSU;
            if (assistant != null)
            {
                _dadsu = assistant.DADSU;
            }

            // With EDI follow-up on and not online, the EDI box shows only outside DADSU mode; in
            // DADSU mode the send panel copies that now-false visibility and is hidden too.
            if (PaieSettings.SuiviEDIActive && !HelperSystemConfig.IsDsOnline)
            {
                // Partie EDI disponible uniquement pour les AED
                ckActiveSuiviEDI.Visible = !_dadsu;

                if (_dadsu)
                {
                    this.pnEnvoiDeclarations.Visible = ckActiveSuiviEDI.Visible;
                    this._ckDADSUForcerEnvoiAED.Visible = false;
                }
            }
            else
            {
                if (_dadsu)
                {
                    this.pnEnvoiDeclarations.Visible = false;
                }
                else
                {
                    ckActiveSuiviEDI.Visible = false;

                    // Closes the gap left by the hidden EDI box. The label takes the forcing box's
                    // Top before that box moves, so with designer values the label goes from 60 to
                    // 40 and the box from 40 to 14.
                    this.lbMessageTransmissionAED.Top = _ckDADSUForcerEnvoiAED.Top;
                    this._ckDADSUForcerEnvoiAED.Top = ckActiveSuiviEDI.Top;
                }
            }


            _bindingSourcePagePreference.SelectSingleton();
            // Caption follows the mode, for example "Chemin d'accès à OAC-CTL" when _dadsu is
            // false.
            _lbCheminOutilControle.Text = "Chemin d'accès à " + (_dadsu ? "DADSU-CTL" : "OAC-CTL");

            // Online mode disables both path controls and loads no path.
            if (HelperSystemConfig.IsDsOnline)
            {
                _btCheminOutilControle.Enabled = false;
                _tbCheminOutilControle.Enabled = false;
            }
            else if (_dadsu)
            {
                _tbCheminOutilControle.Text = ClientSettings.Instance.CheminDADSUCTL;
            }
            else
            {
                _tbCheminOutilControle.Text = ClientSettings.Instance.CheminOACCTL;
            }

            // The reprise panel and the read of the stored rubrique list both happen only in DADSU
            // mode.
            _pnRepriseDonnees.Visible = _dadsu;
            if (_dadsu)
            {
                _getStatutRubriquesReprises(true);
            }

            if (!PaieSettings.Autorise_AED)
            {
                _lbNumeroOrdreAED.Visible = false;
                _tbNumeroOrdreAED.Visible = false;
                _ckDADSUForcerAEDAnneePrecedente.Visible = false;

                this._pnOutilControle.Visible = false;
            }
            else
            {
                // The caption shows the year before the current norm year; for example, if
                // AnneeDADSU is 2024, it ends with "(2023)".
                _ckDADSUForcerAEDAnneePrecedente.Text = string.Format("Forcer AED en norme précédente ({0})", DADSUVersion.AnneeDADSU - 1);
            }
        }

        #endregion Initialisation de la page

        #region Action pour le paramétrage du chemin de l'outil de contrôle

        /// <summary>
        /// Cancelling leaves the text unchanged; the chosen folder is only checked later, by
        /// SaisieValide.
        /// </summary>
        private void _btCheminOutilControle_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            if (fd.ShowDialog(this) == DialogResult.OK)
            {
                _tbCheminOutilControle.Text = fd.SelectedPath;
            }
        }

        /// <summary>
        /// An empty path is accepted and stored as empty. A non-empty path must be an existing
        /// directory; otherwise an error is shown, false is returned and nothing is saved.
        /// </summary>
        public override bool SaisieValide()
        {
            if (!String.IsNullOrEmpty(_tbCheminOutilControle.Text) && !Directory.Exists(_tbCheminOutilControle.Text))
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(this.PaieParentForm, "Le chemin d'accès à l'outil de contrôle n'existe pas.");
                return false;
            }

            if (_dadsu)
            {
                ClientSettings.Instance.CheminDADSUCTL = _tbCheminOutilControle.Text;
            }
            else
            {
                ClientSettings.Instance.CheminOACCTL = _tbCheminOutilControle.Text;
            }
            return true;
        }

        #endregion Action pour le paramétrage du chemin de l'outil de contrôle

        #region Paramétrage de la liste des rubriques à reprendre d'une déclaration précédente

        /// <summary>
        /// With avecLecture true, this rereads storage and keeps only the first matching
        /// preference; with false, it reuses the in-memory _preference just updated. If storage
        /// returns nothing, _preference keeps whatever it held before.
        /// </summary>
        private void _getStatutRubriquesReprises(bool avecLecture)
        {
            if (avecLecture)
            {
                IEnumerable<AlteTra.Orchestra.Model.Administration.IPreference> preferences = PaieSettings.GetPreferences(AlteTra.Orchestra.Model.Administration.TypePreference.Constantes, "DADSU");
                foreach (AlteTra.Orchestra.Model.Administration.IPreference preference in preferences)
                {
                    _preference = preference;
                    break;
                }
            }

            // A missing or empty value resets _ancienneListe to null, so export refuses and the
            // dialog starts with no selection.
            if (_preference == null || string.IsNullOrEmpty(_preference.Value))
            {
                _lbStatutRubriquesReprises.Text = "Aucune rubrique sélectionnée";
                _ancienneListe = null;
                return;
            }

            // For example, "A|B|C" becomes three entries.
            _ancienneListe = _preference.Value.Split('|');
            if (_ancienneListe.Length == 0)
            {
                _lbStatutRubriquesReprises.Text = "Aucune rubrique sélectionnée";
                return;
            }

            _lbStatutRubriquesReprises.Text = "Rubriques sélectionnées";
        }

        /// <summary>
        /// Does nothing when both lists are null, so no transaction is opened. The preference is
        /// created inside the scope if needed; a null list stores a null value, and any other list
        /// is stored '|' joined. Commit is the last step in the scope. The label and _ancienneListe
        /// are then refreshed from memory without rereading storage.
        /// </summary>
        private void _majListeRubriquesReprises(string[] nouvelleListe)
        {
            if (nouvelleListe == null && _ancienneListe == null)
                return;

            using (Valdera.Kernel.Meta.UbiTransactionScope scope = new Valdera.Kernel.Meta.UbiTransactionScope(CurrentOrchestraMainManager))
            {
                if (_preference == null)
                {
                    _preference = CurrentOrchestraMainManager.AdministrationManager.CreatePreference();
                    _preference.TypeEnum = AlteTra.Orchestra.Model.Administration.TypePreference.Constantes;
                    _preference.SubType = "DADSU";
                }

                if (nouvelleListe == null)
                {
                    _preference.Value = null;
                }
                else
                {
                    _preference.Value = PaieOutils.UnSplit(nouvelleListe, '|');
                }
                scope.Commit();
            }

            _getStatutRubriquesReprises(false);
        }

        /// <summary>
        /// The dialog gets a fresh copy of the current list. Only a true return persists its
        /// output, and a null selection clears the stored value.
        /// </summary>
        private void _btSelectionRubriquesReprises_Click(object sender, EventArgs e)
        {
            List<string> anciennesRubriquesReprises = new List<string>();
            if (_ancienneListe != null)
            {
                anciennesRubriquesReprises.AddRange(_ancienneListe);
            }

            string[] nouvelleSelection;

            if (DADSUSelectionRubriques.AfficheModale(null,
                    this._dadsu, anciennesRubriquesReprises, out nouvelleSelection, PaieParentForm))
            {
                _majListeRubriquesReprises(nouvelleSelection);
            }
        }
        #endregion Paramétrage de la liste des rubriques à reprendre d'une déclaration précédente

        #region Synchronisation des actions d'import/export de liste des rubriques sur la case à cocher affectée à cette fonctionnalité d'import/export de liste des rubriques

        /// <summary>
        /// Each non-empty line is split on '|' and all pieces are appended. Lines "A|B" and "C"
        /// give A, B, C; "A||B" keeps an empty entry between them. A file with no non-empty lines
        /// shows an error and leaves the stored list untouched.
        /// </summary>
        private void _btImporterListe_Click(object sender, EventArgs e)
        {
            OpenFileDialog fieldDialog = new OpenFileDialog();
            fieldDialog.Filter = "Fichier txt (*.txt)|*.txt";
            fieldDialog.RestoreDirectory = true;

            if (HelperFileDialog.OpenFileShowDialog(fieldDialog, this.PaieParentForm) == DialogResult.OK)
            {
                List<string> list = new List<string>();

                using (StreamReader reader = new StreamReader(fieldDialog.FileName))
                {
                    while (!reader.EndOfStream)
                    {
                        string line = reader.ReadLine();
                        if (!string.IsNullOrEmpty(line))
                        {
                            list.AddRange(line.Split('|'));
                        }
                    }
                    reader.Close();
                }

                if (list.Count > 0)
                {
                    _majListeRubriquesReprises(list.ToArray());
                }
                else
                {
                    PaieMessageBoxHelper.PaieMessageBoxErreur(this.PaieParentForm, "Pas d'import possible, le fichier est incorrect.");
                }
            }
        }

        /// <summary>
        /// Writes the current list as a single '|' joined line, the same format the import reads
        /// back.
        /// </summary>
        private void _btExporterListe_Click(object sender, EventArgs e)
        {
            if (_ancienneListe == null)
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(this.PaieParentForm, "Pas d'export possible, la liste est vide.");
            }
            else
            {
                SaveFileDialog fieldDialog = new SaveFileDialog();
                fieldDialog.Filter = "Fichier txt (*.txt)|*.txt";
                fieldDialog.RestoreDirectory = true;

                if (HelperFileDialog.SaveFileShowDialog(fieldDialog, this.PaieParentForm) == DialogResult.OK)
                {
                    using (StreamWriter writer = new StreamWriter(fieldDialog.FileName))
                    {
                        writer.WriteLine(PaieOutils.UnSplit(_ancienneListe, '|'));
                        writer.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the three list buttons in step with the reprise check box.
        /// </summary>
        private void _synchronizeActivationLectureDeclarationPrecedente()
        {
            // Activation ou non des actions d'import export en fonction de l'activation de l'usage d'une déclaration précédente

            _btSelectionRubriquesReprises.Enabled = _ckActiveLectureDeclarationPrecedente.Checked;
            _btImporterListe.Enabled = _ckActiveLectureDeclarationPrecedente.Checked;
            _btExporterListe.Enabled = _ckActiveLectureDeclarationPrecedente.Checked;
        }

        /// <summary>
        /// Runs after load and after binding completes, so the buttons match the bound value and
        /// not the designer default.
        /// </summary>
        private void _ckActiveLectureDeclarationPrecedente_AfterLoad(object sender, EventArgs e)
        {
            _synchronizeActivationLectureDeclarationPrecedente();
        }

        private void _ckActiveLectureDeclarationPrecedente_BindingComplete(object sender, EventArgs e)
        {
            _synchronizeActivationLectureDeclarationPrecedente();
        }

        #endregion Synchronisation des actions d'import/export de liste des rubriques sur la case à cocher affectée à cette fonctionnalité d'import/export de liste des rubriques

        #region Code généré par le Concepteur

        /// <summary>
        /// Owns the preference binding source created in InitializeComponent, and is disposed with
        /// the page.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PaieCollapsiblePanel _pnParametrageAvance;
        private PaieCheckBox _ckDADSUDecoupageActive;
        private PaieTextBox _tbNumeroOrdreAED;
        private PaieLabelNew _lbNumeroOrdreAED;
        private PaieCheckBox _ckDADSUEnvoiNonStocke;
        private PaieCheckBox _ckDADSUControleSiret;
        private PaieCheckBox _ckDADSUForcerAEDAnneePrecedente;
        private Valdera.Winforms.Binding.UbiBindingSource _bindingSourcePagePreference;
        private PaieCollapsiblePanel _pnOutilControle;
        private PaieButton _btCheminOutilControle;
        private PaieTextBox _tbCheminOutilControle;
        private PaieLabelNew _lbCheminOutilControle;
        private PaieCollapsiblePanel _pnRepriseDonnees;
        private PaieButton _btSelectionRubriquesReprises;
        private PaieLabelNew _lbStatutRubriquesReprises;
        private PaieCheckBox _ckActiveLectureDeclarationPrecedente;
        private PaieButton _btExporterListe;
        private PaieButton _btImporterListe;
        private PaieCollapsiblePanel pnEnvoiDeclarations;
        private PaieCheckBox ckActiveSuiviEDI;
        private PaieCheckBox _ckDADSUForcerEnvoiAED;
        private PaieLabelNew lbMessageTransmissionAED;

        /// <summary>
        /// Disposes the container's components only on an explicit dispose, then lets the base page
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four panels dock Top, and the designer places them at y 0, 192, 292 and 392. Check
        /// boxes and the order-number box bind to SocieteBindingObject properties through
        /// _bindingSourcePagePreference with formatting enabled; the tool path box has no binding
        /// and is handled in code. When AED is allowed, LoadDataSources replaces the caption of the
        /// previous-norm box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._pnParametrageAvance = new PaieCollapsiblePanel();
            this._ckDADSUForcerAEDAnneePrecedente = new PaieCheckBox();
            this._bindingSourcePagePreference = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._ckDADSUControleSiret = new PaieCheckBox();
            this._ckDADSUEnvoiNonStocke = new PaieCheckBox();
            this.lbMessageTransmissionAED = new PaieLabelNew();
            this._tbNumeroOrdreAED = new PaieTextBox();
            this._lbNumeroOrdreAED = new PaieLabelNew();
            this._ckDADSUDecoupageActive = new PaieCheckBox();
            this._pnOutilControle = new PaieCollapsiblePanel();
            this._btCheminOutilControle = new PaieButton();
            this._tbCheminOutilControle = new PaieTextBox();
            this._lbCheminOutilControle = new PaieLabelNew();
            this._pnRepriseDonnees = new PaieCollapsiblePanel();
            this._btExporterListe = new PaieButton();
            this._btImporterListe = new PaieButton();
            this._ckActiveLectureDeclarationPrecedente = new PaieCheckBox();
            this._btSelectionRubriquesReprises = new PaieButton();
            this._lbStatutRubriquesReprises = new PaieLabelNew();
            this.pnEnvoiDeclarations = new PaieCollapsiblePanel();
            this.ckActiveSuiviEDI = new PaieCheckBox();
            this._ckDADSUForcerEnvoiAED = new PaieCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._pnParametrageAvance.PnContenu.SuspendLayout();
            this._pnParametrageAvance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSourcePagePreference)).BeginInit();
            this._pnOutilControle.PnContenu.SuspendLayout();
            this._pnOutilControle.SuspendLayout();
            this._pnRepriseDonnees.PnContenu.SuspendLayout();
            this._pnRepriseDonnees.SuspendLayout();
            this.pnEnvoiDeclarations.PnContenu.SuspendLayout();
            this.pnEnvoiDeclarations.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnTools
            // 
            this.PnTools.Size = new System.Drawing.Size(730, 29);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this.pnEnvoiDeclarations);
            this.PanelContenuFiche.Controls.Add(this._pnRepriseDonnees);
            this.PanelContenuFiche.Controls.Add(this._pnOutilControle);
            this.PanelContenuFiche.Controls.Add(this._pnParametrageAvance);
            this.PanelContenuFiche.Size = new System.Drawing.Size(730, 466);
            // 
            // PnPages
            // 
            this.PnPages.Size = new System.Drawing.Size(730, 0);
            // 
            // _pnParametrageAvance
            // 
            this._pnParametrageAvance.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnParametrageAvance.Location = new System.Drawing.Point(0, 0);
            this._pnParametrageAvance.Name = "_pnParametrageAvance";
            this._pnParametrageAvance.PnContenu.Controls.Add(this._ckDADSUForcerAEDAnneePrecedente);
            this._pnParametrageAvance.PnContenu.Controls.Add(this._ckDADSUControleSiret);
            this._pnParametrageAvance.PnContenu.Controls.Add(this._ckDADSUEnvoiNonStocke);
            this._pnParametrageAvance.PnContenu.Controls.Add(this._tbNumeroOrdreAED);
            this._pnParametrageAvance.PnContenu.Controls.Add(this._lbNumeroOrdreAED);
            this._pnParametrageAvance.PnContenu.Controls.Add(this._ckDADSUDecoupageActive);
            this._pnParametrageAvance.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnParametrageAvance.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnParametrageAvance.PnContenu.Name = "Contenu";
            this._pnParametrageAvance.PnContenu.Size = new System.Drawing.Size(730, 162);
            this._pnParametrageAvance.Size = new System.Drawing.Size(730, 192);
            this._pnParametrageAvance.TabIndex = 0;
            this._pnParametrageAvance.Titre = "Paramétrage avancé";
            // 
            // _ckDADSUForcerAEDAnneePrecedente
            // 
            this._ckDADSUForcerAEDAnneePrecedente.AutoSize = true;
            this._ckDADSUForcerAEDAnneePrecedente.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSourcePagePreference, "DADSUForceAEDNormePrecedente", true));
            this._ckDADSUForcerAEDAnneePrecedente.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckDADSUForcerAEDAnneePrecedente.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckDADSUForcerAEDAnneePrecedente.Location = new System.Drawing.Point(53, 98);
            this._ckDADSUForcerAEDAnneePrecedente.Name = "_ckDADSUForcerAEDAnneePrecedente";
            this._ckDADSUForcerAEDAnneePrecedente.Size = new System.Drawing.Size(250, 18);
            this._ckDADSUForcerAEDAnneePrecedente.TabIndex = 4;
            this._ckDADSUForcerAEDAnneePrecedente.Text = "Forcer AED en nomre précédente (xxxx)";
            this._ckDADSUForcerAEDAnneePrecedente.UseVisualStyleBackColor = true;
            // 
            // _bindingSourcePagePreference
            // 
            this._bindingSourcePagePreference.AllowNew = true;
            this._bindingSourcePagePreference.DataSource = typeof(SocieteBindingObject);
            this._bindingSourcePagePreference.DataSourceProfile = Valdera.Winforms.Binding.UbiBindingSource.DataSourceProfileEnum.SimpleElement;
            this._bindingSourcePagePreference.DataSourceType = typeof(SocieteBindingObject);
            this._bindingSourcePagePreference.ParentContainer = this;
            // 
            // _ckDADSUControleSiret
            // 
            this._ckDADSUControleSiret.AutoSize = true;
            this._ckDADSUControleSiret.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSourcePagePreference, "DADSUControleSiret", true));
            this._ckDADSUControleSiret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckDADSUControleSiret.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckDADSUControleSiret.Location = new System.Drawing.Point(53, 125);
            this._ckDADSUControleSiret.Name = "_ckDADSUControleSiret";
            this._ckDADSUControleSiret.Size = new System.Drawing.Size(173, 18);
            this._ckDADSUControleSiret.TabIndex = 5;
            this._ckDADSUControleSiret.Text = "Contrôle du numéro SIRET";
            this._ckDADSUControleSiret.UseVisualStyleBackColor = true;
            // 
            // _ckDADSUEnvoiNonStocke
            // 
            this._ckDADSUEnvoiNonStocke.AutoSize = true;
            this._ckDADSUEnvoiNonStocke.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSourcePagePreference, "DADSUEnvoiNonStocke", true));
            this._ckDADSUEnvoiNonStocke.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckDADSUEnvoiNonStocke.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckDADSUEnvoiNonStocke.Location = new System.Drawing.Point(53, 48);
            this._ckDADSUEnvoiNonStocke.Name = "_ckDADSUEnvoiNonStocke";
            this._ckDADSUEnvoiNonStocke.Size = new System.Drawing.Size(163, 18);
            this._ckDADSUEnvoiNonStocke.TabIndex = 1;
            this._ckDADSUEnvoiNonStocke.Text = "Ne pas stocker le flux txt";
            this._ckDADSUEnvoiNonStocke.UseVisualStyleBackColor = true;
            // 
            // _tbNumeroOrdreAED
            // 
            this._tbNumeroOrdreAED.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSourcePagePreference, "DADSUNumeroOrdreAED", true));
            this._tbNumeroOrdreAED.DecimalKeepZero = false;
            this._tbNumeroOrdreAED.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNumeroOrdreAED.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._tbNumeroOrdreAED.Location = new System.Drawing.Point(241, 70);
            this._tbNumeroOrdreAED.MaxLength = 9;
            this._tbNumeroOrdreAED.Name = "_tbNumeroOrdreAED";
            this._tbNumeroOrdreAED.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbNumeroOrdreAED.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this._tbNumeroOrdreAED.Size = new System.Drawing.Size(100, 22);
            this._tbNumeroOrdreAED.TabIndex = 3;
            this._tbNumeroOrdreAED.TbAssocie = null;
            this._tbNumeroOrdreAED.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbNumeroOrdreAED
            // 
            this._lbNumeroOrdreAED.AutoEllipsis = true;
            this._lbNumeroOrdreAED.AutoSize = true;
            this._lbNumeroOrdreAED.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbNumeroOrdreAED.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNumeroOrdreAED.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbNumeroOrdreAED.Location = new System.Drawing.Point(50, 75);
            this._lbNumeroOrdreAED.Name = "_lbNumeroOrdreAED";
            this._lbNumeroOrdreAED.Size = new System.Drawing.Size(177, 14);
            this._lbNumeroOrdreAED.TabIndex = 2;
            this._lbNumeroOrdreAED.Text = "Numéro d'ordre prochaine AED";
            // 
            // _ckDADSUDecoupageActive
            // 
            this._ckDADSUDecoupageActive.AutoSize = true;
            this._ckDADSUDecoupageActive.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSourcePagePreference, "DADSUDecoupageActive", true));
            this._ckDADSUDecoupageActive.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckDADSUDecoupageActive.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckDADSUDecoupageActive.Location = new System.Drawing.Point(53, 21);
            this._ckDADSUDecoupageActive.Name = "_ckDADSUDecoupageActive";
            this._ckDADSUDecoupageActive.Size = new System.Drawing.Size(180, 18);
            this._ckDADSUDecoupageActive.TabIndex = 0;
            this._ckDADSUDecoupageActive.Text = "Découpage des transactions";
            this._ckDADSUDecoupageActive.UseVisualStyleBackColor = true;
            // 
            // _pnOutilControle
            // 
            this._pnOutilControle.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnOutilControle.Location = new System.Drawing.Point(0, 192);
            this._pnOutilControle.Name = "_pnOutilControle";
            this._pnOutilControle.PnContenu.Controls.Add(this._btCheminOutilControle);
            this._pnOutilControle.PnContenu.Controls.Add(this._tbCheminOutilControle);
            this._pnOutilControle.PnContenu.Controls.Add(this._lbCheminOutilControle);
            this._pnOutilControle.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnOutilControle.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnOutilControle.PnContenu.Name = "Contenu";
            this._pnOutilControle.PnContenu.Size = new System.Drawing.Size(730, 70);
            this._pnOutilControle.Size = new System.Drawing.Size(730, 100);
            this._pnOutilControle.TabIndex = 1;
            this._pnOutilControle.Titre = "Outil de contrôle";
            // 
            // _btCheminOutilControle
            // 
            this._btCheminOutilControle.Appearance = Janus.Windows.UI.Appearance.Flat;
            this._btCheminOutilControle.EnabledByBindingSource = false;
            this._btCheminOutilControle.FlatBorderColor = System.Drawing.Color.FromArgb(0, 115, 193);
            this._btCheminOutilControle.Location = new System.Drawing.Point(689, 13);
            this._btCheminOutilControle.Name = "_btCheminOutilControle";
            this._btCheminOutilControle.Size = new System.Drawing.Size(23, 23);
            this._btCheminOutilControle.TabIndex = 2;
            this._btCheminOutilControle.Text = "...";
            this._btCheminOutilControle.UseThemes = false;
            this._btCheminOutilControle.Click += new System.EventHandler(this._btCheminOutilControle_Click);
            // 
            // _tbCheminOutilControle
            // 
            this._tbCheminOutilControle.DecimalKeepZero = false;
            this._tbCheminOutilControle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbCheminOutilControle.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._tbCheminOutilControle.Location = new System.Drawing.Point(236, 14);
            this._tbCheminOutilControle.Name = "_tbCheminOutilControle";
            this._tbCheminOutilControle.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbCheminOutilControle.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this._tbCheminOutilControle.Size = new System.Drawing.Size(447, 22);
            this._tbCheminOutilControle.TabIndex = 1;
            this._tbCheminOutilControle.TbAssocie = null;
            this._tbCheminOutilControle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbCheminOutilControle
            // 
            this._lbCheminOutilControle.AutoEllipsis = true;
            this._lbCheminOutilControle.AutoSize = true;
            this._lbCheminOutilControle.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbCheminOutilControle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCheminOutilControle.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbCheminOutilControle.Location = new System.Drawing.Point(50, 19);
            this._lbCheminOutilControle.Name = "_lbCheminOutilControle";
            this._lbCheminOutilControle.Size = new System.Drawing.Size(169, 14);
            this._lbCheminOutilControle.TabIndex = 0;
            this._lbCheminOutilControle.Text = "Chemin d'accès à DADSU-CTL";
            // 
            // _pnRepriseDonnees
            // 
            this._pnRepriseDonnees.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnRepriseDonnees.Location = new System.Drawing.Point(0, 292);
            this._pnRepriseDonnees.Name = "_pnRepriseDonnees";
            this._pnRepriseDonnees.PnContenu.Controls.Add(this._btExporterListe);
            this._pnRepriseDonnees.PnContenu.Controls.Add(this._btImporterListe);
            this._pnRepriseDonnees.PnContenu.Controls.Add(this._ckActiveLectureDeclarationPrecedente);
            this._pnRepriseDonnees.PnContenu.Controls.Add(this._btSelectionRubriquesReprises);
            this._pnRepriseDonnees.PnContenu.Controls.Add(this._lbStatutRubriquesReprises);
            this._pnRepriseDonnees.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnRepriseDonnees.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnRepriseDonnees.PnContenu.Name = "Contenu";
            this._pnRepriseDonnees.PnContenu.Size = new System.Drawing.Size(730, 70);
            this._pnRepriseDonnees.Size = new System.Drawing.Size(730, 100);
            this._pnRepriseDonnees.TabIndex = 2;
            this._pnRepriseDonnees.Titre = "Sélection des données reprises d'une déclaration précédente";
            // 
            // _btExporterListe
            // 
            this._btExporterListe.Appearance = Janus.Windows.UI.Appearance.Flat;
            this._btExporterListe.EnabledByBindingSource = false;
            this._btExporterListe.FlatBorderColor = System.Drawing.Color.FromArgb(0, 115, 193);
            this._btExporterListe.Location = new System.Drawing.Point(546, 36);
            this._btExporterListe.Name = "_btExporterListe";
            this._btExporterListe.Size = new System.Drawing.Size(95, 23);
            this._btExporterListe.TabIndex = 4;
            this._btExporterListe.Text = "Exporter la liste";
            this._btExporterListe.UseThemes = false;
            this._btExporterListe.Click += new System.EventHandler(this._btExporterListe_Click);
            // 
            // _btImporterListe
            // 
            this._btImporterListe.Appearance = Janus.Windows.UI.Appearance.Flat;
            this._btImporterListe.EnabledByBindingSource = false;
            this._btImporterListe.FlatBorderColor = System.Drawing.Color.FromArgb(0, 115, 193);
            this._btImporterListe.Location = new System.Drawing.Point(451, 36);
            this._btImporterListe.Name = "_btImporterListe";
            this._btImporterListe.Size = new System.Drawing.Size(95, 23);
            this._btImporterListe.TabIndex = 3;
            this._btImporterListe.Text = "Importer la liste";
            this._btImporterListe.UseThemes = false;
            this._btImporterListe.Click += new System.EventHandler(this._btImporterListe_Click);
            // 
            // _ckActiveLectureDeclarationPrecedente
            // 
            this._ckActiveLectureDeclarationPrecedente.AutoSize = true;
            this._ckActiveLectureDeclarationPrecedente.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSourcePagePreference, "DADSUActiveLecturePrecedente", true));
            this._ckActiveLectureDeclarationPrecedente.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckActiveLectureDeclarationPrecedente.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckActiveLectureDeclarationPrecedente.Location = new System.Drawing.Point(56, 12);
            this._ckActiveLectureDeclarationPrecedente.Name = "_ckActiveLectureDeclarationPrecedente";
            this._ckActiveLectureDeclarationPrecedente.Size = new System.Drawing.Size(375, 18);
            this._ckActiveLectureDeclarationPrecedente.TabIndex = 2;
            this._ckActiveLectureDeclarationPrecedente.Text = "Activer la reprise des informations d'une déclaration précédente";
            this._ckActiveLectureDeclarationPrecedente.UseVisualStyleBackColor = true;
            this._ckActiveLectureDeclarationPrecedente.BindingComplete += new System.EventHandler(this._ckActiveLectureDeclarationPrecedente_BindingComplete);
            this._ckActiveLectureDeclarationPrecedente.AfterLoad += new System.EventHandler(this._ckActiveLectureDeclarationPrecedente_AfterLoad);
            // 
            // _btSelectionRubriquesReprises
            // 
            this._btSelectionRubriquesReprises.Appearance = Janus.Windows.UI.Appearance.Flat;
            this._btSelectionRubriquesReprises.EnabledByBindingSource = false;
            this._btSelectionRubriquesReprises.FlatBorderColor = System.Drawing.Color.FromArgb(0, 115, 193);
            this._btSelectionRubriquesReprises.Location = new System.Drawing.Point(236, 36);
            this._btSelectionRubriquesReprises.Name = "_btSelectionRubriquesReprises";
            this._btSelectionRubriquesReprises.Size = new System.Drawing.Size(209, 23);
            this._btSelectionRubriquesReprises.TabIndex = 1;
            this._btSelectionRubriquesReprises.Text = "Sélection des rubriques à reprendre";
            this._btSelectionRubriquesReprises.UseThemes = false;
            this._btSelectionRubriquesReprises.Click += new System.EventHandler(this._btSelectionRubriquesReprises_Click);
            // 
            // _lbStatutRubriquesReprises
            // 
            this._lbStatutRubriquesReprises.AutoEllipsis = true;
            this._lbStatutRubriquesReprises.AutoSize = true;
            this._lbStatutRubriquesReprises.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbStatutRubriquesReprises.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbStatutRubriquesReprises.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbStatutRubriquesReprises.Location = new System.Drawing.Point(53, 40);
            this._lbStatutRubriquesReprises.Name = "_lbStatutRubriquesReprises";
            this._lbStatutRubriquesReprises.Size = new System.Drawing.Size(171, 14);
            this._lbStatutRubriquesReprises.TabIndex = 0;
            this._lbStatutRubriquesReprises.Text = "Aucune rubrique sélectionnée";
            // 
            // pnEnvoiDeclarations
            // 
            this.pnEnvoiDeclarations.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnEnvoiDeclarations.Location = new System.Drawing.Point(0, 392);
            this.pnEnvoiDeclarations.Name = "pnEnvoiDeclarations";
            this.pnEnvoiDeclarations.PnContenu.Controls.Add(this.lbMessageTransmissionAED);
            this.pnEnvoiDeclarations.PnContenu.Controls.Add(this._ckDADSUForcerEnvoiAED);
            this.pnEnvoiDeclarations.PnContenu.Controls.Add(this.ckActiveSuiviEDI);
            this.pnEnvoiDeclarations.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEnvoiDeclarations.PnContenu.Location = new System.Drawing.Point(0, 30);
            this.pnEnvoiDeclarations.PnContenu.Name = "Contenu";
            this.pnEnvoiDeclarations.PnContenu.Size = new System.Drawing.Size(730, 100);
            this.pnEnvoiDeclarations.Size = new System.Drawing.Size(730, 120);
            this.pnEnvoiDeclarations.TabIndex = 4;
            this.pnEnvoiDeclarations.Titre = "Envoi des déclarations";
            // 
            // ckActiveSuiviEDI
            // 
            this.ckActiveSuiviEDI.AutoSize = true;
            this.ckActiveSuiviEDI.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSourcePagePreference, "SuiviEDIActive", true));
            this.ckActiveSuiviEDI.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ckActiveSuiviEDI.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.ckActiveSuiviEDI.Location = new System.Drawing.Point(53, 14);
            this.ckActiveSuiviEDI.Name = "ckActiveSuiviEDI";
            this.ckActiveSuiviEDI.Size = new System.Drawing.Size(76, 18);
            this.ckActiveSuiviEDI.TabIndex = 7;
            this.ckActiveSuiviEDI.Text = "Sage EDI";
            this.ckActiveSuiviEDI.UseVisualStyleBackColor = true;
            // 
            // _ckDADSUForcerEnvoiAED
            // 
            this._ckDADSUForcerEnvoiAED.AutoSize = true;
            this._ckDADSUForcerEnvoiAED.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSourcePagePreference, "DADSUForcerEnvoiAED", true));
            this._ckDADSUForcerEnvoiAED.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckDADSUForcerEnvoiAED.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckDADSUForcerEnvoiAED.Location = new System.Drawing.Point(53, 40);
            this._ckDADSUForcerEnvoiAED.Name = "_ckDADSUForcerEnvoiAED";
            this._ckDADSUForcerEnvoiAED.Size = new System.Drawing.Size(250, 18);
            this._ckDADSUForcerEnvoiAED.TabIndex = 4;
            this._ckDADSUForcerEnvoiAED.Text = "Forcer l'envoi des AED";
            this._ckDADSUForcerEnvoiAED.UseVisualStyleBackColor = true;
            // 
            // lbMessageTransmissionAED
            // 
            this.lbMessageTransmissionAED.AutoEllipsis = true;
            this.lbMessageTransmissionAED.CustomStyle = PaieLabelNew.PaieStyle.None;
            this.lbMessageTransmissionAED.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbMessageTransmissionAED.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lbMessageTransmissionAED.Location = new System.Drawing.Point(53, 60);
            this.lbMessageTransmissionAED.Name = "lbMessageTransmissionAED";
            this.lbMessageTransmissionAED.Size = new System.Drawing.Size(647, 36);
            this.lbMessageTransmissionAED.TabIndex = 9;
            this.lbMessageTransmissionAED.Text = "Attention : A compter de janvier 2022, la seule modalité déclarative acceptée pour l’AED sera la transmission du signalement FCTU. Si vous avez des salariés encore concernés par l’AED, veuillez cocher cette option pour la transmettre. ";
            // 
            // ParametrageDADSU_Preferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ParametrageDADSU_Preferences";
            this.Size = new System.Drawing.Size(730, 524);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._pnParametrageAvance.PnContenu.ResumeLayout(false);
            this._pnParametrageAvance.PnContenu.PerformLayout();
            this._pnParametrageAvance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSourcePagePreference)).EndInit();
            this._pnOutilControle.PnContenu.ResumeLayout(false);
            this._pnOutilControle.PnContenu.PerformLayout();
            this._pnOutilControle.ResumeLayout(false);
            this._pnRepriseDonnees.PnContenu.ResumeLayout(false);
            this._pnRepriseDonnees.PnContenu.PerformLayout();
            this._pnRepriseDonnees.ResumeLayout(false);
            this.pnEnvoiDeclarations.PnContenu.ResumeLayout(false);
            this.pnEnvoiDeclarations.PnContenu.PerformLayout();
            this.pnEnvoiDeclarations.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
