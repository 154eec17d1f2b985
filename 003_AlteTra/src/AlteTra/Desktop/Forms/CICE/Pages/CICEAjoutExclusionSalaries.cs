/*
 * Shows a modal dialog with two selection grids, one for the report's excluded employees and one
 * for its included employees. Each grid gets its rows through a delegate that returns a list built
 * from the report in the constructor. The base exclusion dialog lays itself out from the title,
 * grid and ModifieGrilles overrides and tracks what the user moved. AfficheModale then applies
 * those moves back to the report and tells the caller whether anything changed.
 */
using System.Drawing;
using AlteTra.Desktop.Forms.CICE.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationCICE.Rapport;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
    internal class CICEAjoutExclusionSalaries : PaieAjoutExclusion
    {
        private System.ComponentModel.IContainer components;
        private CICESalarieGrille _grilleSalariesExclus;
        private CICESalarieGrille _grilleSalariesInclus;

        private CICEAjoutExclusionSalaries()
            : this(null, null)
        {
        }

        private readonly RapportCICEListe<RapportCICESalarie> _salariesExclusRapport;
        private readonly RapportCICEListe<RapportCICESalarie> _salariesInclusRapport;

        private CICEAjoutExclusionSalaries(RapportCICE rapport, PaieForm owner)
            : base(owner)
        {
            InitializeComponent();

            Titre = "Rapport CICE";

            // The wrapped lists are created before the grid delegates are assigned, so each
            // delegate returns a ready list whenever its grid asks for data.
            _salariesExclusRapport = new RapportCICEListe<RapportCICESalarie>(rapport.SalariesExclusRapport);
            _salariesInclusRapport = new RapportCICEListe<RapportCICESalarie>(rapport.SalariesInclusRapport);

            _grilleSalariesExclus.GetSpecifiqueDataSource = _getSalariesExclusRapport;
            _grilleSalariesInclus.GetSpecifiqueDataSource = _getSalariesInclusRapport;
        }

        protected override string GetTitreExclus()
        {
            return "Salariés exclus du rapport";
        }

        protected override string GetTitreInclus()
        {
            return "Salariés inclus dans le rapport";
        }

        protected override PaieGrilleSelection GetGrilleExclus()
        {
            return _grilleSalariesExclus;
        }

        protected override PaieGrilleSelection GetGrilleInclus()
        {
            return _grilleSalariesInclus;
        }

        protected override void ModifieGrilles()
        {
            // Reveals the exclusion reason column on the excluded grid only. Passing false leaves
            // the column's edit type as it was, so the column is shown without a new editor.
            _grilleSalariesExclus.ActiveColonne("MotifExclusionCICE", false);
        }

        private object _getSalariesExclusRapport()
        {
            return _salariesExclusRapport;
        }

        protected object _getSalariesInclusRapport()
        {
            return _salariesInclusRapport;
        }

        public static bool AfficheModale(RapportCICE rapport, PaieForm owner)
        {
            using (CICEAjoutExclusionSalaries fiche = new CICEAjoutExclusionSalaries(rapport, owner))
            {
                if (fiche == null || fiche.IsDisposed)
                {
                    return false;
                }

                // Only an OK result applies changes. A cancelled dialog returns false and never
                // reads the deltas.
                if (fiche.ShowDialog() == DialogResult.OK)
                {
                    bool modif = false;

                    // Both helpers run even when the first one reports a change, because they sit
                    // in separate ifs. Inclusions are applied first, then exclusions, and the
                    // result is true if either helper returned true.
                    if (RapportCICEHelper.InclutSalaries(fiche.DeltaInclus, rapport))
                    {
                        modif = true;
                    }

                    if (RapportCICEHelper.ExclutSalaries(fiche.DeltaExclus, rapport))
                    {
                        modif = true;
                    }

                    return modif;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CICEAjoutExclusionSalaries));
            _grilleSalariesExclus = new CICESalarieGrille();
            _grilleSalariesInclus = new CICESalarieGrille();
            PnGrilleExclus.SuspendLayout();
            PnGrilleInclus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)BindingSource).BeginInit();
            PnContenu.SuspendLayout();
            PnActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_grilleSalariesExclus).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_grilleSalariesInclus).BeginInit();
            SuspendLayout();
            // 
            // PnGrilleExclus
            // 
            PnGrilleExclus.Controls.Add(_grilleSalariesExclus);
            // 
            // PnGrilleInclus
            // 
            PnGrilleInclus.Controls.Add(_grilleSalariesInclus);
            // 
            // BtOK
            // 
            BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
            // 
            // _grilleSalariesExclus
            // 
            _grilleSalariesExclus.Actions = PaieGrille.PaieAction.Aucune;
            _grilleSalariesExclus.AutoFit = true;
            _grilleSalariesExclus.BuiltInTextsData = resources.GetString("_grilleSalariesExclus.BuiltInTextsData");
            _grilleSalariesExclus.CellToolTip = (Janus.Windows.GridEX.CellToolTip)4;
            _grilleSalariesExclus.ColumnAutoResize = true;
            _grilleSalariesExclus.Dock = DockStyle.Fill;
            _grilleSalariesExclus.Location = new Point(0, 0);
            _grilleSalariesExclus.Name = "_grilleSalariesExclus";
            _grilleSalariesExclus.Size = new Size(274, 570);
            _grilleSalariesExclus.TabIndex = 0;
            // 
            // _grilleSalariesInclus
            // 
            _grilleSalariesInclus.Actions = PaieGrille.PaieAction.Aucune;
            _grilleSalariesInclus.AutoFit = true;
            _grilleSalariesInclus.BuiltInTextsData = resources.GetString("_grilleSalariesInclus.BuiltInTextsData");
            _grilleSalariesInclus.CellToolTip = (Janus.Windows.GridEX.CellToolTip)4;
            _grilleSalariesInclus.ColumnAutoResize = true;
            _grilleSalariesInclus.Dock = DockStyle.Fill;
            _grilleSalariesInclus.Location = new Point(0, 0);
            _grilleSalariesInclus.Name = "_grilleSalariesInclus";
            _grilleSalariesInclus.Size = new Size(297, 570);
            _grilleSalariesInclus.TabIndex = 0;
            // 
            // CICEAjoutExclusionSalaries
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "CICEAjoutExclusionSalaries";
            Text = "CICESelectionSalaries";
            PnGrilleExclus.ResumeLayout(false);
            PnGrilleInclus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)BindingSource).EndInit();
            PnContenu.ResumeLayout(false);
            PnActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_grilleSalariesExclus).EndInit();
            ((System.ComponentModel.ISupportInitialize)_grilleSalariesInclus).EndInit();
            ResumeLayout(false);
        }
    }
}
