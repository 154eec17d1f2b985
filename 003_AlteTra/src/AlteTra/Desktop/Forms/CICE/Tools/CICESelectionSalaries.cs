/*
 * Shows a modal OK/Cancel dialog listing a report's included employees, optionally narrowed by a
 * predicate, with a message line above a checkable grid. The filtered list is built once in the
 * constructor, handed to the grid through a delegate and bound on load. Closing with OK requires
 * at least one checked employee and, when a confirmation text was given, the user's agreement.
 * AfficheModale then passes the checked employees and the report to a caller-supplied action and
 * returns its result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valdera.Kernel.DateTime;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;

namespace AlteTra.Desktop.Forms.CICE.Tools
{
    internal class CICESelectionSalaries : PaieFicheModale
    {
        private System.ComponentModel.IContainer components;
        private PaiePanelNew _pnGrilleSalaries;
        private CICESalarieGrille _grilleSalaries;
        private PaiePanelNew _pnMessage;
        private PaieLabelNew _lbMessage;
        private readonly string _confirmMessage;

        private CICESelectionSalaries()
            : this(null, null, null, null, null, null)
        {
        }

        private readonly RapportCICEListe<RapportCICESalarie> _salaries = new RapportCICEListe<RapportCICESalarie>();

        private CICESelectionSalaries(RapportCICE rapport, string titre, string message, string confirmMessage, Predicate<RapportCICESalarie> match, PaieForm owner)
            : base(TypeFiche.OKAnnuler, owner)
        {
            InitializeComponent();

            Title = "Sélectionner";
            Titre = titre;

            _lbMessage.Text = message;
            _confirmMessage = confirmMessage;

            _design();

            // A null predicate keeps every included employee. For example, with three included
            // employees and a predicate that accepts one of them, the grid lists only that one.
            foreach (RapportCICESalarie salarie in rapport.SalariesInclusRapport)
            {
                if (match == null || match(salarie))
                {
                    _salaries.Add(salarie);
                }
            }

            _grilleSalaries.GetSpecifiqueDataSource = _getSalaries;
            // Set after InitializeComponent, so this height replaces the one that follows from the
            // designer's ClientSize.
            Height = CstDesign.InnerFormHeight;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The grid is bound only after the base load handling has run.
            _grilleSalaries.SetDataSource();
        }

        protected object _getSalaries()
        {
            return _salaries;
        }

        private void _design()
        {
            _grilleSalaries.SetDesign(false);
        }

        public delegate bool ActionDelegate(RapportCICEListe<RapportCICESalarie> salaries, RapportCICE rapport);

        protected override bool SpecificAllowClose()
        {
            // Any result other than OK closes freely. OK with nothing checked shows an error and
            // keeps the dialog open. OK with a confirmation text closes only if the user answers
            // OK. Rows that are selected but not checked do not count.
            if (DialogResult == DialogResult.OK)
            {
                if (_grilleSalaries.SalariesRapportCICECheckes.Count == 0)
                {
                    PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez sélectionner des salariés.");
                    return false;
                }
                else if (string.IsNullOrEmpty(_confirmMessage) == false)
                {
                    DialogResult confirm = PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, _confirmMessage);
                    return confirm == DialogResult.OK;
                }
            }

            return true;
        }

        public static bool AfficheModale(RapportCICE rapport, string titre, string message, string confirmMessage, ActionDelegate action, Predicate<RapportCICESalarie> match, PaieForm owner)
        {
            using (CICESelectionSalaries fiche = new CICESelectionSalaries(rapport, titre, message, confirmMessage, match, owner))
            {
                if (fiche == null || fiche.IsDisposed)
                {
                    return false;
                }

                // A cancelled dialog or a null action returns false, and the action is not run.
                if (fiche.ShowDialog() == DialogResult.OK && action != null)
                {
                    return action(fiche._grilleSalaries.SalariesRapportCICECheckes, rapport);
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CICESelectionSalaries));
            _pnMessage = new PaiePanelNew();
            _lbMessage = new PaieLabelNew();
            _pnGrilleSalaries = new PaiePanelNew();
            _grilleSalaries = new CICESalarieGrille();
            PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)BindingSource).BeginInit();
            PnContenu.SuspendLayout();
            PnActions.SuspendLayout();
            _pnMessage.SuspendLayout();
            _pnGrilleSalaries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_grilleSalaries).BeginInit();
            SuspendLayout();
            // 
            // PnFicheContainer
            // 
            PnFicheContainer.Controls.Add(_pnGrilleSalaries);
            PnFicheContainer.Controls.Add(_pnMessage);
            // 
            // BtOK
            // 
            BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
            // 
            // _pnMessage
            // 
            _pnMessage.Controls.Add(_lbMessage);
            _pnMessage.Dock = DockStyle.Top;
            _pnMessage.Location = new Point(1, 1);
            _pnMessage.Name = "_pnMessage";
            _pnMessage.Size = new Size(651, 36);
            _pnMessage.TabIndex = 1;
            // 
            // _lbMessage
            // 
            _lbMessage.AutoEllipsis = true;
            _lbMessage.CustomStyle = PaieLabelNew.PaieStyle.None;
            _lbMessage.Dock = DockStyle.Fill;
            _lbMessage.Font = new Font("Tahoma", 9F);
            _lbMessage.ForeColor = Color.FromArgb(77, 77, 77);
            _lbMessage.Location = new Point(0, 0);
            _lbMessage.Name = "_lbMessage";
            _lbMessage.Size = new Size(651, 36);
            _lbMessage.TabIndex = 0;
            _lbMessage.Text = "paieLabelNew1";
            _lbMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _pnGrilleSalaries
            // 
            _pnGrilleSalaries.Controls.Add(_grilleSalaries);
            _pnGrilleSalaries.Dock = DockStyle.Fill;
            _pnGrilleSalaries.Location = new Point(1, 37);
            _pnGrilleSalaries.Name = "_pnGrilleSalaries";
            _pnGrilleSalaries.Size = new Size(651, 140);
            _pnGrilleSalaries.TabIndex = 2;
            // 
            // _grilleSalaries
            // 
            _grilleSalaries.Actions = PaieGrille.PaieAction.Aucune;
            _grilleSalaries.AutoFit = true;
            _grilleSalaries.BuiltInTextsData = resources.GetString("_grilleSalaries.BuiltInTextsData");
            _grilleSalaries.CellToolTip = (Janus.Windows.GridEX.CellToolTip)4;
            _grilleSalaries.ColumnAutoResize = true;
            _grilleSalaries.Dock = DockStyle.Fill;
            _grilleSalaries.Location = new Point(0, 0);
            _grilleSalaries.Name = "_grilleSalaries";
            _grilleSalaries.Size = new Size(651, 140);
            _grilleSalaries.TabIndex = 1;
            // 
            // CICESelectionSalaries
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(674, 289);
            Name = "CICESelectionSalaries";
            Text = "CICESelectionSalaries";
            PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)BindingSource).EndInit();
            PnContenu.ResumeLayout(false);
            PnActions.ResumeLayout(false);
            _pnMessage.ResumeLayout(false);
            _pnGrilleSalaries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_grilleSalaries).EndInit();
            ResumeLayout(false);
        }
    }
}
