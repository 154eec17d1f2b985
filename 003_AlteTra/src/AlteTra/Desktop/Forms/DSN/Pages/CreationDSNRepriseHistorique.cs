/*
 * Builds the wizard page that creates historical catch-up ("reprise") DSN declarations from a
 * reference declaration, along with the handler that owns the shared CreationDSNParametres. The
 * page constructor copies the reference's tracking id, fraction, establishment, declaration scope,
 * period and cahier version into those parameters. On load, the month count defaults to 11, the
 * read-only Du/Au dates are derived from it and the shared period, and the version combo is bound
 * to the parameters when settings request it. IsValid accepts only 1 to 11, and PageLeave writes
 * the count back into the parameters.
 */
using Sage.Common.Tools;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Report.BindingObjects;
using AlteTra.Winforms.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Holds the parameters that the page reads and fills; Finish and Cancel accept
    /// unconditionally, so this page's checks happen in IsValid.
    /// </summary>
    public class CreationDSNParametresHandler : IPaieNamedWizardHandler
    {
        public CreationDSNParametres Parametres { get; }

        public CreationDSNParametresHandler(VersionDSN_Cahier versionDsnCahier, NatureDSN nature, bool estPASRAU)
            => Parametres = new CreationDSNParametres(versionDsnCahier, nature, estPASRAU);

        public bool Finish() => true;

        public bool Cancel() => true;
    }

    internal class CreationDSNRepriseHistorique : PaieUserControl, IPaieNamedWizardPage
    {
        private readonly CreationDSNParametresHandler _handler;
        private IContainer components;
        private PaieCollapsiblePanel _pnDeclaration;
        private PaiePanelNew paiePanelNew1;
        private PaieLabel _lbInfo;
        private PaieTextBox _tbNombreDeclarations;
        private PaieLabelNew _lbNombreDeclarations;
        private PaiePanelNew _pnLabels;
        private PaiePanelNew _pnInfo;
        private PaiePanelNew _pnEdits;
        private PaieLabelNew _lbPeriode;
        private PaieCBDate _edPeriodeAu;
        private PaieCBDate _edPeriodeDu;
        private PaieLabelNew _lbPeriodeAu;
        private PaieLabelNew _lbPeriodeDu;
        private PaieCollapsiblePanel _pnVersion;
        private PaiePanelNew paiePanelNew2;
        private PaieCBEnum _cbVersion;
        private PaieLabelNew _lbInfosVersion;

        public Guid? _idEtablissementFractionne { get; set; }

        /// <summary>
        /// Passes null for both arguments, so the constructor skips the reference-copy block.
        /// </summary>
        public CreationDSNRepriseHistorique() : this(null, null) { }

        public CreationDSNRepriseHistorique(CreationDSNParametresHandler handler, DSNListeHelper.VueDSN dsnReference)
        {
            InitializeComponent();
            _handler = handler;

            if (dsnReference != null)
            {
                // Records which declaration and which fraction (number out of total) the reprise
                // is based on.
                _handler.Parametres.SetRepriseHistorique(dsnReference.IdDeclarationSuivi, dsnReference.NumeroFraction, dsnReference.NombreFractions);
                var dsnMensuelle = dsnReference.GetDSN() as IDSNMensuelle;

                // Maps the reference scope to the parameter enum: General and Agricole map
                // directly, and any other value becomes Totale.
                var campagneRerefence =
                    dsnMensuelle.ChampDeclaration == ChampDeclarationDSN.General ? CreationDSNParametres.ChampDeclarationDSNEnum.General :
                    dsnMensuelle.ChampDeclaration == ChampDeclarationDSN.Agricole ? CreationDSNParametres.ChampDeclarationDSNEnum.Agricole :
                    CreationDSNParametres.ChampDeclarationDSNEnum.Totale;
                // The reference establishment is registered as a Normal declaration with a single
                // due date.
                _handler.Parametres.AddEtablissementDSNMensuelle(dsnReference.IdEtablissement, TypeDeclarationDSNEtablissement.Normal,
                    DSNPaieHelper.TypeEcheanceDeclarationEtablissement.UneSeule, campagneRerefence, CurrentPaieMainManager);
                // The declared period is the month before the reference date; for example, a
                // reference dated in March gives a February period.
                _handler.Parametres.Periode = dsnReference.Date.AddMonths(-1).ToDateTime();
                _handler.Parametres.VersionDsnCahier = DSNPaieHelper.GetVersionCahierFromVersionDSN(dsnReference.Version);
            }
        }

        /// <summary>
        /// Removes establishments whose monthly DSN type is not Normal, walking backwards so
        /// removals do not shift unvisited indexes. A null source is left untouched, and a source
        /// of another type fails the cast.
        /// </summary>
        private void _filtreEtablissementsNePasDeclarer(object dataSource)
        {
            var etablissements = (List<EtablissementBindingObject>)dataSource;
            if (etablissements != null)
            {
                for (var i = etablissements.Count - 1; i >= 0; i--)
                {
                    var etablissement = etablissements[i];

                    var TypeEtablissement = DSNPaieHelper.GetEtablissementTypeDSNMensuelle(etablissement.EtablissementInstance, CurrentPaieMainManager);
                    if (TypeEtablissement != TypeDeclarationDSNEtablissement.Normal)
                        etablissements.Remove(etablissement);
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Allows zero to two digits, matching the designer's MaxLength of 2.
            _tbNombreDeclarations.RegularExpression = @"^[0-9]{0,2}$";
            // Setting the text also raises TextChanged, which recomputes the period before the
            // explicit call below.
            _tbNombreDeclarations.Text = "11";
            _calculPeriode();
            _initialiseComboVersion();
            ValidateChildren();
        }

        private void _initialiseComboVersion()
        {
            // The version panel appears only when the DemandeDsnVersion setting is on. The binding
            // then pushes the chosen version into Parametres.VersionDsn.
            _pnVersion.Visible = Main.PaieSettings.DemandeDsnVersion;

            if (_pnVersion.Visible)
            {
                SaisieDSNHelper.RemplitComboBoxVersionDSN(_cbVersion, false);
                _cbVersion.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", _handler.Parametres, nameof(_handler.Parametres.VersionDsn)));
            }
        }

        public string PageName { get { return nameof(CreationDSNRepriseHistorique); } }
        /// <summary>
        /// A null next page makes this the last page, so Finish is the only way forward.
        /// </summary>
        public string NextPageName { get { return null; } }

        public void PageEnter(bool forwardDirection) { }

        public void PageLeave(bool forwardDirection)
        {
            int nombreMoisPlusAnciens = 1;
            // TryParse overwrites the initial 1 with 0 when the text is empty or unparsable, so 0
            // is stored in that case.
            int.TryParse(_tbNombreDeclarations.Text, out nombreMoisPlusAnciens);

            _handler.Parametres.NbDeclarationsReprise = nombreMoisPlusAnciens;
        }

        public void DoReset() { }

        public bool AllowsPrevious() { return false; }
        public bool AllowsFinish() { return true; }
        public bool AllowsNext() { return false; }
        public bool AllowsCancel() { return true; }

        /// <summary>
        /// Valid range is 1 to 11: empty text or 0 triggers the first message, and 12 to 99
        /// triggers the second. In both cases focus returns to the box.
        /// </summary>
        public bool IsValid()
        {
            int nombreMoisPlusAnciens = 1;
            if (!int.TryParse(_tbNombreDeclarations.Text, out nombreMoisPlusAnciens) || nombreMoisPlusAnciens < 1)
            {
                AlteTra.Desktop.Forms.Tools.Helpers.PaieMessageBoxHelper.PaieMessageBoxAttention(PaieParentForm, "Vous devez renseigner le nombre de mois à déclarer.");
                _tbNombreDeclarations.Focus();
                return false;
            }

            if (nombreMoisPlusAnciens > 11)
            {
                AlteTra.Desktop.Forms.Tools.Helpers.PaieMessageBoxHelper.PaieMessageBoxAttention(PaieParentForm, "Vous devez renseigner le nombre de mois à déclarer inférieur à 12.");
                _tbNombreDeclarations.Focus();
                return false;
            }

            return true;
        }


        /// <summary>
        /// Shows an inclusive range of n months ending at the shared period, so Du is the period
        /// minus n-1 months. For example, n = 11 with a December period gives February to December.
        /// Zero or unparsable text leaves both dates unchanged.
        /// </summary>
        private void _calculPeriode()
        {
            int nombreMoisPlusAnciens;
            if (int.TryParse(_tbNombreDeclarations.Text, out nombreMoisPlusAnciens) && nombreMoisPlusAnciens > 0)
            {
                nombreMoisPlusAnciens--;

                _edPeriodeAu.Value = _handler.Parametres.Periode;
                _edPeriodeDu.Value = _handler.Parametres.Periode.AddMonths(-nombreMoisPlusAnciens);
            }
        }

        private void _tbNombreDeclarations_TextChanged(object sender, EventArgs e)
        => _calculPeriode();

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: both date pickers are disabled and only display the computed range, and
        /// the count box's TextChanged is wired to recompute that range.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            _pnDeclaration = new PaieCollapsiblePanel();
            _pnEdits = new PaiePanelNew();
            _edPeriodeAu = new PaieCBDate();
            _edPeriodeDu = new PaieCBDate();
            _lbPeriodeAu = new PaieLabelNew();
            _lbPeriodeDu = new PaieLabelNew();
            _tbNombreDeclarations = new PaieTextBox();
            _pnLabels = new PaiePanelNew();
            _lbPeriode = new PaieLabelNew();
            _lbNombreDeclarations = new PaieLabelNew();
            _pnInfo = new PaiePanelNew();
            _lbInfo = new PaieLabel();
            paiePanelNew1 = new PaiePanelNew();
            _pnVersion = new PaieCollapsiblePanel();
            paiePanelNew2 = new PaiePanelNew();
            _cbVersion = new PaieCBEnum();
            _lbInfosVersion = new PaieLabelNew();
            _pnDeclaration.PnContenu.SuspendLayout();
            _pnDeclaration.SuspendLayout();
            _pnEdits.SuspendLayout();
            _pnLabels.SuspendLayout();
            _pnInfo.SuspendLayout();
            _pnVersion.PnContenu.SuspendLayout();
            _pnVersion.SuspendLayout();
            paiePanelNew2.SuspendLayout();
            SuspendLayout();
            // 
            // _pnDeclaration
            // 
            _pnDeclaration.Collapsable = false;
            _pnDeclaration.Dock = System.Windows.Forms.DockStyle.Top;
            _pnDeclaration.Location = new System.Drawing.Point(0, 15);
            _pnDeclaration.Name = "_pnDeclaration";
            _pnDeclaration.PnContenu.Controls.Add(_pnEdits);
            _pnDeclaration.PnContenu.Controls.Add(_pnLabels);
            _pnDeclaration.PnContenu.Controls.Add(_pnInfo);
            _pnDeclaration.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnDeclaration.PnContenu.Location = new System.Drawing.Point(0, 30);
            _pnDeclaration.PnContenu.Name = "Contenu";
            _pnDeclaration.PnContenu.Size = new System.Drawing.Size(600, 212);
            _pnDeclaration.Size = new System.Drawing.Size(600, 242);
            _pnDeclaration.TabIndex = 3;
            _pnDeclaration.Titre = "Création des déclarations de reprises";
            // 
            // _pnEdits
            // 
            _pnEdits.Controls.Add(_edPeriodeAu);
            _pnEdits.Controls.Add(_edPeriodeDu);
            _pnEdits.Controls.Add(_lbPeriodeAu);
            _pnEdits.Controls.Add(_lbPeriodeDu);
            _pnEdits.Controls.Add(_tbNombreDeclarations);
            _pnEdits.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnEdits.Location = new System.Drawing.Point(240, 87);
            _pnEdits.Name = "_pnEdits";
            _pnEdits.Size = new System.Drawing.Size(360, 125);
            _pnEdits.TabIndex = 10;
            // 
            // _edPeriodeAu
            // 
            _edPeriodeAu.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            _edPeriodeAu.Enabled = false;
            _edPeriodeAu.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _edPeriodeAu.Location = new System.Drawing.Point(190, 66);
            _edPeriodeAu.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
            _edPeriodeAu.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            _edPeriodeAu.Name = "_edPeriodeAu";
            _edPeriodeAu.NullButtonText = "Aucune";
            _edPeriodeAu.PickerStyle = PaieCBDate.PaiePickerStyle.MoisAnnee;
            _edPeriodeAu.Size = new System.Drawing.Size(110, 20);
            _edPeriodeAu.TabIndex = 10;
            _edPeriodeAu.TodayButtonText = "Aujourd'hui";
            _edPeriodeAu.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _edPeriodeDu
            // 
            _edPeriodeDu.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            _edPeriodeDu.Enabled = false;
            _edPeriodeDu.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _edPeriodeDu.Location = new System.Drawing.Point(44, 66);
            _edPeriodeDu.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
            _edPeriodeDu.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            _edPeriodeDu.Name = "_edPeriodeDu";
            _edPeriodeDu.NullButtonText = "Aucune";
            _edPeriodeDu.PickerStyle = PaieCBDate.PaiePickerStyle.MoisAnnee;
            _edPeriodeDu.Size = new System.Drawing.Size(110, 20);
            _edPeriodeDu.TabIndex = 10;
            _edPeriodeDu.TodayButtonText = "Aujourd'hui";
            _edPeriodeDu.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _lbPeriodeAu
            // 
            _lbPeriodeAu.AutoEllipsis = true;
            _lbPeriodeAu.CustomStyle = PaieLabelNew.PaieStyle.None;
            _lbPeriodeAu.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbPeriodeAu.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbPeriodeAu.Location = new System.Drawing.Point(158, 69);
            _lbPeriodeAu.Name = "_lbPeriodeAu";
            _lbPeriodeAu.Size = new System.Drawing.Size(28, 14);
            _lbPeriodeAu.TabIndex = 9;
            _lbPeriodeAu.Text = "au :";
            // 
            // _lbPeriodeDu
            // 
            _lbPeriodeDu.AutoEllipsis = true;
            _lbPeriodeDu.CustomStyle = PaieLabelNew.PaieStyle.None;
            _lbPeriodeDu.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbPeriodeDu.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbPeriodeDu.Location = new System.Drawing.Point(12, 69);
            _lbPeriodeDu.Name = "_lbPeriodeDu";
            _lbPeriodeDu.Size = new System.Drawing.Size(30, 14);
            _lbPeriodeDu.TabIndex = 9;
            _lbPeriodeDu.Text = "Du :";
            // 
            // _tbNombreDeclarations
            // 
            _tbNombreDeclarations.Font = new System.Drawing.Font("Tahoma", 9F);
            _tbNombreDeclarations.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _tbNombreDeclarations.Location = new System.Drawing.Point(15, 25);
            _tbNombreDeclarations.MaxLength = 2;
            _tbNombreDeclarations.Name = "_tbNombreDeclarations";
            _tbNombreDeclarations.Size = new System.Drawing.Size(110, 22);
            _tbNombreDeclarations.TabIndex = 1;
            _tbNombreDeclarations.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            _tbNombreDeclarations.TextChanged += new EventHandler(_tbNombreDeclarations_TextChanged);
            // 
            // _pnLabels
            // 
            _pnLabels.Controls.Add(_lbPeriode);
            _pnLabels.Controls.Add(_lbNombreDeclarations);
            _pnLabels.Dock = System.Windows.Forms.DockStyle.Left;
            _pnLabels.Location = new System.Drawing.Point(0, 87);
            _pnLabels.Name = "_pnLabels";
            _pnLabels.Size = new System.Drawing.Size(240, 125);
            _pnLabels.TabIndex = 9;
            // 
            // _lbPeriode
            // 
            _lbPeriode.AutoEllipsis = true;
            _lbPeriode.AutoSize = true;
            _lbPeriode.CustomStyle = PaieLabelNew.PaieStyle.Label;
            _lbPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbPeriode.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbPeriode.Location = new System.Drawing.Point(70, 69);
            _lbPeriode.Name = "_lbPeriode";
            _lbPeriode.Size = new System.Drawing.Size(108, 14);
            _lbPeriode.TabIndex = 8;
            _lbPeriode.Text = "périodes déclarées";
            // 
            // _lbNombreDeclarations
            // 
            _lbNombreDeclarations.AutoEllipsis = true;
            _lbNombreDeclarations.AutoSize = true;
            _lbNombreDeclarations.CustomStyle = PaieLabelNew.PaieStyle.Label;
            _lbNombreDeclarations.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbNombreDeclarations.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbNombreDeclarations.Location = new System.Drawing.Point(25, 30);
            _lbNombreDeclarations.Name = "_lbNombreDeclarations";
            _lbNombreDeclarations.Size = new System.Drawing.Size(208, 14);
            _lbNombreDeclarations.TabIndex = 7;
            _lbNombreDeclarations.Text = "Nombre de mois antérieurs (max 11)";
            // 
            // _pnInfo
            // 
            _pnInfo.Controls.Add(_lbInfo);
            _pnInfo.Dock = System.Windows.Forms.DockStyle.Top;
            _pnInfo.Location = new System.Drawing.Point(0, 0);
            _pnInfo.Name = "_pnInfo";
            _pnInfo.Size = new System.Drawing.Size(600, 87);
            _pnInfo.TabIndex = 8;
            // 
            // _lbInfo
            // 
            _lbInfo.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbInfo.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbInfo.Location = new System.Drawing.Point(115, 16);
            _lbInfo.Name = "_lbInfo";
            _lbInfo.Size = new System.Drawing.Size(358, 56);
            _lbInfo.TabIndex = 0;
            _lbInfo.Text = "Une déclaration de reprise n'est possible que si la déclaration sélectionnée a déjà été envoyée, enregistrée sans anomalie d'identification.";
            // 
            // paiePanelNew1
            // 
            paiePanelNew1.Dock = System.Windows.Forms.DockStyle.Top;
            paiePanelNew1.Location = new System.Drawing.Point(0, 0);
            paiePanelNew1.Name = "paiePanelNew1";
            paiePanelNew1.Size = new System.Drawing.Size(600, 15);
            paiePanelNew1.TabIndex = 4;
            // 
            // _pnVersion
            // 
            _pnVersion.Collapsable = false;
            _pnVersion.Dock = System.Windows.Forms.DockStyle.Top;
            _pnVersion.Location = new System.Drawing.Point(0, 257);
            _pnVersion.Name = "_pnVersion";
            _pnVersion.PnContenu.Controls.Add(paiePanelNew2);
            _pnVersion.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnVersion.PnContenu.Location = new System.Drawing.Point(0, 30);
            _pnVersion.PnContenu.Name = "Contenu";
            _pnVersion.PnContenu.Size = new System.Drawing.Size(600, 104);
            _pnVersion.Size = new System.Drawing.Size(600, 134);
            _pnVersion.TabIndex = 8;
            _pnVersion.Titre = "Version";
            // 
            // paiePanelNew2
            // 
            paiePanelNew2.Controls.Add(_cbVersion);
            paiePanelNew2.Controls.Add(_lbInfosVersion);
            paiePanelNew2.Dock = System.Windows.Forms.DockStyle.Fill;
            paiePanelNew2.Location = new System.Drawing.Point(0, 0);
            paiePanelNew2.Name = "paiePanelNew2";
            paiePanelNew2.Size = new System.Drawing.Size(600, 104);
            paiePanelNew2.TabIndex = 1;
            // 
            // _cbVersion
            // 
            _cbVersion.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            _cbVersion.EnumDatasource = null;
            _cbVersion.FilterEnumDataSource = null;
            _cbVersion.Font = new System.Drawing.Font("Tahoma", 9F);
            _cbVersion.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _cbVersion.Location = new System.Drawing.Point(400, 19);
            _cbVersion.Name = "_cbVersion";
            _cbVersion.SelectInDataSource = true;
            _cbVersion.Size = new System.Drawing.Size(172, 22);
            _cbVersion.TabIndex = 2;
            _cbVersion.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // _lbInfosVersion
            // 
            _lbInfosVersion.AutoEllipsis = true;
            _lbInfosVersion.AutoSize = true;
            _lbInfosVersion.CustomStyle = PaieLabelNew.PaieStyle.None;
            _lbInfosVersion.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbInfosVersion.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbInfosVersion.Location = new System.Drawing.Point(19, 24);
            _lbInfosVersion.Name = "_lbInfosVersion";
            _lbInfosVersion.Size = new System.Drawing.Size(360, 14);
            _lbInfosVersion.TabIndex = 1;
            _lbInfosVersion.Text = "Veuillez sélectionner la norme utilisée pour créer les déclarations.";
            // 
            // CreationDSNRepriseHistorique
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_pnVersion);
            Controls.Add(_pnDeclaration);
            Controls.Add(paiePanelNew1);
            Name = "CreationDSNRepriseHistorique";
            Size = new System.Drawing.Size(600, 400);
            _pnDeclaration.PnContenu.ResumeLayout(false);
            _pnDeclaration.ResumeLayout(false);
            _pnEdits.ResumeLayout(false);
            _pnEdits.PerformLayout();
            _pnLabels.ResumeLayout(false);
            _pnLabels.PerformLayout();
            _pnInfo.ResumeLayout(false);
            _pnVersion.PnContenu.ResumeLayout(false);
            _pnVersion.ResumeLayout(false);
            paiePanelNew2.ResumeLayout(false);
            paiePanelNew2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
