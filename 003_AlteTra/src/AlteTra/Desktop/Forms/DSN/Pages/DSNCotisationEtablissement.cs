/*
 * Drives a WinForms entry page for one establishment-level DSN contribution, whose controls are
 * bound to a CotisationEtablissementDSNBindingObject through BindingSource. The constructor builds
 * the controls, loads the establishment, fund, contribution-code and contract lists, and then
 * shows the payment month. Choosing an establishment filters the fund list by it. Refreshing the
 * fund shows the social-contract list only for complementary bodies, reloads the contracts
 * filtered by fund and establishment, and enables the CTP fields only for CaisseProtocolaire4DSN
 * funds. Changing the periodicity or the declaration date recomputes the read-only payment month,
 * and the assiette and cotisation amounts exclude each other when focus leaves either box.
 */
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Quartz.Util;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Report.BindingObjects;
using AlteTra.Winforms.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Valdera.Kernel.DateTime;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal partial class DSNCotisationEtablissement : PaieFicheFromListe
    {

        #region Fields

        /// <summary>
        /// Holds designer components and is released in Dispose only when disposing is true.
        /// </summary>
        private IContainer components;
        private PaieCollapsiblePanel CollapsibleEtablissementPanel;
        /// <summary>
        /// Its Value is bound to IdEtablissement and is a Guid only while an establishment is
        /// selected; that Guid drives the fraction and regime visibility and the fund filter.
        /// </summary>
        private PaieListeCotEtabForContrat CbEtablissement;
        private PaieLabel LbEtablissement;
        private PaieLabel LbFraction;
        private PaieLabel LbDateDeDeclaration;
        private PaieLabel LbRegime;
        private PaieCollapsiblePanel CollapsibleCotisationPanel;
        private PaieLabel LbCodeCotisation;
        private PaieTextBox TbCaisseCotisation;
        private PaieListeCotEtabForContrat CbCotisationCaisse;
        private PaieLabel LbCaisseCotisation;
        private PaieListeCotEtabForContrat CbCotisationContrat;
        private PaieLabel LbCotisationContrat;
        private PaieCollapsiblePanel CollapsiblePanelPeriodeRattachement;
        private PaieLabel LbRattachementMontant;
        private PaieTextBox TbRattachementMontant;
        private PaieLabel LbRattachementMontantAssiette;
        private PaieTextBox TbRattachementMontantAssiette;
        private PaieLabel LbRattachementMontantCotisation;
        private PaieTextBox TbRattachementMontantCotisation;
        private PaieLabel LbRattachementAu;
        private PaieCBDate DtpRattachementDu;
        private PaieLabel LbRattachementDu;
        private PaieCBDate DtpRattachementAu;
        private PaieLabel LbRattachementCodeCTP;
        private PaieCBListe CbRattachementCodeCTP;
        private PaieLabel LbRattachementQualifiant;
        private PaieCBListe CbRattachementQualifiant;
        private PaieCollapsiblePanel CollapsiblePanelPaiementCotisation;
        private PaieLabel LbPaiementPeriodicite;
        private PaieCBDate DtpDateDeDeclaration;
        private PaieCBEnum CbRegime;
        private PaieCBEnum CbPeriodicitePaiment;
        private PaieTextBox TbLibelleEtablissement;
        private PaieTextBox TbFraction;
        private PaieCBListe CbCodeCotisation;
        private PaieLabel paieLabel1;
        /// <summary>
        /// Display-only box with no binding; only RecalculeMoisPaiement writes it, so it is never
        /// saved with the record.
        /// </summary>
        private TextBox txtMoisPaiement;
        #endregion


        #region Constructors

        /// <summary>
        /// Chains to the owner constructor with a null owner.
        /// </summary>
        public DSNCotisationEtablissement()
            : this(null)
        {

        }

        public DSNCotisationEtablissement(DSNListeCotisationEtablissement owner)
            : base(owner)
        {
            // Must run first, because every Init method below and RecalculeMoisPaiement use
            // controls that it creates.
            InitializeComponent();

            Titre = Title;
            Owner = owner;

            BindingSource.DataSourceType = typeof(CotisationEtablissementDSNBindingObject);
            // Lists are loaded before the payment month is computed, and the contract list is
            // loaded last, after the fund list it is filtered against.
            InitListEtablissement();
            InitCaisseExterne();
            InitCodeCotisation();
            InitContratEtablissement();

            // Called once here because its handlers fire only on later changes; without it the
            // payment month box would stay empty until the user edits the date or periodicity.
            RecalculeMoisPaiement();

            // All three amounts show two decimals, but only the main amount keeps an explicit
            // zero.
            TbRattachementMontant.SetDecimalFormat("{0:0.00}");
            TbRattachementMontant.SetDecimalKeepZero(true);
            TbRattachementMontantAssiette.SetDecimalFormat("{0:0.00}");
            TbRattachementMontantCotisation.SetDecimalFormat("{0:0.00}");

        }
        #endregion

        #region Init
        /// <summary>
        /// Initialisation des codes de cotisation à partir du cahier technique DSN
        /// </summary>
        private void InitCodeCotisation()
        {
            // The same variable is passed by ref to all three list loads, so whatever one call
            // leaves in it is visible to the next.
            DADSUBase CTDisponible = null;
            // Uses the default DSN norm unless the helper asks for the latest one, which is then
            // fetched instead.
            VersionDSN_Cahier CTUtilise = DSNVersion.NormeDSNDefaut;
            if (SaisieDSNHelper.AfficherDernierCTDisponible())
            {
                CTUtilise = DSNPaieHelper.GetDerniereVersionDSN();
            }
            CbCodeCotisation.InitFromDSNCahierTechnique(ref CTDisponible, "S21.G00.82.002", CTUtilise);
            CbRattachementCodeCTP.InitFromDSNCahierTechnique(ref CTDisponible, "S21.G00.23.001", CTUtilise);
            // Must come after the CTP list is loaded, because filtering replaces that list's
            // DataSource.
            FiltrerCbRattachementCodeCTP();
            CbRattachementQualifiant.InitFromDSNCahierTechnique(ref CTDisponible, "S21.G00.23.002", CTUtilise);
        }

        /// <summary>
        /// Initialisation des établissements
        /// </summary>
        private void InitListEtablissement()
        {
            CbEtablissement.SetMainManager(CurrentPaieMainManager);
            CbEtablissement.ReloadDataSource();
        }

        /// <summary>
        /// Initialisation des contrats sociaux des établissements
        /// </summary>
        private void InitContratEtablissement()
        {
            CbCotisationContrat.SetMainManager(CurrentPaieMainManager);
            CbCotisationContrat.ReloadDataSource();
        }

        /// <summary>
        /// Initialisation des caisses externes
        /// </summary>
        private void InitCaisseExterne()
        {
            CbCotisationCaisse.SetMainManager(CurrentPaieMainManager);
            CbCotisationCaisse.ReloadDataSource();
        }
        #endregion

        #region Events

        /// <summary>
        /// Changement d'établissement, réinitialiser les contrats et les caisses.
        /// Il est plus judicieux de réinitialiser les caisses que les contrats  
        /// dans le cas où on a une sélection liée.
        /// </summary>
        private void CbEtablissement_ValueChanged(object sender, EventArgs e)
        {
            // Any non-Guid value, such as no selection, takes the else branch: fraction and regime
            // are shown again and the fraction is reset to "1".
            if (CbEtablissement.Value is Guid)
            {
                var oEtablissementDSN = new DSNPaieHelper.InfoEtablissement(CurrentPaieMainManager.DossierManager.GetEtablissementByPK((Guid)CbEtablissement.Value), CurrentPaieMainManager);
                // Contrôle fraction si tous les bulletins sur l'établissement sont en étab direct, idem pour le régime si tous les bulletins sur l'établissement sont de régime unique
                LbFraction.Visible = oEtablissementDSN.EtablissementFractionne;
                TbFraction.Visible = oEtablissementDSN.EtablissementFractionne;
                LbRegime.Visible = oEtablissementDSN.EtablissementMixte;
                CbRegime.Visible = oEtablissementDSN.EtablissementMixte;
                if (!oEtablissementDSN.EtablissementFractionne)
                {
                    // A hidden fraction field is forced to "1" so the bound NumeroFraction never
                    // keeps a value the user can no longer see.
                    TbFraction.Text = "1";
                }

                // Refresh des caisses externes
                object[] args = new object[1] { (Guid)CbEtablissement.Value };
                // Restricts the funds to the chosen establishment before RefreshCotisationCaisse
                // re-derives the contract and CTP state from the fund that is still selected.
                CbCotisationCaisse.SetFilter(args);
                CbCotisationCaisse.ReloadDataSource();
                RefreshCotisationCaisse();
            }
            else
            {
                LbFraction.Visible = true;
                TbFraction.Visible = true;
                LbRegime.Visible = true;
                CbRegime.Visible = true;
                TbFraction.Text = "1";
            }
        }

        /// <summary>
        /// Changement de caisse, réinitialiser les contrats.
        /// </summary>
        private void CbCotisationCaisse_ValueChanged(object sender, EventArgs e)
        {
            RefreshCotisationCaisse();
        }

        private void RefreshCotisationCaisse()
        {
            // Does nothing when no fund is selected, so the contract visibility and CTP enablement
            // from the previous fund remain.
            if (CbCotisationCaisse.Value is Guid)
            {
                var OSelectedCaisseExterne = CurrentPaieMainManager.LienPaieExterneManager.GetCaisseExterneByPK((Guid)CbCotisationCaisse.Value);
                // The contract combo and its label are visible only for a complementary body, but
                // the contract list is reloaded in either case.
                bool EstOrganismeComplementaire = DSNPaieHelper.EstOrganismeOC(OSelectedCaisseExterne.TypeOrganisme);
                CbCotisationContrat.Visible = EstOrganismeComplementaire;
                LbCotisationContrat.Visible = EstOrganismeComplementaire;

                // Refresh des contrats externes
                RefreshCotisationContrat(EstOrganismeComplementaire);
                // Sélection systématique du premier contrat de la liste.
                if (CbCotisationContrat.DropDownList.RowCount > 0 && CbCotisationContrat.SelectedIndex == -1)
                {
                    // Picks the first contract only when none is selected, so an existing
                    // selection survives a refresh.
                    CbCotisationContrat.SelectedIndex = 0;
                }
                // Cas particulier pour les caisses de la 4e DSN
                if (OSelectedCaisseExterne.TypeOrganisme == TypeOrganismeEnum.CaisseProtocolaire4DSN)
                {
                    ActiverSaisieCtp(true);
                }
                else
                {
                    // Values are cleared before the fields are disabled, so a fund other than
                    // CaisseProtocolaire4DSN leaves no CTP code, qualifiant or amount in the
                    // fields.
                    ViderChampsCtp();
                    ActiverSaisieCtp(false);
                }
                CbEtablissement.ReloadDataSource();
            }
        }

        /// <summary>
        /// Réinitialiser les contrats externes en fonction de la caisse et de l'établissement.
        /// </summary>
        /// <param name="affiche"> visible ou non, si la caisse n'est pas un OC, on masque </param>
        private void RefreshCotisationContrat(bool affiche)
        {
            // The filter is the current fund value followed by the current establishment value, in
            // that order; either may be null.
            object[] args = new object[2] { this.CbCotisationCaisse.Value, CbEtablissement.Value };

            CbCotisationContrat.SetFilter(args);
            CbCotisationContrat.ReloadDataSource();
        }

        private void RecalculeMoisPaiement()
        {
            // TryParse reads the displayed text; if the text does not parse, periodicitePaiment
            // keeps the enum's zero value.
            PeriodiciteDSN periodicitePaiment = default(PeriodiciteDSN);
            Enum.TryParse<PeriodiciteDSN>(CbPeriodicitePaiment.Text, out periodicitePaiment);
            // Starts from the declaration date and moves it according to the periodicity.
            DateTime moisPaiement = DtpDateDeDeclaration.Value;

            switch (periodicitePaiment)
            {
                case PeriodiciteDSN.Trimestriel:
                    {
                        moisPaiement = new UbiDate(moisPaiement).EndOfTrimester.ToDateTime();
                        break;
                    }
                case PeriodiciteDSN.Semestriel:
                    {
                        moisPaiement = new UbiDate(moisPaiement).EndOfSemester.ToDateTime();
                        break;
                    }
                case PeriodiciteDSN.Annuel:
                    {
                        // Keeps the year and day and moves to December; for example 15 May 2024
                        // becomes 15 December 2024. Because December has 31 days, every day value
                        // is valid.
                        moisPaiement = new DateTime(moisPaiement.Year, 12, moisPaiement.Day);
                        break;
                    }
                case PeriodiciteDSN.Mensuel:
                    {
                        // Monthly keeps the declaration month unchanged, and so does any value not
                        // listed in this switch.
                        break;
                    }
            }

            // The "Y" pattern prints month and year in the current culture, for example "mai 2024"
            // under French.
            txtMoisPaiement.Text = moisPaiement.ToString("Y");
        }
        private void CbPeriodicitePaiment_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecalculeMoisPaiement();
        }

        private void DtpDateDeDeclaration_ValueChanged(object sender, EventArgs e)
        {
            RecalculeMoisPaiement();
        }
        private void CbRattachementCodeCTP_ValueChanged(object sender, EventArgs e)
        {
            if (CbRattachementCodeCTP.Value != null)
            {
                // Matching is by substring on the code text, so any code containing 730, 740, 940
                // or 995 gives 920, and any containing 994, 996, 997 or 998 gives 921. The first
                // group is tested first, and other codes leave the qualifiant as it is.
                if (CbRattachementCodeCTP.Value.ToString().Contains("730") || CbRattachementCodeCTP.Value.ToString().Contains("740") ||
                     CbRattachementCodeCTP.Value.ToString().Contains("940") || CbRattachementCodeCTP.Value.ToString().Contains("995"))
                {
                    // Valeur fixe attendue 920
                    CbRattachementQualifiant.Value = "920";
                }
                else if (CbRattachementCodeCTP.Value.ToString().Contains("994") || CbRattachementCodeCTP.Value.ToString().Contains("996") ||
                    CbRattachementCodeCTP.Value.ToString().Contains("997") || CbRattachementCodeCTP.Value.ToString().Contains("998"))
                {
                    // Valeur fixe attendue 921
                    CbRattachementQualifiant.Value = "921";
                }
            }
        }

        /// <summary>
        /// Wired to Leave, not TextChanged, so it runs when focus leaves the box. Minus signs are
        /// stripped (for example "-12.50" becomes "12.50"). A filled assiette clears and disables
        /// the cotisation amount, and an empty one re-enables it.
        /// </summary>
        private void TbRattachementMontantAssiette_TextChanged(object sender, EventArgs e)
        {
            if (!(TbRattachementMontantAssiette.Text.IsNullOrWhiteSpace()))
            {
                if (TbRattachementMontantAssiette.Text.Contains("-"))
                {
                    TbRattachementMontantAssiette.Text = TbRattachementMontantAssiette.Text.Replace("-", string.Empty);
                }
                // Clearing the other box does not call its handler, because that handler is wired
                // to Leave.
                TbRattachementMontantCotisation.Clear();
                TbRattachementMontantCotisation.Enabled = false;
            }
            else
            {
                TbRattachementMontantCotisation.Enabled = true;
            }
        }

        /// <summary>
        /// Mirrors the assiette handler: a filled cotisation amount is made positive, the assiette
        /// is cleared and disabled, and an empty one re-enables the assiette.
        /// </summary>
        private void TbRattachementMontantCotisation_TextChanged(object sender, EventArgs e)
        {
            if (!(TbRattachementMontantCotisation.Text.IsNullOrWhiteSpace()))
            {
                if (TbRattachementMontantCotisation.Text.Contains("-"))
                {
                    TbRattachementMontantCotisation.Text = TbRattachementMontantCotisation.Text.Replace("-", string.Empty);
                }
                TbRattachementMontantAssiette.Clear();
                TbRattachementMontantAssiette.Enabled = false;
            }
            else
            {
                TbRattachementMontantAssiette.Enabled = true;
            }
        }
        #endregion

        #region Events S21.G00.23.001.01.004

        private void FiltrerCbRattachementCodeCTP()
        {
            // ctpsParam is one string, and the filter tests each item's value as a substring of
            // it.
            string ctpsParam = DSNPaieHelper.GetEnumCodesCtpEtablissement();

            // Récupère le DataSource
            var dataSource = CbRattachementCodeCTP.DataSource as IEnumerable<object>;
            // If the DataSource is not an IEnumerable<object>, the list is left unfiltered.
            if (dataSource == null) return;

            // Applique le filtre. on suppose que chaque item a une propriété "Code" ou une valeur de liste
            var filtered = dataSource
                .Where(item =>
                {
                    // A "Value" property is preferred over "Code"; an item with neither is dropped
                    // from the list.
                    var prop = item.GetType().GetProperty("Value") ?? item.GetType().GetProperty("Code");
                    if (prop == null)
                        return false;

                    var value = prop.GetValue(item)?.ToString();
                    // For example, an item whose value is "100" is kept when ctpsParam contains
                    // "100" anywhere.
                    return ctpsParam.Contains(value);
                })
                .ToList();

            // Réaffecte la datasource filtrée
            CbRattachementCodeCTP.DataSource = filtered;
        }

        /// <summary>
        /// Active ou non les champs de saisie des CTP selon la caisse sélectionnée
        /// </summary>
        /// <param name="estVisible"></param>
        private void ActiverSaisieCtp(bool estVisible)
        {
            // Only these four fields follow the fund type; the period dates and the main amount
            // stay editable.
            CbRattachementCodeCTP.Enabled = estVisible;
            CbRattachementQualifiant.Enabled = estVisible;
            TbRattachementMontantAssiette.Enabled = estVisible;
            TbRattachementMontantCotisation.Enabled = estVisible;
        }

        /// <summary>
        /// Vide les champs de saisie des CTP 
        /// </summary>
        private void ViderChampsCtp()
        {
            CbRattachementCodeCTP.Clear();
            CbRattachementQualifiant.Clear();
            TbRattachementMontantAssiette.Clear();
            TbRattachementMontantCotisation.Clear();
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Releases the designer components before the base class disposes the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent

        /// <summary>
        /// Builds the four collapsible panels and binds each input to the BindingSource property
        /// named in its Binding. The assiette and cotisation boxes call their handlers on Leave,
        /// the CTP and qualifiant combos reuse the contribution code's layout, and txtMoisPaiement
        /// is disabled and unbound.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            GridEXLayout CbEtablissement_DesignTimeLayout = new GridEXLayout();
            GridEXLayout CbCotisationCaisse_DesignTimeLayout = new GridEXLayout();
            GridEXLayout CbCodeCotisation_DesignTimeLayout = new GridEXLayout();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DSNCotisationEtablissement));
            GridEXLayout CbCotisationContrat_DesignTimeLayout = new GridEXLayout();
            this.CollapsibleEtablissementPanel = new PaieCollapsiblePanel();
            TbFraction = new PaieTextBox();
            TbLibelleEtablissement = new PaieTextBox();
            CbEtablissement = new PaieListeCotEtabForContrat();
            CbRegime = new PaieCBEnum();
            DtpDateDeDeclaration = new PaieCBDate();
            LbRegime = new PaieLabel();
            LbEtablissement = new PaieLabel();
            LbFraction = new PaieLabel();
            LbDateDeDeclaration = new PaieLabel();
            CbCotisationCaisse = new PaieListeCotEtabForContrat();
            CollapsibleCotisationPanel = new PaieCollapsiblePanel();
            CbCodeCotisation = new PaieCBListe();
            LbCodeCotisation = new PaieLabel();
            TbCaisseCotisation = new PaieTextBox();
            LbCaisseCotisation = new PaieLabel();
            CbCotisationContrat = new PaieListeCotEtabForContrat();
            LbCotisationContrat = new PaieLabel();
            CollapsiblePanelPeriodeRattachement = new PaieCollapsiblePanel();
            DtpRattachementAu = new PaieCBDate();
            LbRattachementAu = new PaieLabel();
            DtpRattachementDu = new PaieCBDate();
            LbRattachementDu = new PaieLabel();
            LbRattachementCodeCTP = new PaieLabel();
            LbRattachementQualifiant = new PaieLabel();
            CbRattachementCodeCTP = new PaieCBListe();
            CbRattachementQualifiant = new PaieCBListe();
            LbRattachementMontant = new PaieLabel();
            TbRattachementMontant = new PaieTextBox();
            LbRattachementMontantAssiette = new PaieLabel();
            TbRattachementMontantAssiette = new PaieTextBox();
            LbRattachementMontantCotisation = new PaieLabel();
            TbRattachementMontantCotisation = new PaieTextBox();
            CollapsiblePanelPaiementCotisation = new PaieCollapsiblePanel();
            txtMoisPaiement = new TextBox();
            paieLabel1 = new PaieLabel();
            CbPeriodicitePaiment = new PaieCBEnum();
            LbPaiementPeriodicite = new PaieLabel();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.CollapsibleEtablissementPanel.PnContenu.SuspendLayout();
            this.CollapsibleEtablissementPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbEtablissement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbCotisationCaisse)).BeginInit();
            this.CollapsibleCotisationPanel.PnContenu.SuspendLayout();
            this.CollapsibleCotisationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbCodeCotisation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbCotisationContrat)).BeginInit();
            this.CollapsiblePanelPeriodeRattachement.PnContenu.SuspendLayout();
            this.CollapsiblePanelPeriodeRattachement.SuspendLayout();
            this.CollapsiblePanelPaiementCotisation.PnContenu.SuspendLayout();
            this.CollapsiblePanelPaiementCotisation.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this.CollapsiblePanelPaiementCotisation);
            this.PnFicheContainer.Controls.Add(this.CollapsiblePanelPeriodeRattachement);
            this.PnFicheContainer.Controls.Add(this.CollapsibleCotisationPanel);
            this.PnFicheContainer.Controls.Add(this.CollapsibleEtablissementPanel);
            this.PnFicheContainer.Size = new System.Drawing.Size(658, 494);

            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(CotisationEtablissementDSNBindingObject);
            this.BindingSource.DataSourceType = typeof(CotisationEtablissementDSNBindingObject);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(678, 494);
            this.PnActions.Location = new System.Drawing.Point(0, 494);
            this.PnActions.Size = new System.Drawing.Size(678, 50);
            // 
            // CollapsibleEtablissementPanel
            // 
            this.CollapsibleEtablissementPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CollapsibleEtablissementPanel.Location = new System.Drawing.Point(1, 1);
            this.CollapsibleEtablissementPanel.Name = "CollapsibleEtablissementPanel";
            // 
            // CollapsibleEtablissementPanel.PnContenu
            // 
            this.CollapsibleEtablissementPanel.PnContenu.Controls.Add(TbFraction);
            this.CollapsibleEtablissementPanel.PnContenu.Controls.Add(TbLibelleEtablissement);
            this.CollapsibleEtablissementPanel.PnContenu.Controls.Add(CbRegime);
            this.CollapsibleEtablissementPanel.PnContenu.Controls.Add(DtpDateDeDeclaration);
            this.CollapsibleEtablissementPanel.PnContenu.Controls.Add(this.LbRegime);
            this.CollapsibleEtablissementPanel.PnContenu.Controls.Add(CbEtablissement);
            this.CollapsibleEtablissementPanel.PnContenu.Controls.Add(this.LbEtablissement);
            this.CollapsibleEtablissementPanel.PnContenu.Controls.Add(this.LbFraction);
            this.CollapsibleEtablissementPanel.PnContenu.Controls.Add(this.LbDateDeDeclaration);
            this.CollapsibleEtablissementPanel.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CollapsibleEtablissementPanel.PnContenu.Location = new System.Drawing.Point(0, 30);
            this.CollapsibleEtablissementPanel.PnContenu.Name = "Contenu";
            this.CollapsibleEtablissementPanel.PnContenu.Size = new System.Drawing.Size(655, 91);
            this.CollapsibleEtablissementPanel.Size = new System.Drawing.Size(655, 121);
            this.CollapsibleEtablissementPanel.TabIndex = 1;
            this.CollapsibleEtablissementPanel.Titre = "Etablissement";
            // 
            // TbFraction
            // 
            this.TbFraction.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "NumeroFraction", true));
            this.TbFraction.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TbFraction.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.TbFraction.Location = new System.Drawing.Point(556, 33);
            this.TbFraction.Name = "TbFraction";
            this.TbFraction.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.TbFraction.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.TbFraction.ProprieteAssociee = "";
            this.TbFraction.Size = new System.Drawing.Size(96, 22);
            this.TbFraction.TabIndex = 3;
            this.TbFraction.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // TbLibelleEtablissement
            // 
            this.TbLibelleEtablissement.CbAssocie = this.CbEtablissement;
            this.TbLibelleEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TbLibelleEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.TbLibelleEtablissement.Location = new System.Drawing.Point(196, 4);
            this.TbLibelleEtablissement.Name = "TbLibelleEtablissement";
            this.TbLibelleEtablissement.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.TbLibelleEtablissement.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.TbLibelleEtablissement.ProprieteAssociee = "RaisonSociale";
            this.TbLibelleEtablissement.ReadOnly = true;
            this.TbLibelleEtablissement.Size = new System.Drawing.Size(456, 22);
            this.TbLibelleEtablissement.TabIndex = 14;
            this.TbLibelleEtablissement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // CbEtablissement
            // 
            this.CbEtablissement.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this.CbEtablissement.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this.CbEtablissement.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdEtablissement", true));
            this.CbEtablissement.DataSourceExterne = null;
            CbEtablissement_DesignTimeLayout.LayoutString = resources.GetString("CbEtablissement_DesignTimeLayout.LayoutString");
            this.CbEtablissement.DesignTimeLayout = CbEtablissement_DesignTimeLayout;
            this.CbEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CbEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.CbEtablissement.Location = new System.Drawing.Point(94, 5);
            this.CbEtablissement.Name = "CbEtablissement";
            this.CbEtablissement.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.CbEtablissement.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.CbEtablissement.SelectedIndex = -1;
            this.CbEtablissement.SelectedItem = null;
            this.CbEtablissement.Size = new System.Drawing.Size(96, 22);
            this.CbEtablissement.TabIndex = 0;
            this.CbEtablissement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.CbEtablissement.ValueChanged += new System.EventHandler(this.CbEtablissement_ValueChanged);
            // 
            // CbRegime
            // 
            this.CbRegime.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.CbRegime.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.BindingSource, "Regime", true));
            this.CbRegime.EnumDatasource = null;
            this.CbRegime.FilterEnumDataSource = null;
            this.CbRegime.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CbRegime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.CbRegime.Location = new System.Drawing.Point(372, 33);
            this.CbRegime.Name = "CbRegime";
            this.CbRegime.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.CbRegime.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.CbRegime.SelectInDataSource = true;
            this.CbRegime.Size = new System.Drawing.Size(96, 22);
            this.CbRegime.TabIndex = 2;
            this.CbRegime.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // DtpDateDeDeclaration
            // 
            this.DtpDateDeDeclaration.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateDeDeclaration", true));
            this.DtpDateDeDeclaration.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.DtpDateDeDeclaration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.DtpDateDeDeclaration.Location = new System.Drawing.Point(94, 35);
            this.DtpDateDeDeclaration.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.DtpDateDeDeclaration.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DtpDateDeDeclaration.Name = "DtpDateDeDeclaration";
            this.DtpDateDeDeclaration.NullButtonText = "Aucune";
            this.DtpDateDeDeclaration.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this.DtpDateDeDeclaration.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.DtpDateDeDeclaration.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
            this.DtpDateDeDeclaration.Size = new System.Drawing.Size(96, 20);
            this.DtpDateDeDeclaration.TabIndex = 1;
            this.DtpDateDeDeclaration.TodayButtonText = "Aujourd\'hui";
            this.DtpDateDeDeclaration.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.DtpDateDeDeclaration.ValueChanged += new System.EventHandler(this.DtpDateDeDeclaration_ValueChanged);
            // 
            // LbRegime
            // 
            this.LbRegime.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbRegime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LbRegime.Location = new System.Drawing.Point(281, 38);
            this.LbRegime.Name = "LbRegime";
            this.LbRegime.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbRegime.Size = new System.Drawing.Size(82, 14);
            this.LbRegime.TabIndex = 10;
            this.LbRegime.Text = "Régime";
            // 
            // LbEtablissement
            // 
            this.LbEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LbEtablissement.Location = new System.Drawing.Point(6, 9);
            this.LbEtablissement.Name = "LbEtablissement";
            this.LbEtablissement.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbEtablissement.Size = new System.Drawing.Size(82, 14);
            this.LbEtablissement.TabIndex = 0;
            this.LbEtablissement.Text = "Etablissement";
            // 
            // LbFraction
            // 
            this.LbFraction.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbFraction.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LbFraction.Location = new System.Drawing.Point(469, 38);
            this.LbFraction.Name = "LbFraction";
            this.LbFraction.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbFraction.Size = new System.Drawing.Size(82, 14);
            this.LbFraction.TabIndex = 4;
            this.LbFraction.Text = "Fraction";
            // 
            // LbDateDeDeclaration
            // 
            this.LbDateDeDeclaration.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbDateDeDeclaration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LbDateDeDeclaration.Location = new System.Drawing.Point(6, 38);
            this.LbDateDeDeclaration.Name = "LbDateDeDeclaration";
            this.LbDateDeDeclaration.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbDateDeDeclaration.Size = new System.Drawing.Size(82, 14);
            this.LbDateDeDeclaration.TabIndex = 2;
            this.LbDateDeDeclaration.Text = "Déclaration au";
            // 
            // CbCotisationCaisse
            // 
            this.CbCotisationCaisse.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.CaisseExterne;
            this.CbCotisationCaisse.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this.CbCotisationCaisse.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdCaisse", true));
            this.CbCotisationCaisse.DataSourceExterne = null;
            CbCotisationCaisse_DesignTimeLayout.LayoutString = resources.GetString("CbCotisationCaisse_DesignTimeLayout.LayoutString");
            this.CbCotisationCaisse.DesignTimeLayout = CbCotisationCaisse_DesignTimeLayout;
            this.CbCotisationCaisse.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CbCotisationCaisse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.CbCotisationCaisse.Location = new System.Drawing.Point(94, 5);
            this.CbCotisationCaisse.Name = "CbCotisationCaisse";
            this.CbCotisationCaisse.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.CbCotisationCaisse.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.CbCotisationCaisse.SelectedIndex = -1;
            this.CbCotisationCaisse.SelectedItem = null;
            this.CbCotisationCaisse.Size = new System.Drawing.Size(96, 22);
            this.CbCotisationCaisse.TabIndex = 0;
            this.CbCotisationCaisse.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.CbCotisationCaisse.ValueChanged += new System.EventHandler(this.CbCotisationCaisse_ValueChanged);
            // 
            // CollapsibleCotisationPanel
            // 
            this.CollapsibleCotisationPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CollapsibleCotisationPanel.Location = new System.Drawing.Point(1, 122);
            this.CollapsibleCotisationPanel.Name = "CollapsibleCotisationPanel";
            // 
            // CollapsibleCotisationPanel.PnContenu
            // 
            this.CollapsibleCotisationPanel.PnContenu.Controls.Add(CbCodeCotisation);
            this.CollapsibleCotisationPanel.PnContenu.Controls.Add(this.LbCodeCotisation);
            this.CollapsibleCotisationPanel.PnContenu.Controls.Add(this.TbCaisseCotisation);
            this.CollapsibleCotisationPanel.PnContenu.Controls.Add(this.CbCotisationCaisse);
            this.CollapsibleCotisationPanel.PnContenu.Controls.Add(this.LbCaisseCotisation);
            this.CollapsibleCotisationPanel.PnContenu.Controls.Add(this.CbCotisationContrat);
            this.CollapsibleCotisationPanel.PnContenu.Controls.Add(this.LbCotisationContrat);
            this.CollapsibleCotisationPanel.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CollapsibleCotisationPanel.PnContenu.Location = new System.Drawing.Point(0, 30);
            this.CollapsibleCotisationPanel.PnContenu.Name = "Contenu";
            this.CollapsibleCotisationPanel.PnContenu.Size = new System.Drawing.Size(655, 64);
            this.CollapsibleCotisationPanel.Size = new System.Drawing.Size(655, 94);
            this.CollapsibleCotisationPanel.TabIndex = 2;
            this.CollapsibleCotisationPanel.Titre = "Cotisation";
            // 
            // CbCodeCotisation
            // 
            this.CbCodeCotisation.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.CaisseExterne;
            this.CbCodeCotisation.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this.CbCodeCotisation.DataBindings.Add(new Binding("Value", BindingSource, "CodeCotisation", true));
            this.CbCodeCotisation.DataSourceExterne = null;
            CbCodeCotisation_DesignTimeLayout.LayoutString = resources.GetString("CbCodeCotisation_DesignTimeLayout.LayoutString");
            this.CbCodeCotisation.DesignTimeLayout = CbCodeCotisation_DesignTimeLayout;
            this.CbCodeCotisation.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CbCodeCotisation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.CbCodeCotisation.Location = new System.Drawing.Point(480, 33);
            this.CbCodeCotisation.Name = "CbCodeCotisation";
            this.CbCodeCotisation.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.CbCodeCotisation.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.CbCodeCotisation.SelectedIndex = -1;
            this.CbCodeCotisation.SelectedItem = null;
            this.CbCodeCotisation.Size = new System.Drawing.Size(172, 22);
            this.CbCodeCotisation.TabIndex = 2;
            this.CbCodeCotisation.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // LbCodeCotisation
            // 
            this.LbCodeCotisation.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbCodeCotisation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LbCodeCotisation.Location = new System.Drawing.Point(382, 38);
            this.LbCodeCotisation.Name = "LbCodeCotisation";
            this.LbCodeCotisation.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbCodeCotisation.Size = new System.Drawing.Size(82, 14);
            this.LbCodeCotisation.TabIndex = 10;
            this.LbCodeCotisation.Text = "Code";
            // 
            // TbCaisseCotisation
            // 
            this.TbCaisseCotisation.CbAssocie = this.CbCotisationCaisse;
            this.TbCaisseCotisation.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TbCaisseCotisation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.TbCaisseCotisation.Location = new System.Drawing.Point(201, 4);
            this.TbCaisseCotisation.Name = "TbCaisseCotisation";
            this.TbCaisseCotisation.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.TbCaisseCotisation.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.TbCaisseCotisation.ProprieteAssociee = "RaisonSociale";
            this.TbCaisseCotisation.ReadOnly = true;
            this.TbCaisseCotisation.Size = new System.Drawing.Size(452, 22);
            this.TbCaisseCotisation.TabIndex = 6;
            this.TbCaisseCotisation.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // LbCaisseCotisation
            // 
            this.LbCaisseCotisation.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbCaisseCotisation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LbCaisseCotisation.Location = new System.Drawing.Point(6, 9);
            this.LbCaisseCotisation.Name = "LbCaisseCotisation";
            this.LbCaisseCotisation.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbCaisseCotisation.Size = new System.Drawing.Size(82, 14);
            this.LbCaisseCotisation.TabIndex = 0;
            this.LbCaisseCotisation.Text = "Caisse";
            // 
            // CbCotisationContrat
            // 
            this.CbCotisationContrat.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.ContratExterneValeurs;
            this.CbCotisationContrat.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this.CbCotisationContrat.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdContratExterne", true));
            this.CbCotisationContrat.DataSourceExterne = null;
            CbCotisationContrat_DesignTimeLayout.LayoutString = resources.GetString("CbCotisationContrat_DesignTimeLayout.LayoutString");
            this.CbCotisationContrat.DesignTimeLayout = CbCotisationContrat_DesignTimeLayout;
            this.CbCotisationContrat.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CbCotisationContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.CbCotisationContrat.Location = new System.Drawing.Point(94, 33);
            this.CbCotisationContrat.Name = "CbCotisationContrat";
            this.CbCotisationContrat.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.CbCotisationContrat.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.CbCotisationContrat.SelectedIndex = -1;
            this.CbCotisationContrat.SelectedItem = null;
            this.CbCotisationContrat.Size = new System.Drawing.Size(96, 22);
            this.CbCotisationContrat.TabIndex = 1;
            this.CbCotisationContrat.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // LbCotisationContrat
            // 
            this.LbCotisationContrat.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbCotisationContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LbCotisationContrat.Location = new System.Drawing.Point(6, 38);
            this.LbCotisationContrat.Name = "LbCotisationContrat";
            this.LbCotisationContrat.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbCotisationContrat.Size = new System.Drawing.Size(82, 14);
            this.LbCotisationContrat.TabIndex = 2;
            this.LbCotisationContrat.Text = "Contrat social";
            // 
            // CollapsiblePanelPeriodeRattachement
            // 
            this.CollapsiblePanelPeriodeRattachement.Dock = System.Windows.Forms.DockStyle.Top;
            this.CollapsiblePanelPeriodeRattachement.Location = new System.Drawing.Point(1, 216);
            this.CollapsiblePanelPeriodeRattachement.Name = "CollapsiblePanelPeriodeRattachement";
            // 
            // CollapsiblePanelPeriodeRattachement.PnContenu
            // 
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Controls.Add(this.DtpRattachementAu);
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Controls.Add(this.LbRattachementAu);
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Controls.Add(this.DtpRattachementDu);
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Controls.Add(this.LbRattachementDu);
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Controls.Add(this.LbRattachementCodeCTP);
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Controls.Add(CbRattachementCodeCTP);
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Controls.Add(this.LbRattachementMontant);
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Controls.Add(this.TbRattachementMontant);
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Controls.Add(this.LbRattachementMontantAssiette);
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Controls.Add(this.TbRattachementMontantAssiette);
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Controls.Add(this.LbRattachementMontantCotisation);
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Controls.Add(this.TbRattachementMontantCotisation);
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Controls.Add(this.LbRattachementQualifiant);
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Controls.Add(this.CbRattachementQualifiant);
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Location = new System.Drawing.Point(0, 30);
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Name = "Contenu";
            this.CollapsiblePanelPeriodeRattachement.PnContenu.Size = new System.Drawing.Size(655, 30);
            this.CollapsiblePanelPeriodeRattachement.Size = new System.Drawing.Size(655, 150);
            this.CollapsiblePanelPeriodeRattachement.TabIndex = 3;
            this.CollapsiblePanelPeriodeRattachement.Titre = "Période de rattachement et montant";
            // 
            // DtpRattachementAu
            // 
            this.DtpRattachementAu.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateFinPeriode", true));
            this.DtpRattachementAu.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.DtpRattachementAu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.DtpRattachementAu.Location = new System.Drawing.Point(236, 4);
            this.DtpRattachementAu.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.DtpRattachementAu.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DtpRattachementAu.Name = "DtpRattachementAu";
            this.DtpRattachementAu.NullButtonText = "Aucune";
            this.DtpRattachementAu.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this.DtpRattachementAu.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.DtpRattachementAu.Size = new System.Drawing.Size(96, 20);
            this.DtpRattachementAu.TabIndex = 1;
            this.DtpRattachementAu.TodayButtonText = "Aujourd\'hui";
            this.DtpRattachementAu.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // LbRattachementAu
            // 
            this.LbRattachementAu.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbRattachementAu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LbRattachementAu.Location = new System.Drawing.Point(196, 8);
            this.LbRattachementAu.Name = "LbRattachementAu";
            this.LbRattachementAu.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbRattachementAu.Size = new System.Drawing.Size(34, 14);
            this.LbRattachementAu.TabIndex = 8;
            this.LbRattachementAu.Text = "au";
            // 
            // DtpRattachementDu
            // 
            this.DtpRattachementDu.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateDebutPeriode", true));
            this.DtpRattachementDu.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.DtpRattachementDu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.DtpRattachementDu.Location = new System.Drawing.Point(94, 4);
            this.DtpRattachementDu.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.DtpRattachementDu.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DtpRattachementDu.Name = "DtpRattachementDu";
            this.DtpRattachementDu.NullButtonText = "Aucune";
            this.DtpRattachementDu.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this.DtpRattachementDu.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.DtpRattachementDu.Size = new System.Drawing.Size(96, 20);
            this.DtpRattachementDu.TabIndex = 0;
            this.DtpRattachementDu.TodayButtonText = "Aujourd\'hui";
            this.DtpRattachementDu.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // LbRattachementDu
            // 
            this.LbRattachementDu.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbRattachementDu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LbRattachementDu.Location = new System.Drawing.Point(51, 7);
            this.LbRattachementDu.Name = "LbRattachementDu";
            this.LbRattachementDu.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbRattachementDu.Size = new System.Drawing.Size(34, 14);
            this.LbRattachementDu.TabIndex = 6;
            this.LbRattachementDu.Text = "Du";
            // 
            // LbRattachementCodeCTP
            // 
            this.LbRattachementCodeCTP.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbRattachementCodeCTP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LbRattachementCodeCTP.Location = new System.Drawing.Point(18, 35);
            this.LbRattachementCodeCTP.Name = "LbRattachementCodeCTP";
            this.LbRattachementCodeCTP.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbRattachementCodeCTP.Size = new System.Drawing.Size(70, 14);
            this.LbRattachementCodeCTP.TabIndex = 6;
            this.LbRattachementCodeCTP.Text = "Code CTP";
            // 
            // CbRattachementCodeCTP
            // 
            this.CbRattachementCodeCTP.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.CaisseExterne;
            this.CbRattachementCodeCTP.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this.CbRattachementCodeCTP.DataBindings.Add(new Binding("Value", BindingSource, "CodeCTP", true));
            this.CbRattachementCodeCTP.DataSourceExterne = null;
            this.CbRattachementCodeCTP.DesignTimeLayout = CbCodeCotisation_DesignTimeLayout;
            this.CbRattachementCodeCTP.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CbRattachementCodeCTP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.CbRattachementCodeCTP.Location = new System.Drawing.Point(94, 31);
            this.CbRattachementCodeCTP.Name = "CbRattachementCodeCTP";
            this.CbRattachementCodeCTP.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.CbRattachementCodeCTP.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.CbRattachementCodeCTP.SelectedIndex = -1;
            this.CbRattachementCodeCTP.SelectedItem = null;
            this.CbRattachementCodeCTP.Size = new System.Drawing.Size(96, 20);
            this.CbRattachementCodeCTP.TabIndex = 3;
            this.CbRattachementCodeCTP.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.CbRattachementCodeCTP.ValueChanged += new System.EventHandler(this.CbRattachementCodeCTP_ValueChanged);
            // 
            // LbRattachementQualifiant
            // 
            this.LbRattachementQualifiant.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbRattachementQualifiant.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LbRattachementQualifiant.Location = new System.Drawing.Point(18, 63);
            this.LbRattachementQualifiant.Name = "LbRattachementQualifiant";
            this.LbRattachementQualifiant.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbRattachementQualifiant.Size = new System.Drawing.Size(70, 14);
            this.LbRattachementQualifiant.TabIndex = 6;
            this.LbRattachementQualifiant.Text = "Qualifiant";
            // 
            // CbRattachementQualifiant
            // 
            this.CbRattachementQualifiant.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.CaisseExterne;
            this.CbRattachementQualifiant.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this.CbRattachementQualifiant.DataBindings.Add(new Binding("Value", BindingSource, "Qualifiant", true));
            this.CbRattachementQualifiant.DataSourceExterne = null;
            this.CbRattachementQualifiant.DesignTimeLayout = CbCodeCotisation_DesignTimeLayout;
            this.CbRattachementQualifiant.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CbRattachementQualifiant.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.CbRattachementQualifiant.Location = new System.Drawing.Point(94, 59);
            this.CbRattachementQualifiant.Name = "CbRattachementQualifiant";
            this.CbRattachementQualifiant.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.CbRattachementQualifiant.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.CbRattachementQualifiant.SelectedIndex = -1;
            this.CbRattachementQualifiant.SelectedItem = null;
            this.CbRattachementQualifiant.Size = new System.Drawing.Size(96, 20);
            this.CbRattachementQualifiant.TabIndex = 3;
            this.CbRattachementQualifiant.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // LbRattachementMontant
            // 
            this.LbRattachementMontant.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbRattachementMontant.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LbRattachementMontant.Location = new System.Drawing.Point(338, 7);
            this.LbRattachementMontant.Name = "LbRattachementMontant";
            this.LbRattachementMontant.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbRattachementMontant.Size = new System.Drawing.Size(133, 14);
            this.LbRattachementMontant.TabIndex = 2;
            this.LbRattachementMontant.Text = "Montant";
            // 
            // TbRattachementMontant
            // 
            this.TbRattachementMontant.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "MontantCotisation", true));
            this.TbRattachementMontant.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TbRattachementMontant.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.TbRattachementMontant.Location = new System.Drawing.Point(480, 3);
            this.TbRattachementMontant.MaxLength = 12;
            this.TbRattachementMontant.Name = "TbRattachementMontant";
            this.TbRattachementMontant.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.TbRattachementMontant.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.TbRattachementMontant.Size = new System.Drawing.Size(168, 22);
            this.TbRattachementMontant.TabIndex = 2;
            this.TbRattachementMontant.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // LbRattachementMontantAssiette
            // 
            this.LbRattachementMontantAssiette.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbRattachementMontantAssiette.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LbRattachementMontantAssiette.Location = new System.Drawing.Point(338, 35);
            this.LbRattachementMontantAssiette.Name = "LbRattachementMontantAssiette";
            this.LbRattachementMontantAssiette.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbRattachementMontantAssiette.Size = new System.Drawing.Size(133, 14);
            this.LbRattachementMontantAssiette.TabIndex = 4;
            this.LbRattachementMontantAssiette.Text = "Montant d\'Assiette";
            // 
            // TbRattachementMontantAssiette
            // 
            this.TbRattachementMontantAssiette.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "MontantAssiette", true));
            this.TbRattachementMontantAssiette.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TbRattachementMontantAssiette.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.TbRattachementMontantAssiette.Location = new System.Drawing.Point(480, 31);
            this.TbRattachementMontantAssiette.MaxLength = 12;
            this.TbRattachementMontantAssiette.Name = "TbRattachementMontantAssiette";
            this.TbRattachementMontantAssiette.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.TbRattachementMontantAssiette.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.TbRattachementMontantAssiette.Size = new System.Drawing.Size(168, 22);
            this.TbRattachementMontantAssiette.TabIndex = 4;
            this.TbRattachementMontantAssiette.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.TbRattachementMontantAssiette.Leave += new System.EventHandler(this.TbRattachementMontantAssiette_TextChanged);
            // 
            // LbRattachementMontantCotisation
            // 
            this.LbRattachementMontantCotisation.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbRattachementMontantCotisation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LbRattachementMontantCotisation.Location = new System.Drawing.Point(338, 63);
            this.LbRattachementMontantCotisation.Name = "LbRattachementMontantCotisation";
            this.LbRattachementMontantCotisation.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbRattachementMontantCotisation.Size = new System.Drawing.Size(133, 14);
            this.LbRattachementMontantCotisation.TabIndex = 3;
            this.LbRattachementMontantCotisation.Text = "Montant de Cotisation";
            // 
            // TbRattachementMontantCotisation
            // 
            this.TbRattachementMontantCotisation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "MontantCTP", true));
            this.TbRattachementMontantCotisation.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TbRattachementMontantCotisation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.TbRattachementMontantCotisation.Location = new System.Drawing.Point(480, 59);
            this.TbRattachementMontantCotisation.MaxLength = 12;
            this.TbRattachementMontantCotisation.Name = "TbRattachementMontantCotisation";
            this.TbRattachementMontantCotisation.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.TbRattachementMontantCotisation.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.TbRattachementMontantCotisation.Size = new System.Drawing.Size(168, 22);
            this.TbRattachementMontantCotisation.TabIndex = 5;
            this.TbRattachementMontantCotisation.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.TbRattachementMontantCotisation.Leave += new System.EventHandler(this.TbRattachementMontantCotisation_TextChanged);
            // 
            // CollapsiblePanelPaiementCotisation
            // 
            this.CollapsiblePanelPaiementCotisation.Dock = System.Windows.Forms.DockStyle.Top;
            this.CollapsiblePanelPaiementCotisation.Location = new System.Drawing.Point(1, 276);
            this.CollapsiblePanelPaiementCotisation.Name = "CollapsiblePanelPaiementCotisation";
            // 
            // CollapsiblePanelPaiementCotisation.PnContenu
            // 
            this.CollapsiblePanelPaiementCotisation.PnContenu.Controls.Add(txtMoisPaiement);
            this.CollapsiblePanelPaiementCotisation.PnContenu.Controls.Add(paieLabel1);
            this.CollapsiblePanelPaiementCotisation.PnContenu.Controls.Add(CbPeriodicitePaiment);
            this.CollapsiblePanelPaiementCotisation.PnContenu.Controls.Add(this.LbPaiementPeriodicite);
            this.CollapsiblePanelPaiementCotisation.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CollapsiblePanelPaiementCotisation.PnContenu.Location = new System.Drawing.Point(0, 30);
            this.CollapsiblePanelPaiementCotisation.PnContenu.Name = "Contenu";
            this.CollapsiblePanelPaiementCotisation.PnContenu.Size = new System.Drawing.Size(655, 185);
            this.CollapsiblePanelPaiementCotisation.Size = new System.Drawing.Size(655, 215);
            this.CollapsiblePanelPaiementCotisation.TabIndex = 4;
            this.CollapsiblePanelPaiementCotisation.Titre = "Paiement des cotisations";
            // 
            // txtMoisPaiement
            // 
            this.txtMoisPaiement.Enabled = false;
            this.txtMoisPaiement.Location = new System.Drawing.Point(480, 7);
            this.txtMoisPaiement.Name = "txtMoisPaiement";
            this.txtMoisPaiement.Size = new System.Drawing.Size(168, 20);
            this.txtMoisPaiement.TabIndex = 2;
            this.txtMoisPaiement.TabStop = false;
            // 
            // paieLabel1
            // 
            this.paieLabel1.Enabled = false;
            this.paieLabel1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.paieLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.paieLabel1.Location = new System.Drawing.Point(338, 9);
            this.paieLabel1.Name = "paieLabel1";
            this.paieLabel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.paieLabel1.Size = new System.Drawing.Size(130, 14);
            this.paieLabel1.TabIndex = 1;
            this.paieLabel1.Text = "Mois de paiement";
            // 
            // CbPeriodicitePaiment
            // 
            this.CbPeriodicitePaiment.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.CbPeriodicitePaiment.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.BindingSource, "PeriodicitePaiement", true));
            this.CbPeriodicitePaiment.EnumDatasource = null;
            this.CbPeriodicitePaiment.FilterEnumDataSource = null;
            this.CbPeriodicitePaiment.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CbPeriodicitePaiment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.CbPeriodicitePaiment.Location = new System.Drawing.Point(94, 4);
            this.CbPeriodicitePaiment.Name = "CbPeriodicitePaiment";
            this.CbPeriodicitePaiment.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.CbPeriodicitePaiment.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.CbPeriodicitePaiment.SelectInDataSource = true;
            this.CbPeriodicitePaiment.Size = new System.Drawing.Size(168, 22);
            this.CbPeriodicitePaiment.TabIndex = 0;
            this.CbPeriodicitePaiment.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.CbPeriodicitePaiment.SelectedIndexChanged += new System.EventHandler(this.CbPeriodicitePaiment_SelectedIndexChanged);
            // 
            // LbPaiementPeriodicite
            // 
            this.LbPaiementPeriodicite.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbPaiementPeriodicite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.LbPaiementPeriodicite.Location = new System.Drawing.Point(6, 9);
            this.LbPaiementPeriodicite.Name = "LbPaiementPeriodicite";
            this.LbPaiementPeriodicite.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbPaiementPeriodicite.Size = new System.Drawing.Size(82, 14);
            this.LbPaiementPeriodicite.TabIndex = 0;
            this.LbPaiementPeriodicite.Text = "Périodicité";
            // 
            // DSNCotisationEtablissement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 604);
            this.Name = "DSNCotisationEtablissement";
            this.Text = "Cotisations Etablissements";
            this.Title = "Cotisations Etablissements";
            this.Titre = "Cotisations Etablissements";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.CollapsibleEtablissementPanel.PnContenu.ResumeLayout(false);
            this.CollapsibleEtablissementPanel.PnContenu.PerformLayout();
            this.CollapsibleEtablissementPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbEtablissement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbCotisationCaisse)).EndInit();
            this.CollapsibleCotisationPanel.PnContenu.ResumeLayout(false);
            this.CollapsibleCotisationPanel.PnContenu.PerformLayout();
            this.CollapsibleCotisationPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbCodeCotisation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbCotisationContrat)).EndInit();
            this.CollapsiblePanelPeriodeRattachement.PnContenu.ResumeLayout(false);
            this.CollapsiblePanelPeriodeRattachement.PnContenu.PerformLayout();
            this.CollapsiblePanelPeriodeRattachement.ResumeLayout(false);
            this.CollapsiblePanelPaiementCotisation.PnContenu.ResumeLayout(false);
            this.CollapsiblePanelPaiementCotisation.PnContenu.PerformLayout();
            this.CollapsiblePanelPaiementCotisation.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
