/*
 * Shows a modal dialog that lists CICE reports in a CICEGrille and offers only a close button. The
 * static AfficheModale builds the form with an exercice filter and a suppression flag, shows it
 * and disposes it when it closes. The constructor hands the exercice to the grid. OnLoad applies
 * the grid design from the flag and fills the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;

namespace AlteTra.Desktop.Forms.CICE.Tools
{
    /// <summary>
    /// Formulaire de la grille des CICEs.
    /// </summary>
    internal class CICEListe : PaieFicheModale
    {
        private readonly bool _suppression;
        private IContainer components;
        private CICEGrille _listeCICEs;

        #region Constructeurs

        /// <summary>
        /// Parameterless constructor chains to the full one with -1 as exercice, suppression
        /// enabled and no owner.
        /// </summary>
        private CICEListe()
            : this(-1, true, null)
        {
        }

        private CICEListe(int exercice, bool suppression, PaieForm owner)
            : base(TypeFiche.Fermer, owner)
        {
            InitializeComponent();
            _suppression = suppression;
            // -1 makes the grid keep every CICE; any other value keeps only CICEs whose Exercice
            // equals it.
            _listeCICEs.Exercice = exercice;
            Text = @"CICE";
            Titre = @"Liste des rapports CICE";
        }

        #endregion

        #region Overrides de Form

        protected override void OnLoad(EventArgs e)
        {
            // The design is set from the suppression flag before the base load runs. The data
            // source is filled only after it.
            _listeCICEs.SetDesign(_suppression);
            base.OnLoad(e);
            _listeCICEs.SetDataSource();
        }

        #endregion

        #region Fonctions

        public static void AfficheModale(int exercice, bool suppression, PaieForm owner)
        {
            using (var frm = new CICEListe(exercice, suppression, owner))
            {
                if (frm == null || frm.IsDisposed)
                    return;
                frm.ShowDialog();
            }

        }

        #endregion

        #region Designer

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
            var resources = new ComponentResourceManager(typeof(CICEListe));
            _listeCICEs = new CICEGrille();
            PnFicheContainer.SuspendLayout();
            ((ISupportInitialize)BindingSource).BeginInit();
            PnContenu.SuspendLayout();
            PnActions.SuspendLayout();
            ((ISupportInitialize)_listeCICEs).BeginInit();
            SuspendLayout();
            // 
            // PnFicheContainer
            // 
            PnFicheContainer.Controls.Add(_listeCICEs);
            PnFicheContainer.Size = new Size(451, 364);
            // 
            // BtOK
            // 
            BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            PnContenu.Size = new Size(471, 364);
            // 
            // PnActions
            // 
            PnActions.Location = new Point(0, 364);
            PnActions.Size = new Size(471, 50);
            // 
            // _listeCICEs
            // 
            _listeCICEs.Actions = PaieGrille.PaieAction.Aucune;
            _listeCICEs.AutoFit = true;
            _listeCICEs.BuiltInTextsData = resources.GetString("_listeCICEs.BuiltInTextsData");
            _listeCICEs.CellToolTip = (Janus.Windows.GridEX.CellToolTip)4;
            _listeCICEs.ColumnAutoResize = true;
            _listeCICEs.Dock = DockStyle.Fill;
            _listeCICEs.Location = new Point(1, 1);
            _listeCICEs.Name = "_listeCICEs";
            _listeCICEs.Size = new Size(448, 361);
            _listeCICEs.TabIndex = 0;
            // 
            // CICEListe
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(471, 474);
            Name = "CICEListe";
            Text = "CICEListe";
            PnFicheContainer.ResumeLayout(false);
            ((ISupportInitialize)BindingSource).EndInit();
            PnContenu.ResumeLayout(false);
            PnActions.ResumeLayout(false);
            ((ISupportInitialize)_listeCICEs).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
