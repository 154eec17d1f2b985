/*
 * A modal dialog that lets the user pick a leaving date and a set of employees from a CICE report,
 * then applies that date to the checked employees. The static AfficheModale builds the form, shows
 * it, and calls DoActions only when it closes with OK. SpecificAllowClose gates that OK close: it
 * requires a non-null date inside the report's simulation window, at least one checked row, and a
 * confirmation. The grid pulls its rows through a delegate that returns a list built once in the
 * constructor, and OnLoad presets the date and then binds the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.CICE.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Model.DeclarationCICE.Rapport;
using Valdera.Kernel.DateTime;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
    internal class CICESortieSalaries : PaieFicheModale
    {
        #region Attributs
        private readonly RapportCICE _rapport;
        private readonly RapportCICEListe<RapportCICESalarie> _salaries;
        #endregion

        #region Contrôles
        private System.ComponentModel.IContainer components = null;
        private PaieCollapsiblePanel _pnSelectionSalaries;
        private PaiePanelNew _pnGrilleSalaries;
        private CICESalarieGrille _grilleSalaries;
        private PaiePanelNew _pnLabelChoixSalaries;
        private PaieLabelNew _lbSelectionnezSalaries;
        private PaieCollapsiblePanel _pnDateSortie;
        private PaieCBDate _cbDateSortie;
        private PaieLabelNew _lbDateSortie;
        #endregion

        #region Constructeurs
        private CICESortieSalaries()
            : this(null, null)
        {
        }

        /// <summary>
        /// InitializeComponent must run before _design, because _design configures the grid it
        /// creates. The report must not be null, since its SalariesInclusRapport is read here.
        /// </summary>
        private CICESortieSalaries(RapportCICE rapport, PaieForm owner)
            : base(PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
        {
            InitializeComponent();

            _rapport = rapport;
            Title = "CICE";
            Titre = "Simuler la sortie d'un ou plusieurs salariés";

            _design();

            // The grid does not receive this list directly; it calls _getSalaries whenever
            // SetDataSource runs, which first happens in OnLoad.
            _salaries = new RapportCICEListe<RapportCICESalarie>(rapport.SalariesInclusRapport);
            _grilleSalaries.GetSpecifiqueDataSource = _getSalaries;

            Height = CstDesign.InnerFormHeight;
        }
        #endregion

        #region Méthodes
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_rapport.DernierMoisRealise != null)
            {
                // The default date is the EndOfMonth of the day after DernierMoisRealise. When
                // DernierMoisRealise is null, the picker keeps its designer state.
                _cbDateSortie.ValueAsUbiDate = _rapport.DernierMoisRealise.AddDays(1).EndOfMonth;
            }
            // Binding happens here rather than in the constructor, so the grid is filled once the
            // form is loading.
            _grilleSalaries.SetDataSource();
        }

        protected object _getSalaries()
        {
            return _salaries;
        }

        private void _design()
        {
            SetBtEnregistrerQuitterText("OK");
            _grilleSalaries.SetDesign(false);
            _grilleSalaries.ActiveColonne("DateSortie", false);
        }

        protected override string IsInTransactionMsg
        {
            get
            {
                return "Vous avez des modifications en cours, voulez-vous les reporter ?";
            }
        }

        /// <summary>
        /// Validation applies only to an OK close; any other DialogResult closes without checks.
        /// Returning false keeps the dialog open, so the user can correct the input.
        /// </summary>
        protected override bool SpecificAllowClose()
        {
            if (DialogResult == DialogResult.OK)
            {
                var dateSortie = _cbDateSortie.ValueAsUbiDate;

                // Vérifier la date
                if (dateSortie == null)
                {
                    PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez saisir une date de sortie.");
                    return false;
                }

                DateTime? debutDuMois, finDuMois;
                // On failure, a null start bound is reported as the exercise being over. Otherwise
                // both bounds are shown in the message as dd-MM-yyyy.
                if (!_rapport.EstDateDansSimulation(dateSortie, out debutDuMois, out finDuMois))
                {
                    if (!debutDuMois.HasValue)
                    {
                        PaieMessageBoxHelper.PaieMessageBoxErreur(this, "La sortie des salariés n'est pas possible : l'exercice est terminé.");
                    }
                    else
                    {
                        PaieMessageBoxHelper.PaieMessageBoxErreur(this, String.Format("La date de sortie doit être dans la période de simulation, du {0:dd-MM-yyyy} au {1:dd-MM-yyyy}.",
                            debutDuMois, finDuMois));
                    }
                    return false;
                }

                // Vérifier qu'au moins un salarié est coché
                if(_grilleSalaries.SalariesRapportCICECheckes.Count == 0)
                {
                    PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez sélectionner des salariés.");
                    return false;
                }

                var res = PaieMessageBoxHelper.PaieMessageBoxOkCancel(this,
                    "Confirmez-vous la sortie des salariés sélectionnés ?");

                // Choosing Cancel on the confirmation keeps the dialog open rather than cancelling
                // it.
                return res == DialogResult.OK;
            }
            return true;
        }

        /// <summary>
        /// Runs after the dialog has closed, reading the date and the checked rows straight from
        /// the controls. Returns false without changing anything when no date is set. SortSalaries
        /// reports its remarks through a StringBuilder, and those remarks are shown only if it is
        /// non-empty.
        /// </summary>
        public bool DoActions()
        {
            // Mettre à jour les éléments
            var dateSortie = _cbDateSortie.ValueAsUbiDate;
            if (dateSortie != null)
            {
                StringBuilder messages;
                RapportCICEHelper.SortSalaries(_grilleSalaries.SalariesRapportCICECheckes, _rapport, dateSortie.ToDateTime(), out messages);
                if (messages.Length > 0)
                {
                    PaieMessagePage.Show("Modification des dates de sortie", messages.ToString(), this);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        ///   Fonction d'appel à la fiche
        /// </summary>
        /// <param name="rapport">
        ///   rapport du CICE
        /// </param>
        /// <param name="owner">
        ///   owner de la fiche
        /// </param>
        public static bool AfficheModale(RapportCICE rapport, PaieForm owner)
        {
            // The using block disposes the form only after DoActions has read its controls.
            using (CICESortieSalaries fiche = new CICESortieSalaries(rapport, owner))
            {
                if (fiche == null || fiche.IsDisposed)
                {
                    return false;
                }

                DialogResult dlgResult = fiche.ShowDialog();

                if (dlgResult == DialogResult.OK)
                {
                    // The result tells the caller whether the leaving date was applied.
                    return fiche.DoActions();
                }
                return false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// The date panel is docked at the top, and the selection panel fills the remaining space,
        /// with the instruction label above the grid.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CICESortieSalaries));
            this._pnDateSortie = new PaieCollapsiblePanel();
            this._cbDateSortie = new PaieCBDate();
            this._lbDateSortie = new PaieLabelNew();
            this._pnSelectionSalaries = new PaieCollapsiblePanel();
            this._pnGrilleSalaries = new PaiePanelNew();
            this._grilleSalaries = new CICESalarieGrille();
            this._pnLabelChoixSalaries = new PaiePanelNew();
            this._lbSelectionnezSalaries = new PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnDateSortie.PnContenu.SuspendLayout();
            this._pnDateSortie.SuspendLayout();
            this._pnSelectionSalaries.PnContenu.SuspendLayout();
            this._pnSelectionSalaries.SuspendLayout();
            this._pnGrilleSalaries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleSalaries)).BeginInit();
            this._pnLabelChoixSalaries.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnSelectionSalaries);
            this.PnFicheContainer.Controls.Add(this._pnDateSortie);
            this.PnFicheContainer.Size = new System.Drawing.Size(654, 261);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(674, 261);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 261);
            // 
            // _pnDateSortie
            // 
            this._pnDateSortie.Collapsable = false;
            this._pnDateSortie.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnDateSortie.Location = new System.Drawing.Point(1, 1);
            this._pnDateSortie.Name = "_pnDateSortie";
            // 
            // _pnDateSortie.Contenu
            // 
            this._pnDateSortie.PnContenu.Controls.Add(this._cbDateSortie);
            this._pnDateSortie.PnContenu.Controls.Add(this._lbDateSortie);
            this._pnDateSortie.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnDateSortie.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnDateSortie.PnContenu.Name = "Contenu";
            this._pnDateSortie.PnContenu.Size = new System.Drawing.Size(651, 41);
            this._pnDateSortie.Size = new System.Drawing.Size(651, 71);
            this._pnDateSortie.TabIndex = 1;
            this._pnDateSortie.Titre = "Date de sortie";
            // 
            // _cbDateSortie
            // 
            this._cbDateSortie.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._cbDateSortie.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbDateSortie.Location = new System.Drawing.Point(356, 8);
            this._cbDateSortie.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._cbDateSortie.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._cbDateSortie.Name = "_cbDateSortie";
            this._cbDateSortie.NullButtonText = "Aucune";
            this._cbDateSortie.Size = new System.Drawing.Size(84, 20);
            this._cbDateSortie.TabIndex = 1;
            this._cbDateSortie.TodayButtonText = "Aujourd'hui";
            this._cbDateSortie.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _lbDateSortie
            // 
            this._lbDateSortie.AutoEllipsis = true;
            this._lbDateSortie.AutoSize = true;
            this._lbDateSortie.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbDateSortie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateSortie.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbDateSortie.Location = new System.Drawing.Point(130, 11);
            this._lbDateSortie.Name = "_lbDateSortie";
            this._lbDateSortie.Size = new System.Drawing.Size(220, 14);
            this._lbDateSortie.TabIndex = 0;
            this._lbDateSortie.Text = "Date de sortie des salariés sélectionnés";
            // 
            // _pnSelectionSalaries
            // 
            this._pnSelectionSalaries.Collapsable = false;
            this._pnSelectionSalaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSelectionSalaries.Location = new System.Drawing.Point(1, 72);
            this._pnSelectionSalaries.Name = "_pnSelectionSalaries";
            // 
            // _pnSelectionSalaries.Contenu
            // 
            this._pnSelectionSalaries.PnContenu.Controls.Add(this._pnGrilleSalaries);
            this._pnSelectionSalaries.PnContenu.Controls.Add(this._pnLabelChoixSalaries);
            this._pnSelectionSalaries.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSelectionSalaries.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnSelectionSalaries.PnContenu.Name = "Contenu";
            this._pnSelectionSalaries.PnContenu.Size = new System.Drawing.Size(651, 157);
            this._pnSelectionSalaries.Size = new System.Drawing.Size(651, 187);
            this._pnSelectionSalaries.TabIndex = 2;
            this._pnSelectionSalaries.Titre = "Sélection des salariés";
            // 
            // _pnGrilleSalaries
            // 
            this._pnGrilleSalaries.Controls.Add(this._grilleSalaries);
            this._pnGrilleSalaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnGrilleSalaries.Location = new System.Drawing.Point(0, 33);
            this._pnGrilleSalaries.Name = "_pnGrilleSalaries";
            this._pnGrilleSalaries.Size = new System.Drawing.Size(651, 124);
            this._pnGrilleSalaries.TabIndex = 1;
            // 
            // _grilleSalaries
            // 
            this._grilleSalaries.Actions = PaieGrille.PaieAction.Aucune;
            this._grilleSalaries.AutoFit = true;
            this._grilleSalaries.BuiltInTextsData = resources.GetString("_grilleSalaries.BuiltInTextsData");
            this._grilleSalaries.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            this._grilleSalaries.ColumnAutoResize = true;
            this._grilleSalaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleSalaries.Location = new System.Drawing.Point(0, 0);
            this._grilleSalaries.Name = "_grilleSalaries";
            this._grilleSalaries.Size = new System.Drawing.Size(651, 124);
            this._grilleSalaries.TabIndex = 1;
            // 
            // _pnLabelChoixSalaries
            // 
            this._pnLabelChoixSalaries.Controls.Add(this._lbSelectionnezSalaries);
            this._pnLabelChoixSalaries.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnLabelChoixSalaries.Location = new System.Drawing.Point(0, 0);
            this._pnLabelChoixSalaries.Name = "_pnLabelChoixSalaries";
            this._pnLabelChoixSalaries.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this._pnLabelChoixSalaries.Size = new System.Drawing.Size(651, 33);
            this._pnLabelChoixSalaries.TabIndex = 0;
            // 
            // _lbSelectionnezSalaries
            // 
            this._lbSelectionnezSalaries.AutoEllipsis = true;
            this._lbSelectionnezSalaries.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbSelectionnezSalaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbSelectionnezSalaries.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSelectionnezSalaries.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbSelectionnezSalaries.Location = new System.Drawing.Point(10, 10);
            this._lbSelectionnezSalaries.Name = "_lbSelectionnezSalaries";
            this._lbSelectionnezSalaries.Size = new System.Drawing.Size(641, 23);
            this._lbSelectionnezSalaries.TabIndex = 0;
            this._lbSelectionnezSalaries.Text = "Sélectionnez les salariés pour lesquels la date de sortie va être appliquée.";
            this._lbSelectionnezSalaries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CICESortieSalaries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 371);
            this.Name = "CICESortieSalaries";
            this.Text = "CICESortieSalaries";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnDateSortie.PnContenu.ResumeLayout(false);
            this._pnDateSortie.PnContenu.PerformLayout();
            this._pnDateSortie.ResumeLayout(false);
            this._pnSelectionSalaries.PnContenu.ResumeLayout(false);
            this._pnSelectionSalaries.ResumeLayout(false);
            this._pnGrilleSalaries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleSalaries)).EndInit();
            this._pnLabelChoixSalaries.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
