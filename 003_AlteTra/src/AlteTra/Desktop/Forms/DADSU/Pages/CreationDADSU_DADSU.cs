/*
 * Runs the modal form that creates a new DADSU declaration: a normal one (with an optional "néant"
 * variant) or one split into fractions for a single establishment. The constructor fixes the mode
 * and hides the panel that mode does not use. OnLoad creates the bound declaration record and then
 * initialises the dependent controls. Changing the message re-runs the initialisers for
 * periodicity, fees, supplementary and filing reason. Changing the periodicity rewrites the dates.
 * SpecificCommitTransaction validates the input, fills in the record and, in split mode, creates
 * one more record per extra fraction.
 */
#nullable restore
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    using System;
    using System.Drawing;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.DateTime;
    using AlteTra.Model.Main;
    using AlteTra.Model.DeclarationDADSU;
    using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
    using AlteTra.Model.Dossier;
    using AlteTra.CalculsDADSU.Main;
    using AlteTra.Desktop.Main;
    using AlteTra.Desktop.Forms.Tools;
    using AlteTra.Desktop.Forms.Tools.Helpers;
    using AlteTra.Desktop.Forms.Tools.Controls;
    using AlteTra.Desktop.Forms.Tools.Templates;
    using AlteTra.Report.BindingObjects;

    /// <summary>
    /// Most control state depends on the selected message: the _init* methods each recompute one
    /// control from _getMessage and are re-run whenever the message changes.
    /// </summary>
    internal class CreationDADSU_DADSU : PaieFicheModale
    {
        /// <summary>
        /// Stays null until OnLoad takes it from the binding source's new item. Code that runs
        /// earlier must not dereference it.
        /// </summary>
        private IDADSU _dadsu;
        /// <summary>
        /// Wraps _dadsu for data binding. The date, message, filing-reason, establishment and
        /// fraction-count controls are bound to its properties through BindingSource.
        /// </summary>
        private DADSUBindingObject _dadsuBindingObject;

        /// <summary>
        /// Set once in the constructor. True switches the form to split mode: the néant panel and
        /// the plain fees checkbox are hidden, and the commit creates one record per fraction.
        /// </summary>
        private readonly bool _fractionnement;

        /// <summary>
        /// These strings are both the periodicity list items and the switch keys in the periodicity
        /// handler and in the commit. Any change must be made in all three places.
        /// </summary>
        private const string Annuelle = "Annuelle";
        private const string AnnuelleReunion = "Annuelle (Caisse de la Réunion)";
        private const string Trimestre1 = "1er trimestre";
        private const string Trimestre2 = "2e trimestre";
        private const string Trimestre3 = "3e trimestre";
        private const string Trimestre4 = "4e trimestre";

        private System.ComponentModel.IContainer components = null;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTypeDADSU;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriodicite;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbMessage;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateFin;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateDebut;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnNeant;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesNeant;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsNeant;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckDeclarationNeant;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissementsNeant;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDeclarationNeant;
        private AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox _cbEtablissementsNeant;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnFractionnement;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNombreFractions;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbLibelleEtablissementFractionnement;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbEtablissementFractionnement;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsFractionnement;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbNombreFractions;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissementFractionnement;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbAu;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDu;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbPeriodicite;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckAvecHonoraires;
        private PaieCheckedComboBox _cbEtablissementsDeclares;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissementsDeclares;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckComplementaire;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckAvecHonorairesFractions;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbHonorairesNumeroFraction;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbLibelleMotifDepot;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbMotifDepot;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbMotifDepot;

        public System.Guid IdDADSU
        {
            get { return _dadsu.InstanceId; }
        }
        /// <summary>
        /// Number of the fraction that carries the fees in split mode. It defaults to 1 and is
        /// checked on commit to lie between 1 and NombreFractions.
        /// </summary>
        private int _honorairesNumeroFraction = 1;
        public int HonorairesNumeroFraction
        {
            get { return _honorairesNumeroFraction; }
            set { _honorairesNumeroFraction = value; }
        }
        /// <summary>
        /// Bound to the fee fraction text box in OnLoad. Text that does not parse, including the
        /// empty string that the digits-only pattern allows, stores 0, which the commit then
        /// rejects if fees are checked.
        /// </summary>
        public string HonorairesNumeroFractionString
        {
            get { return _honorairesNumeroFraction.ToString(); }
            set
            {
                if (!int.TryParse(value, out _honorairesNumeroFraction))
                    _honorairesNumeroFraction = 0;
            }
        }

        /// <summary>
        /// Returns null while _dadsu has not yet been created.
        /// </summary>
        public string MotifDepot => _dadsu?.MotifDepot;

        /// <summary>
        /// Parameterless constructor that chains to the main one with no owner and the non-split
        /// mode.
        /// </summary>
        private CreationDADSU_DADSU()
            : this(null, false)
        {
        }

        public CreationDADSU_DADSU(PaieForm owner, bool fractionnement)
            : base(PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
        {
            InitializeComponent();
            _fractionnement = fractionnement;

            // Must be assigned after InitializeComponent, because the designer code sets
            // FilterEnumDataSource to null.
            _cbMessage.FilterEnumDataSource = _cbMessage_FilterEnumDataSource;
            _cbPeriodicite.SelectedIndexChanged += _cbPeriodicite_SelectedIndexChanged;

            Text = "DADSU";
            Titre = "Nouvelle";

            // Panels are not hidden in the designer, so the full layout stays editable there.
            if (!DesignMode)
            {
                if (_fractionnement)
                {
                    _masquePanel(_pnNeant);
                    _ckAvecHonoraires.Visible = false;
                    // In split mode the declared-establishments list is disabled, since the
                    // establishment comes from the fraction establishment combo instead.
                    _cbEtablissementsDeclares.Enabled = false;
                }
                else
                {
                    _masquePanel(_pnFractionnement);
                }
            }
        }

        /// <summary>
        /// Cache le panel et met à jour la hauteur de la fenêtre.
        /// </summary>
        /// <param name="panel">Le panel à cacher.</param>
        private void _masquePanel(PaieCollapsiblePanel panel)
        {
            // Height is reduced before hiding the panel, so the form shrinks by the panel's full
            // height. For example, hiding the 100-pixel néant panel removes 100 pixels.
            Height -= panel.Height;
            panel.Visible = false;
        }

        /// <summary>
        /// Filters the message list. It keeps Complete, S2_CompleteTDSSalaries,
        /// S2_CompleteTDSSalariesCUI, DADSU_Maritime_Majorent, DADSU_Majorent and
        /// DADSU_Majorent_CUI, and it also drops S2_CompleteTDSSalariesCUI in split mode.
        /// </summary>
        private UbiEnumDataSource _cbMessage_FilterEnumDataSource(UbiEnumDataSource enumDataSource)
        {
            // Walks backwards so that removing an item does not shift the indices still to visit.
            for (int i = enumDataSource.Count - 1; i >= 0; i--)
            {
                UbiEnumDataSourceItem item = (UbiEnumDataSourceItem)enumDataSource[i];
                if ((MessageDADSU)item.Value != MessageDADSU.Complete
                    && (MessageDADSU)item.Value != MessageDADSU.DADSU_S2_CompleteTDSSalaries
                    && (MessageDADSU)item.Value != MessageDADSU.DADSU_S2_CompleteTDSSalariesCUI
                    && (MessageDADSU)item.Value != MessageDADSU.DADSU_Maritime_Majorent
                    && (MessageDADSU)item.Value != MessageDADSU.DADSU_Majorent
                    && (MessageDADSU)item.Value != MessageDADSU.DADSU_Majorent_CUI
                    || ((MessageDADSU)item.Value == MessageDADSU.DADSU_S2_CompleteTDSSalariesCUI && _fractionnement))
                {
                    enumDataSource.Remove(item);
                }
            }
            return enumDataSource;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // Loads the filing-reason choices before the base OnLoad, so the list exists before
            // the bound MotifDepot value is shown.
            _initTablesDADSU();
            base.OnLoad(e);
            // AddNew creates the declaration being edited. _dadsu must be set here before any
            // _init* call, because _initCbMotifDepot reads _dadsu.Version.
            _dadsuBindingObject = (DADSUBindingObject)BindingSource.AddNew();
            _dadsu = _dadsuBindingObject.DADSUInstance;

            _tbHonorairesNumeroFraction.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            // Accepts digits only, including an empty entry. Anything else is refused before it
            // reaches HonorairesNumeroFractionString.
            _tbHonorairesNumeroFraction.RegularExpression = "^([0-9]{0,})$";
            // Binds to this form's own property, not to the declaration, so the fee fraction
            // number is only applied during the commit.
            this._tbHonorairesNumeroFraction.DataBindings.Add(new System.Windows.Forms.Binding("Text", this, "HonorairesNumeroFractionString", true));
            // Written through the text box so that the bound NombreFractions starts at 2, the
            // minimum the commit accepts.
            if (_fractionnement)
                _tbNombreFractions.Text = "2";


            // The checkboxes start disabled on purpose. _initCKAvecHonoraires ticks a fees box
            // only when it finds it disabled, so the first allowed message shows it checked.
            _ckAvecHonoraires.Enabled = false;
            _ckAvecHonorairesFractions.Enabled = false;
            _ckComplementaire.Enabled = false;
            _initCBEtablissement();
            _initCBPeriodicite();
            _initCKAvecHonoraires();
            _initCKComplementaire();

            _initCbMotifDepot();

            // By default every establishment is marked as declared. If the user unticks some, the
            // commit marks the others as not declared.
            _cbEtablissementsDeclares.CheckAll();
        }

        /// <summary>
        /// Ticking "néant" enables the list of establishments without employees.
        /// </summary>
        private void _ckDeclarationNeant_CheckedChanged(object sender, System.EventArgs e)
        {
            _initCBEtablissement();
        }

        /// <summary>
        /// Retourne le message défini dans la liste déroulante ou par défaut si le champ n'est pas autorisé.
        /// </summary>
        /// <returns></returns>
        private MessageDADSU _getMessage()
        {
            // A missing or DBNull selection is treated as Complete, so the initialisers always get
            // a usable message.
            return _cbMessage.SelectedValue != null && !(_cbMessage.SelectedValue is System.DBNull) ? (MessageDADSU)_cbMessage.SelectedValue : MessageDADSU.Complete;
        }

        private void _cbMessage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Under Mono the new declaration's binding changes the selection inside AddNew; OnLoad inits after it.
            if (_dadsu == null) return;
            // Periodicity comes first, because its selection handler sets the dates and then calls
            // _initCKComplementaire.
            _initCBPeriodicite();
            _initCKAvecHonoraires();
            _initCKComplementaire();
            _initCbMotifDepot();
        }
        /// <summary>
        /// Sets both dates from the chosen periodicity using year N = DADSUVersion.AnneeDADSU.
        /// Annual runs from 1 January N to 31 December N, or from 1 April N to 31 March N+1 for
        /// DADSU_Majorent. Annual Réunion runs from 1 November N to 31 October N+1. Each quarter
        /// falls in year N+1, for example Q2 is 1 April to 30 June of N+1.
        /// </summary>
        private void _cbPeriodicite_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int annee = DADSUVersion.AnneeDADSU;
            switch ((string)_cbPeriodicite.SelectedValue)
            {
                case Annuelle:
                    if (_getMessage() == MessageDADSU.DADSU_Majorent)
                    {
                        _dpDateDebut.BindableValue = new System.DateTime(annee, 4, 1);
                        _dpDateFin.BindableValue = new System.DateTime(annee + 1, 3, 31);
                    }
                    else
                    {
                        _dpDateDebut.BindableValue = new System.DateTime(annee, 1, 1);
                        _dpDateFin.BindableValue = new System.DateTime(annee, 12, 31);
                    }
                    break;
                case AnnuelleReunion:
                    _dpDateDebut.BindableValue = new System.DateTime(annee, 11, 1);
                    _dpDateFin.BindableValue = new System.DateTime(annee + 1, 10, 31);
                    break;
                case Trimestre1:
                    _dpDateDebut.BindableValue = new System.DateTime(annee + 1, 1, 1);
                    _dpDateFin.BindableValue = new System.DateTime(annee + 1, 3, 31);
                    break;
                case Trimestre2:
                    _dpDateDebut.BindableValue = new System.DateTime(annee + 1, 4, 1);
                    _dpDateFin.BindableValue = new System.DateTime(annee + 1, 6, 30);
                    break;
                case Trimestre3:
                    _dpDateDebut.BindableValue = new System.DateTime(annee + 1, 7, 1);
                    _dpDateFin.BindableValue = new System.DateTime(annee + 1, 9, 30);
                    break;
                case Trimestre4:
                    _dpDateDebut.BindableValue = new System.DateTime(annee + 1, 10, 1);
                    _dpDateFin.BindableValue = new System.DateTime(annee + 1, 12, 31);
                    break;
            }

            // Validating the children pushes the new picker values into the bound DateDebut and
            // DateFin of the declaration.
            ValidateChildren();
            
            _initCKComplementaire();

            // For the Réunion brand both date pickers are switched to the Label style.
            if (PaieSettings.Marque == AlteTra.Orchestra.Model.Administration.TypeMarque.Reunion)
            {
                _dpDateDebut.CustomStyle = PaieCBDate.PaieStyle.Label;
                _dpDateFin.CustomStyle = PaieCBDate.PaieStyle.Label;
            }
        }

        private void _initCBEtablissement()
        {
            // The néant establishment list is enabled only while the néant box is ticked.
            _lbEtablissementsNeant.Enabled = _ckDeclarationNeant.Checked;
            _cbEtablissementsNeant.Enabled = _ckDeclarationNeant.Checked;
        }

        /// <summary>
        /// Rebuilds the periodicity list from scratch. "Annuelle" is always first. The Réunion
        /// brand adds the Réunion annual period only for DADSU_Majorent. Other brands add the four
        /// quarters for DADSU_Majorent or DADSU_Maritime_Majorent.
        /// </summary>
        private void _initCBPeriodicite()
        {
            _cbPeriodicite.Items.Clear();
            _cbPeriodicite.Items.Add(Annuelle);
            if (PaieSettings.Marque == AlteTra.Orchestra.Model.Administration.TypeMarque.Reunion)
            {
                if (_getMessage() == MessageDADSU.DADSU_Majorent)
                    _cbPeriodicite.Items.Add(AnnuelleReunion);
            }
            else
            {
                if (_getMessage() == MessageDADSU.DADSU_Majorent
                    || _getMessage() == MessageDADSU.DADSU_Maritime_Majorent)
                {
                    _cbPeriodicite.Items.Add(Trimestre1);
                    _cbPeriodicite.Items.Add(Trimestre2);
                    _cbPeriodicite.Items.Add(Trimestre3);
                    _cbPeriodicite.Items.Add(Trimestre4);
                }
            }

            // Selecting the first item, "Annuelle", makes the periodicity handler recompute the
            // dates after every rebuild, so a change of message resets the period.
            _cbPeriodicite.SelectedIndex = 0;
        }

        /// <summary>
        /// Only one fees checkbox is active, depending on the mode. In split mode the fee fraction
        /// box follows its state.
        /// </summary>
        private void _initCKAvecHonoraires()
        {
            if (_fractionnement)
            {
                _initCKAvecHonoraires(_ckAvecHonorairesFractions);
                _initTBHonorairesNumeroFraction();
            }
            else
                _initCKAvecHonoraires(_ckAvecHonoraires);
        }

        /// <summary>
        /// For Complete and S2_CompleteTDSSalaries the box is enabled, and it is ticked only if it
        /// was disabled before, so a user's untick survives a switch between these two. For the CUI
        /// variant it is forced ticked and locked. For any other message it is forced unticked and
        /// locked. For example, Complete, then Majorent, then Complete again leaves it ticked.
        /// </summary>
        private void _initCKAvecHonoraires(PaieCheckBox ckAvecHonoraires)
        {
            if (_getMessage() == MessageDADSU.Complete
                || _getMessage() == MessageDADSU.DADSU_S2_CompleteTDSSalaries)
            {
                if (!ckAvecHonoraires.Enabled)
                    ckAvecHonoraires.Checked = true;
                ckAvecHonoraires.Enabled = true;
            }
            else
            {
                if (_getMessage() == MessageDADSU.DADSU_S2_CompleteTDSSalariesCUI)
                {
                    ckAvecHonoraires.Checked = true;
                    ckAvecHonoraires.Enabled = false;
                }
                else
                {
                    ckAvecHonoraires.Checked = false;
                    ckAvecHonoraires.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The fee fraction number can be typed only while the split-mode fees box is both enabled
        /// and ticked.
        /// </summary>
        private void _initTBHonorairesNumeroFraction()
        {
            if (!_ckAvecHonorairesFractions.Enabled || !_ckAvecHonorairesFractions.Checked)
            {
                _tbHonorairesNumeroFraction.Enabled = false;
            }
            else
            {
                _tbHonorairesNumeroFraction.Enabled = true;
            }
        }

        /// <summary>
        /// These messages allow a supplementary declaration. For any other message the box is also
        /// unticked, so the commit's Enabled and Checked test never picks up a stale tick.
        /// </summary>
        private void _initCKComplementaire()
        {
            if (_getMessage() == MessageDADSU.Complete
                || _getMessage() == MessageDADSU.DADSU_S2_CompleteTDSSalaries
                || _getMessage() == MessageDADSU.DADSU_Majorent
                || _getMessage() == MessageDADSU.DADSU_Maritime_Majorent
                || _getMessage() == MessageDADSU.DADSU_Majorent_CUI
                || _getMessage() == MessageDADSU.DADSU_S2_CompleteTDSSalariesCUI
                || _getMessage() == MessageDADSU.DADSU_KIOSQUE)
            {
                _ckComplementaire.Enabled = true;
            }
            else
            {
                _ckComplementaire.Enabled = false;
                _ckComplementaire.Checked = false;
            }
        }

        private void _initCbMotifDepot()
        {
            // Before version V01X16 the filing reason is not used: the combo is disabled and its
            // colours are left unchanged.
            if ((int)_dadsu.Version < (int)VersionDADSU.V01X16)
            {
                _cbMotifDepot.Enabled = false;
                return;
            }

            MessageDADSU message = _getMessage();

            // Le Motif de Dépôt est obligatoire pour les messages DADSU Complète et DADSU TDS salaires
            bool isMandatory = message == MessageDADSU.Complete || message == MessageDADSU.DADSU_S2_CompleteTDSSalaries;
            if (isMandatory)
            {
                _cbMotifDepot.BackColor = AlteTra.Winforms.Controls.UbiStyleHelper.MandatoryBackColor;
                _cbMotifDepot.ForeColor = AlteTra.Winforms.Controls.UbiStyleHelper.MandatoryForeColor;
            }
            else
            {
                _cbMotifDepot.BackColor = CstColors.TextBox_NormalBackColor;
            }

            // The combo is editable only when the reason is mandatory. Otherwise its selection is
            // cleared.
            _cbMotifDepot.Enabled = isMandatory;
            if (!_cbMotifDepot.Enabled)
            {
                _cbMotifDepot.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Fills the filing-reason combo from the technical-specification list for code
        /// "S20.G01.00.019". The paieDADSU reference is passed by ref, starting from null.
        /// </summary>
        private void _initTablesDADSU()
        {
            DADSUBase paieDADSU = null;

            _cbMotifDepot.InitFromDADSUCahierTechnique(ref paieDADSU, "S20.G01.00.019");
        }

        /// <summary>
        /// Validates the form and writes it to the declaration. Each failed check shows a warning
        /// and returns false. True is returned only when every check passes.
        /// </summary>
        protected override bool SpecificCommitTransaction()
        {
            _dadsu.Message = (MessageDADSU)_cbMessage.SelectedValue;
            // Both annual choices map to Annuelle and all four quarters map to Trimestrielle. The
            // exact dates are already in DateDebut and DateFin.
            switch ((string)_cbPeriodicite.SelectedValue)
            {
                case Annuelle:
                    _dadsu.Periodicite = PeriodiciteDADSU.Annuelle;
                    break;
                case AnnuelleReunion:
                    _dadsu.Periodicite = PeriodiciteDADSU.Annuelle;
                    break;
                case Trimestre1:
                    _dadsu.Periodicite = PeriodiciteDADSU.Trimestrielle;
                    break;
                case Trimestre2:
                    _dadsu.Periodicite = PeriodiciteDADSU.Trimestrielle;
                    break;
                case Trimestre3:
                    _dadsu.Periodicite = PeriodiciteDADSU.Trimestrielle;
                    break;
                case Trimestre4:
                    _dadsu.Periodicite = PeriodiciteDADSU.Trimestrielle;
                    break;
            }

            if (_dadsu.Version >= VersionDADSU.V01X16)
            {
                if (_dadsu.Message == MessageDADSU.Complete 
                    || _dadsu.Message == MessageDADSU.DADSU_S2_CompleteTDSSalaries)
                {
                    if (string.IsNullOrEmpty(_dadsu.MotifDepot))
                    {
                        PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le motif de dépôt est obligatoire pour une déclaration DADSU Complète ou DADSU TDS salaires avec ou sans honoraires.");
                        return false;
                    }
                }
                // The "OC" reason is accepted only with Complete. With Complete it still needs the
                // user's confirmation to continue.
                if (_dadsu.Message != MessageDADSU.Complete && _dadsu.MotifDepot == "OC")
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le motif de dépôt OC n'est autorisé que pour une déclaration DADSU Complète.");
                    return false;
                }
                if (_dadsu.Message == MessageDADSU.Complete && _dadsu.MotifDepot == "OC" && PaieMessageBoxHelper.PaieMessageBoxYesNo(this, $"Vous avez sélectionné le motif de dépôt OC réservé aux DADSU pour les organismes complémentaires.{Environment.NewLine}{Environment.NewLine}Il est recommandé dans ce cas de faire une DADSU IP plutôt qu'une DADSU Complète.{Environment.NewLine}{Environment.NewLine}Voulez-vous continuer ?", "Attention ...") == DialogResult.No)
                {
                    return false;
                }
            }

            if (_dadsu.DateDebut == null || _dadsu.DateFin == null || _dadsu.DateFin < _dadsu.DateDebut)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "La saisie de la période de déclaration est incorrecte.");
                return false;
            }
            // Detects a period from 1 December to 30 November of the next year. If the user
            // answers Yes, meaning they want to change the input, the save stops. Otherwise the
            // period is kept.
            if (_dadsu.DateDebut.Day == 1 && _dadsu.DateDebut.Month == 12 && _dadsu.DateFin.Day == 30 && _dadsu.DateFin.Month == 11 && _dadsu.DateDebut.Year + 1 == _dadsu.DateFin.Year)
            {
                if (PaieMessageBoxHelper.PaieMessageBoxYesNo(this, $"Vous avez saisi une période allant du {PaieOutils.DateCourte(_dadsu.DateDebut)} au {PaieOutils.DateCourte(_dadsu.DateFin)}.\r\n\r\nAttention : les DADSU annuelles doivent porter sur l'année civile, y compris en cas de décalage de paie.\r\nEn cas de décalage de paie, vous devez donc saisir une période du {PaieOutils.DateCourte(new UbiDate(_dadsu.DateFin.Year, 1, 1))} au {PaieOutils.DateCourte(new UbiDate(_dadsu.DateFin.Year, 12, 31))}.\r\n\r\nVoulez-vous modifier la saisie ?", "Attention") == DialogResult.Yes)
                {
                    return false;
                }
            }

            // A supplementary declaration changes the type and takes the next order number.
            if (_ckComplementaire.Enabled && _ckComplementaire.Checked)
            {
                _dadsu.TypeDeclaration = TypeDeclarationDADSU.Complementaire;
                DADSUPaie_Old.SetNumeroOrdreSuivant(CurrentPaieMainManager, _dadsu);
            }
            if (!_fractionnement)
            {
                _dadsu.AvecHonoraires = _ckAvecHonoraires.Checked;
                // Néant path: at least one establishment must be ticked, and each ticked one is
                // attached to the declaration with state UN_VALIDE_SS_TIERS.
                if (_ckDeclarationNeant.Checked)
                {
                    if (_cbEtablissementsNeant.CheckedItems == null || _cbEtablissementsNeant.CheckedItems.Length == 0)
                    {
                        PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Vous devez sélectionner au moins un établissement pour pouvoir créer une déclaration néant.");
                        return false;
                    }
                    _dadsu.TypeDeclaration = TypeDeclarationDADSU.Neant;
                    if (_cbEtablissementsNeant.CheckedItems != null)
                    {
                        foreach (EtablissementBindingObject ebo in _cbEtablissementsNeant.CheckedItems)
                        {
                            if (ebo != null)
                            {
                                IDADSUEtablissement etablissementDADSU = DADSUPaie_Old.AffecteEtablissementDADSU(ebo.EtablissementInstance, _dadsu);
                                etablissementDADSU.Declare = DeclareEnum.UN_VALIDE_SS_TIERS;
                            }
                            else
                            {
                                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Vous devez sélectionner des établissements valides pour pouvoir créer une déclaration néant.");
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    // The first checked item is tested for null as well, so a list holding only a
                    // null entry is rejected.
                    if (_cbEtablissementsDeclares.CheckedItems == null || _cbEtablissementsDeclares.CheckedItems.Length == 0 || _cbEtablissementsDeclares.CheckedItems[0] == null)
                    {
                        PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Vous devez sélectionner des établissements valides pour pouvoir créer votre déclaration.");
                        return false;
                    }
                    // Per-establishment states are written only when some establishments are left
                    // unticked. If all are ticked, none is attached here. For example, with 3
                    // establishments and 2 ticked, the 2 get UN_VALIDE_SS_TIERS and the third gets
                    // ZERO_ELEM_REMUN.
                    if (_cbEtablissementsDeclares.CheckedItems != null && _cbEtablissementsDeclares.CheckedItems.Length < _cbEtablissementsDeclares.DropDownList.RecordCount)
                    {
                        DADSUPaie_Old.SetNumeroOrdreSuivant(CurrentPaieMainManager, _dadsu);
                        UbiList<IEtablissement> lesEtablissements = CurrentPaieMainManager.DossierManager.GetAllEtablissements();
                        // Codes of all establishments in the file. They are used to decide which
                        // ticked establishments to remove from lesEtablissements, so that only
                        // unticked ones remain for the second loop.
                        System.Collections.Generic.List<string> etablissementsSS = new System.Collections.Generic.List<string>();
                        foreach (IEtablissement etablissementSS in lesEtablissements)
                        {
                            etablissementsSS.Add(etablissementSS.Code);
                        }
                        foreach (EtablissementBindingObject ebo in _cbEtablissementsDeclares.CheckedItems)
                        {
                            if (ebo != null)
                            {
                                IEtablissement etablissement = ebo.EtablissementInstance;
                                IDADSUEtablissement etablissementDADSU = DADSUPaie_Old.AffecteEtablissementDADSU(etablissement, _dadsu);
                                etablissementDADSU.Declare = DeclareEnum.UN_VALIDE_SS_TIERS;

                                if (etablissementsSS.Contains(etablissement.Code))
                                {
                                    lesEtablissements.Remove(etablissement);
                                }
                            }
                            else
                            {
                                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Vous devez sélectionner des établissements valides pour pouvoir créer une déclaration.");
                                return false;
                            }
                        }
                        // Passe les établissements non déclarés à l'état de à ne pas déclarer
                        IDADSUEtablissement etablissementDADSU2;
                        foreach (IEtablissement etablissementNonDeclare in lesEtablissements)
                        {
                            etablissementDADSU2 = DADSUPaie_Old.AffecteEtablissementDADSU(etablissementNonDeclare, _dadsu);
                            etablissementDADSU2.Declare = DeclareEnum.ZERO_ELEM_REMUN;
                        }
                    }
                }
            }
            else
            {
                // Split path: the establishment comes from the fraction establishment combo, bound
                // to IdEtablissement, and at least 2 fractions are required.
                if (!_dadsu.IdEtablissement.HasValue)
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Vous devez sélectionner un établissement pour pouvoir créer une déclaration fractionnée.");
                    return false;
                }
                if (_dadsu.NombreFractions < 2)
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Il faut saisir un nombre de fraction au moins égale à 2.");
                    return false;
                }
                if (_ckAvecHonorairesFractions.Checked)
                {
                    if (HonorairesNumeroFraction <= 0)
                    {
                        PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Il faut saisir le numéro de la fraction sur laquelle seront déclarés les honoraires.");
                        return false;
                    }
                    else if (HonorairesNumeroFraction > _dadsu.NombreFractions)
                    {
                        PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Le numéro de la fraction sur laquelle seront déclarés les honoraires ne peut être supérieur au nombre de fractions");
                        return false;
                    }
                }
                
                // This record is fraction 1, so it carries the fees only when the fee fraction
                // number is 1.
                _dadsu.AvecHonoraires = _ckAvecHonorairesFractions.Checked && HonorairesNumeroFraction == 1;

                _dadsu.NumeroFraction = 1;
                // The order number is assigned before the loop, so every extra fraction copies the
                // same NumeroOrdre.
                DADSUPaie_Old.SetNumeroOrdreSuivant(CurrentPaieMainManager, _dadsu);

                // Creates fractions 2 to N as new records that copy the period, order number,
                // establishment, type, message and filing reason, and point back to the first
                // record. For example, with N = 3 and fees on fraction 2, fraction 1 is false, 2
                // is true and 3 is false.
                for (int fraction = 2; fraction <= _dadsu.NombreFractions; fraction++)
                {
                    IDADSU dadsuFraction = CurrentPaieMainManager.DeclarationDADSUManager.CreateDADSU();
                    dadsuFraction.DateDebut = _dadsu.DateDebut;
                    dadsuFraction.DateFin = _dadsu.DateFin;
                    dadsuFraction.NumeroOrdre = _dadsu.NumeroOrdre;
                    dadsuFraction.NumeroFraction = fraction;
                    dadsuFraction.NombreFractions = _dadsu.NombreFractions;
                    dadsuFraction.IdEtablissement = _dadsu.IdEtablissement;
                    dadsuFraction.TypeDeclaration = _dadsu.TypeDeclaration;
                    dadsuFraction.Message = _dadsu.Message;
                    dadsuFraction.AvecHonoraires = _ckAvecHonorairesFractions.Checked && HonorairesNumeroFraction == fraction;
                    dadsuFraction.IdDADSUPremiereFraction = _dadsu.InstanceId;
                    dadsuFraction.MotifDepot = _dadsu.MotifDepot;
                }
            }
            return true;
        }

        /// <summary>
        /// Re-evaluates whether the fee fraction number can be typed each time the split-mode fees
        /// box changes.
        /// </summary>
        private void _ckAvecHonorairesFractions_CheckedChanged(object sender, System.EventArgs e)
        {
            _initTBHonorairesNumeroFraction();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Releases the designer components before the base form's own cleanup.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesFractionnement;
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementFractionnement_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreationDADSU_DADSU));
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementsDeclares_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementsNeant_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._tbHonorairesNumeroFraction = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._ckAvecHonorairesFractions = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._tbNombreFractions = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbLibelleEtablissementFractionnement = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbEtablissementFractionnement = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._pnDeclaration = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._cbEtablissementsDeclares = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
            this._ckComplementaire = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckAvecHonoraires = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbPeriodicite = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._lbAu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbMessage = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._dpDateFin = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._dpDateDebut = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbPeriodicite = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnLabelsDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbEtablissementsDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbTypeDADSU = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnNeant = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesNeant = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._cbEtablissementsNeant = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
            this._ckDeclarationNeant = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._pnLabelsNeant = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbEtablissementsNeant = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDeclarationNeant = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnFractionnement = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnLabelsFractionnement = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbNombreFractions = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEtablissementFractionnement = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbMotifDepot = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._tbLibelleMotifDepot = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbMotifDepot = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            _pnSaisiesFractionnement = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            _pnSaisiesFractionnement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementFractionnement)).BeginInit();
            this._pnDeclaration.PnContenu.SuspendLayout();
            this._pnDeclaration.SuspendLayout();
            this._pnSaisiesDeclaration.SuspendLayout();
            this._pnLabelsDeclaration.SuspendLayout();
            this._pnNeant.PnContenu.SuspendLayout();
            this._pnNeant.SuspendLayout();
            this._pnSaisiesNeant.SuspendLayout();
            this._pnLabelsNeant.SuspendLayout();
            this._pnFractionnement.PnContenu.SuspendLayout();
            this._pnFractionnement.SuspendLayout();
            this._pnLabelsFractionnement.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnFractionnement);
            this.PnFicheContainer.Controls.Add(this._pnNeant);
            this.PnFicheContainer.Controls.Add(this._pnDeclaration);
            this.PnFicheContainer.Margin = new System.Windows.Forms.Padding(4);
            this.PnFicheContainer.Padding = new System.Windows.Forms.Padding(10, 10, 20, 19);
            this.PnFicheContainer.Size = new System.Drawing.Size(612, 456);
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.DADSUBindingObject);
            this.BindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.DADSUBindingObject);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Margin = new System.Windows.Forms.Padding(4);
            this.PnContenu.Size = new System.Drawing.Size(632, 456);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 456);
            this.PnActions.Margin = new System.Windows.Forms.Padding(5);
            this.PnActions.Size = new System.Drawing.Size(632, 50);
            // 
            // _pnSaisiesFractionnement
            // 
            _pnSaisiesFractionnement.Controls.Add(this._tbHonorairesNumeroFraction);
            _pnSaisiesFractionnement.Controls.Add(this._ckAvecHonorairesFractions);
            _pnSaisiesFractionnement.Controls.Add(this._tbNombreFractions);
            _pnSaisiesFractionnement.Controls.Add(this._tbLibelleEtablissementFractionnement);
            _pnSaisiesFractionnement.Controls.Add(this._cbEtablissementFractionnement);
            _pnSaisiesFractionnement.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnSaisiesFractionnement.Location = new System.Drawing.Point(225, 0);
            _pnSaisiesFractionnement.Name = "_pnSaisiesFractionnement";
            _pnSaisiesFractionnement.Size = new System.Drawing.Size(382, 91);
            _pnSaisiesFractionnement.TabIndex = 1;
            // 
            // _tbHonorairesNumeroFraction
            // 
            this._tbHonorairesNumeroFraction.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbHonorairesNumeroFraction.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbHonorairesNumeroFraction.Location = new System.Drawing.Point(258, 57);
            this._tbHonorairesNumeroFraction.Name = "_tbHonorairesNumeroFraction";
            this._tbHonorairesNumeroFraction.Size = new System.Drawing.Size(84, 22);
            this._tbHonorairesNumeroFraction.TabIndex = 4;
            this._tbHonorairesNumeroFraction.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _ckAvecHonorairesFractions
            // 
            this._ckAvecHonorairesFractions.AutoSize = true;
            this._ckAvecHonorairesFractions.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckAvecHonorairesFractions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckAvecHonorairesFractions.Location = new System.Drawing.Point(12, 61);
            this._ckAvecHonorairesFractions.Name = "_ckAvecHonorairesFractions";
            this._ckAvecHonorairesFractions.Size = new System.Drawing.Size(238, 18);
            this._ckAvecHonorairesFractions.TabIndex = 3;
            this._ckAvecHonorairesFractions.Text = "Avec honoraires déclarés sur la fraction";
            this._ckAvecHonorairesFractions.UseVisualStyleBackColor = true;
            this._ckAvecHonorairesFractions.CheckedChanged += new System.EventHandler(this._ckAvecHonorairesFractions_CheckedChanged);
            // 
            // _tbNombreFractions
            // 
            this._tbNombreFractions.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "NombreFractions", true));
            this._tbNombreFractions.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNombreFractions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbNombreFractions.Location = new System.Drawing.Point(10, 30);
            this._tbNombreFractions.Name = "_tbNombreFractions";
            this._tbNombreFractions.Size = new System.Drawing.Size(84, 22);
            this._tbNombreFractions.TabIndex = 2;
            this._tbNombreFractions.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _tbLibelleEtablissementFractionnement
            // 
            this._tbLibelleEtablissementFractionnement.CbAssocie = this._cbEtablissementFractionnement;
            this._tbLibelleEtablissementFractionnement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLibelleEtablissementFractionnement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLibelleEtablissementFractionnement.Location = new System.Drawing.Point(100, 5);
            this._tbLibelleEtablissementFractionnement.Name = "_tbLibelleEtablissementFractionnement";
            this._tbLibelleEtablissementFractionnement.ProprieteAssociee = "RaisonSociale";
            this._tbLibelleEtablissementFractionnement.Size = new System.Drawing.Size(277, 22);
            this._tbLibelleEtablissementFractionnement.TabIndex = 1;
            this._tbLibelleEtablissementFractionnement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbEtablissementFractionnement
            // 
            this._cbEtablissementFractionnement.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEtablissementFractionnement.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEtablissementFractionnement.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdEtablissement", true));
            this._cbEtablissementFractionnement.DataSourceExterne = null;
            _cbEtablissementFractionnement_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementFractionnement_DesignTimeLayout.LayoutString");
            this._cbEtablissementFractionnement.DesignTimeLayout = _cbEtablissementFractionnement_DesignTimeLayout;
            this._cbEtablissementFractionnement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementFractionnement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEtablissementFractionnement.Location = new System.Drawing.Point(10, 5);
            this._cbEtablissementFractionnement.Name = "_cbEtablissementFractionnement";
            this._cbEtablissementFractionnement.SelectedIndex = -1;
            this._cbEtablissementFractionnement.SelectedItem = null;
            this._cbEtablissementFractionnement.Size = new System.Drawing.Size(84, 22);
            this._cbEtablissementFractionnement.TabIndex = 0;
            this._cbEtablissementFractionnement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _pnDeclaration
            // 
            this._pnDeclaration.Collapsable = false;
            this._pnDeclaration.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnDeclaration.Location = new System.Drawing.Point(10, 10);
            this._pnDeclaration.Name = "_pnDeclaration";
            // 
            // _pnDeclaration.PnContenu
            // 
            this._pnDeclaration.PnContenu.Controls.Add(this._pnSaisiesDeclaration);
            this._pnDeclaration.PnContenu.Controls.Add(this._pnLabelsDeclaration);
            this._pnDeclaration.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnDeclaration.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnDeclaration.PnContenu.Name = "Contenu";
            this._pnDeclaration.PnContenu.Size = new System.Drawing.Size(582, 191);
            this._pnDeclaration.Size = new System.Drawing.Size(582, 221);
            this._pnDeclaration.TabIndex = 0;
            this._pnDeclaration.Titre = "Déclaration";
            // 
            // _pnSaisiesDeclaration
            // 
            this._pnSaisiesDeclaration.Controls.Add(this._tbLibelleMotifDepot);
            this._pnSaisiesDeclaration.Controls.Add(this._cbMotifDepot);
            this._pnSaisiesDeclaration.Controls.Add(this._cbEtablissementsDeclares);
            this._pnSaisiesDeclaration.Controls.Add(this._ckComplementaire);
            this._pnSaisiesDeclaration.Controls.Add(this._ckAvecHonoraires);
            this._pnSaisiesDeclaration.Controls.Add(this._cbPeriodicite);
            this._pnSaisiesDeclaration.Controls.Add(this._lbAu);
            this._pnSaisiesDeclaration.Controls.Add(this._lbDu);
            this._pnSaisiesDeclaration.Controls.Add(this._cbMessage);
            this._pnSaisiesDeclaration.Controls.Add(this._dpDateFin);
            this._pnSaisiesDeclaration.Controls.Add(this._dpDateDebut);
            this._pnSaisiesDeclaration.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesDeclaration.Location = new System.Drawing.Point(200, 0);
            this._pnSaisiesDeclaration.Name = "_pnSaisiesDeclaration";
            this._pnSaisiesDeclaration.Size = new System.Drawing.Size(382, 191);
            this._pnSaisiesDeclaration.TabIndex = 1;
            // 
            // _cbEtablissementsDeclares
            // 
            this._cbEtablissementsDeclares.ButtonCancelText = "Annuler";
            this._cbEtablissementsDeclares.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEtablissementsDeclares.Confidentialite = null;
            this._cbEtablissementsDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox.PaieStyle.None;
            this._cbEtablissementsDeclares.DataSourceExterne = null;
            _cbEtablissementsDeclares_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsDeclares_DesignTimeLayout.LayoutString");
            this._cbEtablissementsDeclares.DesignTimeLayout = _cbEtablissementsDeclares_DesignTimeLayout;
            this._cbEtablissementsDeclares.EnumDatasource = null;
            this._cbEtablissementsDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementsDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEtablissementsDeclares.Location = new System.Drawing.Point(10, 111);
            this._cbEtablissementsDeclares.Name = "_cbEtablissementsDeclares";
            this._cbEtablissementsDeclares.ParentForm = this;
            this._cbEtablissementsDeclares.SaveSettings = false;
            this._cbEtablissementsDeclares.Size = new System.Drawing.Size(367, 22);
            this._cbEtablissementsDeclares.TabIndex = 7;
            this._cbEtablissementsDeclares.ValueAsEnums = null;
            this._cbEtablissementsDeclares.ValuesDataMember = null;
            this._cbEtablissementsDeclares.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _ckComplementaire
            // 
            this._ckComplementaire.AutoSize = true;
            this._ckComplementaire.Enabled = false;
            this._ckComplementaire.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckComplementaire.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckComplementaire.Location = new System.Drawing.Point(10, 139);
            this._ckComplementaire.Name = "_ckComplementaire";
            this._ckComplementaire.Size = new System.Drawing.Size(114, 18);
            this._ckComplementaire.TabIndex = 8;
            this._ckComplementaire.Text = "Complémentaire";
            this._ckComplementaire.UseVisualStyleBackColor = true;
            // 
            // _ckAvecHonoraires
            // 
            this._ckAvecHonoraires.AutoSize = true;
            this._ckAvecHonoraires.Enabled = false;
            this._ckAvecHonoraires.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckAvecHonoraires.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckAvecHonoraires.Location = new System.Drawing.Point(10, 163);
            this._ckAvecHonoraires.Name = "_ckAvecHonoraires";
            this._ckAvecHonoraires.Size = new System.Drawing.Size(113, 18);
            this._ckAvecHonoraires.TabIndex = 9;
            this._ckAvecHonoraires.Text = "Avec honoraires";
            this._ckAvecHonoraires.UseVisualStyleBackColor = true;
            // 
            // _cbPeriodicite
            // 
            this._cbPeriodicite.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbPeriodicite.EnumDatasource = null;
            this._cbPeriodicite.FilterEnumDataSource = null;
            this._cbPeriodicite.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbPeriodicite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbPeriodicite.Location = new System.Drawing.Point(10, 56);
            this._cbPeriodicite.Name = "_cbPeriodicite";
            this._cbPeriodicite.SelectInDataSource = true;
            this._cbPeriodicite.Size = new System.Drawing.Size(367, 22);
            this._cbPeriodicite.TabIndex = 2;
            this._cbPeriodicite.Text = "paieCBEnum1";
            this._cbPeriodicite.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // _lbAu
            // 
            this._lbAu.AutoEllipsis = true;
            this._lbAu.AutoSize = true;
            this._lbAu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbAu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbAu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbAu.Location = new System.Drawing.Point(163, 85);
            this._lbAu.Name = "_lbAu";
            this._lbAu.Size = new System.Drawing.Size(28, 14);
            this._lbAu.TabIndex = 5;
            this._lbAu.Text = "au :";
            // 
            // _lbDu
            // 
            this._lbDu.AutoEllipsis = true;
            this._lbDu.AutoSize = true;
            this._lbDu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbDu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDu.Location = new System.Drawing.Point(9, 85);
            this._lbDu.Name = "_lbDu";
            this._lbDu.Size = new System.Drawing.Size(30, 14);
            this._lbDu.TabIndex = 3;
            this._lbDu.Text = "Du :";
            // 
            // _cbMessage
            // 
            this._cbMessage.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbMessage.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.BindingSource, "Message", true));
            this._cbMessage.EnumDatasource = null;
            this._cbMessage.FilterEnumDataSource = null;
            this._cbMessage.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbMessage.Location = new System.Drawing.Point(10, 5);
            this._cbMessage.Name = "_cbMessage";
            this._cbMessage.SelectInDataSource = true;
            this._cbMessage.Size = new System.Drawing.Size(367, 22);
            this._cbMessage.TabIndex = 0;
            this._cbMessage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this._cbMessage.SelectedIndexChanged += new System.EventHandler(this._cbMessage_SelectedIndexChanged);
            // 
            // _dpDateFin
            // 
            this._dpDateFin.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateFin", true));
            this._dpDateFin.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dpDateFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._dpDateFin.Location = new System.Drawing.Point(197, 84);
            this._dpDateFin.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateFin.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateFin.Name = "_dpDateFin";
            this._dpDateFin.NullButtonText = "Aucune";
            this._dpDateFin.Size = new System.Drawing.Size(84, 20);
            this._dpDateFin.TabIndex = 3;
            this._dpDateFin.TabIndex = 6;
            this._dpDateFin.TodayButtonText = "Aujourd\'hui";
            this._dpDateFin.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _dpDateDebut
            // 
            this._dpDateDebut.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateDebut", true));
            this._dpDateDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dpDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._dpDateDebut.Label = this._lbPeriodicite;
            this._dpDateDebut.Location = new System.Drawing.Point(42, 84);
            this._dpDateDebut.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateDebut.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateDebut.Name = "_dpDateDebut";
            this._dpDateDebut.NullButtonText = "Aucune";
            this._dpDateDebut.Size = new System.Drawing.Size(84, 20);
            this._dpDateDebut.TabIndex = 2;
            this._dpDateDebut.TabIndex = 4;
            this._dpDateDebut.TodayButtonText = "Aujourd\'hui";
            this._dpDateDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _lbPeriodicite
            // 
            this._lbPeriodicite.AutoEllipsis = true;
            this._lbPeriodicite.AutoSize = true;
            this._lbPeriodicite.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbPeriodicite.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodicite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbPeriodicite.Location = new System.Drawing.Point(70, 61);
            this._lbPeriodicite.Name = "_lbPeriodicite";
            this._lbPeriodicite.Size = new System.Drawing.Size(63, 14);
            this._lbPeriodicite.TabIndex = 2;
            this._lbPeriodicite.Text = "Périodicité";
            // 
            // _pnLabelsDeclaration
            // 
            this._pnLabelsDeclaration.Controls.Add(this._lbMotifDepot);
            this._pnLabelsDeclaration.Controls.Add(this._lbEtablissementsDeclares);
            this._pnLabelsDeclaration.Controls.Add(this._lbTypeDADSU);
            this._pnLabelsDeclaration.Controls.Add(this._lbPeriodicite);
            this._pnLabelsDeclaration.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsDeclaration.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsDeclaration.Name = "_pnLabelsDeclaration";
            this._pnLabelsDeclaration.Size = new System.Drawing.Size(200, 191);
            this._pnLabelsDeclaration.TabIndex = 0;
            // 
            // _lbEtablissementsDeclares
            // 
            this._lbEtablissementsDeclares.AutoEllipsis = true;
            this._lbEtablissementsDeclares.AutoSize = true;
            this._lbEtablissementsDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbEtablissementsDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissementsDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEtablissementsDeclares.Location = new System.Drawing.Point(97, 116);
            this._lbEtablissementsDeclares.Name = "_lbEtablissementsDeclares";
            this._lbEtablissementsDeclares.Size = new System.Drawing.Size(144, 14);
            this._lbEtablissementsDeclares.TabIndex = 3;
            this._lbEtablissementsDeclares.Text = "Etablissements à déclarer";
            // 
            // _lbTypeDADSU
            // 
            this._lbTypeDADSU.AutoEllipsis = true;
            this._lbTypeDADSU.AutoSize = true;
            this._lbTypeDADSU.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbTypeDADSU.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTypeDADSU.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbTypeDADSU.Location = new System.Drawing.Point(40, 10);
            this._lbTypeDADSU.Name = "_lbTypeDADSU";
            this._lbTypeDADSU.Size = new System.Drawing.Size(44, 14);
            this._lbTypeDADSU.TabIndex = 0;
            this._lbTypeDADSU.Text = "Nature";
            // 
            // _pnNeant
            // 
            this._pnNeant.Collapsable = false;
            this._pnNeant.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnNeant.Location = new System.Drawing.Point(10, 231);
            this._pnNeant.Name = "_pnNeant";
            // 
            // _pnNeant.PnContenu
            // 
            this._pnNeant.PnContenu.Controls.Add(this._pnSaisiesNeant);
            this._pnNeant.PnContenu.Controls.Add(this._pnLabelsNeant);
            this._pnNeant.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnNeant.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnNeant.PnContenu.Name = "Contenu";
            this._pnNeant.PnContenu.Size = new System.Drawing.Size(582, 70);
            this._pnNeant.Size = new System.Drawing.Size(582, 100);
            this._pnNeant.TabIndex = 1;
            this._pnNeant.Titre = "Déclaration néant";
            // 
            // _pnSaisiesNeant
            // 
            this._pnSaisiesNeant.Controls.Add(this._cbEtablissementsNeant);
            this._pnSaisiesNeant.Controls.Add(this._ckDeclarationNeant);
            this._pnSaisiesNeant.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesNeant.Location = new System.Drawing.Point(200, 0);
            this._pnSaisiesNeant.Name = "_pnSaisiesNeant";
            this._pnSaisiesNeant.Size = new System.Drawing.Size(382, 70);
            this._pnSaisiesNeant.TabIndex = 1;
            // 
            // _cbEtablissementsNeant
            // 
            this._cbEtablissementsNeant.ButtonCancelText = "Annuler";
            this._cbEtablissementsNeant.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEtablissementsNeant.Confidentialite = null;
            this._cbEtablissementsNeant.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox.PaieStyle.None;
            this._cbEtablissementsNeant.DataSourceExterne = null;
            _cbEtablissementsNeant_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsNeant_DesignTimeLayout.LayoutString");
            this._cbEtablissementsNeant.DesignTimeLayout = _cbEtablissementsNeant_DesignTimeLayout;
            this._cbEtablissementsNeant.EnumDatasource = null;
            this._cbEtablissementsNeant.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementsNeant.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEtablissementsNeant.Location = new System.Drawing.Point(10, 30);
            this._cbEtablissementsNeant.Name = "_cbEtablissementsNeant";
            this._cbEtablissementsNeant.ParentForm = this;
            this._cbEtablissementsNeant.SaveSettings = false;
            this._cbEtablissementsNeant.Size = new System.Drawing.Size(367, 22);
            this._cbEtablissementsNeant.TabIndex = 1;
            this._cbEtablissementsNeant.ValueAsEnums = null;
            this._cbEtablissementsNeant.ValuesDataMember = null;
            this._cbEtablissementsNeant.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _ckDeclarationNeant
            // 
            this._ckDeclarationNeant.AutoSize = true;
            this._ckDeclarationNeant.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckDeclarationNeant.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckDeclarationNeant.Location = new System.Drawing.Point(10, 8);
            this._ckDeclarationNeant.Name = "_ckDeclarationNeant";
            this._ckDeclarationNeant.Size = new System.Drawing.Size(15, 14);
            this._ckDeclarationNeant.TabIndex = 0;
            this._ckDeclarationNeant.UseVisualStyleBackColor = true;
            this._ckDeclarationNeant.CheckedChanged += new System.EventHandler(this._ckDeclarationNeant_CheckedChanged);
            // 
            // _pnLabelsNeant
            // 
            this._pnLabelsNeant.Controls.Add(this._lbEtablissementsNeant);
            this._pnLabelsNeant.Controls.Add(this._lbDeclarationNeant);
            this._pnLabelsNeant.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsNeant.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsNeant.Name = "_pnLabelsNeant";
            this._pnLabelsNeant.Size = new System.Drawing.Size(200, 70);
            this._pnLabelsNeant.TabIndex = 0;
            // 
            // _lbEtablissementsNeant
            // 
            this._lbEtablissementsNeant.AutoEllipsis = true;
            this._lbEtablissementsNeant.AutoSize = true;
            this._lbEtablissementsNeant.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbEtablissementsNeant.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissementsNeant.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEtablissementsNeant.Location = new System.Drawing.Point(97, 35);
            this._lbEtablissementsNeant.Name = "_lbEtablissementsNeant";
            this._lbEtablissementsNeant.Size = new System.Drawing.Size(155, 14);
            this._lbEtablissementsNeant.TabIndex = 1;
            this._lbEtablissementsNeant.Text = "Etablissements sans salariés";
            // 
            // _lbDeclarationNeant
            // 
            this._lbDeclarationNeant.AutoEllipsis = true;
            this._lbDeclarationNeant.AutoSize = true;
            this._lbDeclarationNeant.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDeclarationNeant.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDeclarationNeant.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDeclarationNeant.Location = new System.Drawing.Point(81, 10);
            this._lbDeclarationNeant.Name = "_lbDeclarationNeant";
            this._lbDeclarationNeant.Size = new System.Drawing.Size(103, 14);
            this._lbDeclarationNeant.TabIndex = 0;
            this._lbDeclarationNeant.Text = "Déclaration néant";
            // 
            // _pnFractionnement
            // 
            this._pnFractionnement.Collapsable = false;
            this._pnFractionnement.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFractionnement.Location = new System.Drawing.Point(10, 306);
            this._pnFractionnement.Name = "_pnFractionnement";
            // 
            // _pnFractionnement.PnContenu
            // 
            this._pnFractionnement.PnContenu.Controls.Add(_pnSaisiesFractionnement);
            this._pnFractionnement.PnContenu.Controls.Add(this._pnLabelsFractionnement);
            this._pnFractionnement.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnFractionnement.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnFractionnement.PnContenu.Name = "Contenu";
            this._pnFractionnement.PnContenu.Size = new System.Drawing.Size(582, 91);
            this._pnFractionnement.Size = new System.Drawing.Size(582, 121);
            this._pnFractionnement.TabIndex = 2;
            this._pnFractionnement.Titre = "Fractionnement";
            // 
            // _pnLabelsFractionnement
            // 
            this._pnLabelsFractionnement.Controls.Add(this._lbNombreFractions);
            this._pnLabelsFractionnement.Controls.Add(this._lbEtablissementFractionnement);
            this._pnLabelsFractionnement.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsFractionnement.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsFractionnement.Name = "_pnLabelsFractionnement";
            this._pnLabelsFractionnement.Size = new System.Drawing.Size(200, 91);
            this._pnLabelsFractionnement.TabIndex = 0;
            // 
            // _lbNombreFractions
            // 
            this._lbNombreFractions.AutoEllipsis = true;
            this._lbNombreFractions.AutoSize = true;
            this._lbNombreFractions.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbNombreFractions.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNombreFractions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbNombreFractions.Location = new System.Drawing.Point(46, 35);
            this._lbNombreFractions.Name = "_lbNombreFractions";
            this._lbNombreFractions.Size = new System.Drawing.Size(118, 14);
            this._lbNombreFractions.TabIndex = 1;
            this._lbNombreFractions.Text = "Nombre de fractions";
            // 
            // _lbEtablissementFractionnement
            // 
            this._lbEtablissementFractionnement.AutoEllipsis = true;
            this._lbEtablissementFractionnement.AutoSize = true;
            this._lbEtablissementFractionnement.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbEtablissementFractionnement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissementFractionnement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEtablissementFractionnement.Location = new System.Drawing.Point(84, 10);
            this._lbEtablissementFractionnement.Name = "_lbEtablissementFractionnement";
            this._lbEtablissementFractionnement.Size = new System.Drawing.Size(155, 14);
            this._lbEtablissementFractionnement.TabIndex = 0;
            this._lbEtablissementFractionnement.Text = "Etablissement à fractionner";
            // 
            // _lbMotifDepot
            // 
            this._lbMotifDepot.AutoEllipsis = true;
            this._lbMotifDepot.AutoSize = true;
            this._lbMotifDepot.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbMotifDepot.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbMotifDepot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbMotifDepot.Location = new System.Drawing.Point(61, 35);
            this._lbMotifDepot.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._lbMotifDepot.Name = "_lbMotifDepot";
            this._lbMotifDepot.Size = new System.Drawing.Size(126, 22);
            this._lbMotifDepot.TabIndex = 1;
            this._lbMotifDepot.Text = "Motif de dépôt";
            // 
            // _tbLibelleMotifDepot
            // 
            this._tbLibelleMotifDepot.CbAssocie = this._cbMotifDepot;
            this._tbLibelleMotifDepot.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLibelleMotifDepot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLibelleMotifDepot.Location = new System.Drawing.Point(98, 31);
            this._tbLibelleMotifDepot.Name = "_tbLibelleMotifDepot";
            this._tbLibelleMotifDepot.ProprieteAssociee = "Libelle";
            this._tbLibelleMotifDepot.Size = new System.Drawing.Size(280, 22);
            this._tbLibelleMotifDepot.TabIndex = 4;
            this._tbLibelleMotifDepot.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbMotifDepot
            // 
            this._cbMotifDepot.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbMotifDepot.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "MotifDepot", true));
            this._cbMotifDepot.DataSourceExterne = null;
            this._cbMotifDepot.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbMotifDepot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbMotifDepot.Location = new System.Drawing.Point(10, 31);
            this._cbMotifDepot.Name = "_cbMotifDepot";
            this._cbMotifDepot.ProprieteLiee = AlteTra.Desktop.Forms.Tools.PaieCBListe.ProprieteType.Code;
            this._cbMotifDepot.SelectedIndex = -1;
            this._cbMotifDepot.SelectedItem = null;
            this._cbMotifDepot.Size = new System.Drawing.Size(84, 22);
            this._cbMotifDepot.TabIndex = 1;
            this._cbMotifDepot.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // CreationDADSU_DADSU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 566);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "CreationDADSU_DADSU";
            this.Text = "CreationDADSU_DADSU";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            _pnSaisiesFractionnement.ResumeLayout(false);
            _pnSaisiesFractionnement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissementFractionnement)).EndInit();
            this._pnDeclaration.PnContenu.ResumeLayout(false);
            this._pnDeclaration.ResumeLayout(false);
            this._pnSaisiesDeclaration.ResumeLayout(false);
            this._pnSaisiesDeclaration.PerformLayout();
            this._pnLabelsDeclaration.ResumeLayout(false);
            this._pnLabelsDeclaration.PerformLayout();
            this._pnNeant.PnContenu.ResumeLayout(false);
            this._pnNeant.ResumeLayout(false);
            this._pnSaisiesNeant.ResumeLayout(false);
            this._pnSaisiesNeant.PerformLayout();
            this._pnLabelsNeant.ResumeLayout(false);
            this._pnLabelsNeant.PerformLayout();
            this._pnFractionnement.PnContenu.ResumeLayout(false);
            this._pnFractionnement.ResumeLayout(false);
            this._pnLabelsFractionnement.ResumeLayout(false);
            this._pnLabelsFractionnement.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
