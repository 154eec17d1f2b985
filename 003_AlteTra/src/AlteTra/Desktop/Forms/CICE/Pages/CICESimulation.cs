/*
 * A modal CICE "Simulation" dialog that shows a prompt label above four employee-action buttons
 * stacked top-down in a flow panel. Both constructors are private, so callers can open it only
 * through AfficheModale, which creates the dialog, shows it and disposes of it when it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
    internal class CICESimulation : PaieFicheModale
    {
        private IContainer components;
        private FlowLayoutPanel _pnActionsSimulation;
        private PaieLabelNew _lbChoix;
        private PaieButton _btAjoutSalaries;
        private PaieButton _btReEntrerSalaries;
        private PaieButton _btSortirSalaries;
        private PaieButton _btModifierElementsSalaire;

        private CICESimulation() : this(null)
        {
        }
        /// <summary>
        /// InitializeComponent runs first, so the Text set here replaces the "CICESimulation" text
        /// that the designer code assigns.
        /// </summary>
        private CICESimulation(PaieForm owner) : base(PaieFiche.TypeFiche.Fermer, owner)
        {
            InitializeComponent();
            Text = "CICE";
            Titre = "Simulation";
        }

        private void _btAjoutSalaries_Click(object sender, EventArgs e)
        {
            
        }

        private void _btReEntrerSalaries_Click(object sender, EventArgs e)
        {
           
        }

        private void _btSortirSalaries_Click(object sender, EventArgs e)
        {
            
        }

        private void _btModifierElementsSalaire_Click(object sender, EventArgs e)
        {
            
        }

        public static void AfficheModale(PaieForm owner)
        {
            // The using block disposes of the dialog as soon as ShowDialog returns.
            using (CICESimulation ficheModale = new CICESimulation(owner))
            {
                if (ficheModale != null && ficheModale.IsDisposed == false)
                    ficheModale.ShowDialog();
            }
        }

        /// <summary>
        /// The designer container is released only on explicit disposal, and the base class then
        /// frees its own resources.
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
        /// Layout is suspended on each panel before children and sizes are set and resumed at the
        /// end, so the flow panel arranges its five children in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this._pnActionsSimulation = new FlowLayoutPanel();
            this._lbChoix = new PaieLabelNew();
            this._btAjoutSalaries = new PaieButton();
            this._btReEntrerSalaries = new PaieButton();
            this._btSortirSalaries = new PaieButton();
            this._btModifierElementsSalaire = new PaieButton();
            this.PnFicheContainer.SuspendLayout();
            ((ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnActionsSimulation.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnActionsSimulation);
            this.PnFicheContainer.Size = new Size(388, 270);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new Size(408, 270);
            // 
            // PnActions
            // 
            this.PnActions.Location = new Point(0, 270);
            this.PnActions.Size = new Size(408, 50);
            // 
            // _pnActionsSimulation
            // 
            this._pnActionsSimulation.Controls.Add(this._lbChoix);
            this._pnActionsSimulation.Controls.Add(this._btAjoutSalaries);
            this._pnActionsSimulation.Controls.Add(this._btReEntrerSalaries);
            this._pnActionsSimulation.Controls.Add(this._btSortirSalaries);
            this._pnActionsSimulation.Controls.Add(this._btModifierElementsSalaire);
            this._pnActionsSimulation.Dock = DockStyle.Fill;
            this._pnActionsSimulation.FlowDirection = FlowDirection.TopDown;
            this._pnActionsSimulation.Location = new Point(1, 1);
            this._pnActionsSimulation.Name = "_pnActionsSimulation";
            this._pnActionsSimulation.Size = new Size(385, 267);
            this._pnActionsSimulation.TabIndex = 0;
            // 
            // _lbChoix
            // 
            this._lbChoix.AutoEllipsis = true;
            this._lbChoix.AutoSize = true;
            this._lbChoix.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbChoix.Font = new Font("Tahoma", 9F);
            this._lbChoix.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbChoix.Location = new Point(10, 10);
            this._lbChoix.Margin = new Padding(10, 10, 3, 10);
            this._lbChoix.Name = "_lbChoix";
            this._lbChoix.Size = new Size(151, 14);
            this._lbChoix.TabIndex = 0;
            this._lbChoix.Text = "Que souhaitez-vous faire ?";
            // 
            // _btAjoutSalaries
            // 
            this._btAjoutSalaries.ActionBindingSource = this.BindingSource;
            this._btAjoutSalaries.BigSize = true;
            this._btAjoutSalaries.Location = new Point(20, 37);
            this._btAjoutSalaries.Margin = new Padding(20, 3, 3, 3);
            this._btAjoutSalaries.Name = "_btAjoutSalaries";
            this._btAjoutSalaries.Size = new Size(344, 23);
            this._btAjoutSalaries.TabIndex = 1;
            this._btAjoutSalaries.Text = "Ajouter des salariés";
            this._btAjoutSalaries.Click += new EventHandler(this._btAjoutSalaries_Click);
            // 
            // _btReEntrerSalaries
            // 
            this._btReEntrerSalaries.ActionBindingSource = this.BindingSource;
            this._btReEntrerSalaries.BigSize = true;
            this._btReEntrerSalaries.Location = new Point(20, 66);
            this._btReEntrerSalaries.Margin = new Padding(20, 3, 3, 3);
            this._btReEntrerSalaries.Name = "_btReEntrerSalaries";
            this._btReEntrerSalaries.Size = new Size(344, 23);
            this._btReEntrerSalaries.TabIndex = 2;
            this._btReEntrerSalaries.Text = "Faire re-rentrer des salariés";
            this._btReEntrerSalaries.Click += new EventHandler(this._btReEntrerSalaries_Click);
            // 
            // _btSortirSalaries
            // 
            this._btSortirSalaries.ActionBindingSource = this.BindingSource;
            this._btSortirSalaries.BigSize = true;
            this._btSortirSalaries.Location = new Point(20, 95);
            this._btSortirSalaries.Margin = new Padding(20, 3, 3, 3);
            this._btSortirSalaries.Name = "_btSortirSalaries";
            this._btSortirSalaries.Size = new Size(344, 23);
            this._btSortirSalaries.TabIndex = 3;
            this._btSortirSalaries.Text = "Faire sortir des salariés";
            this._btSortirSalaries.Click += new EventHandler(this._btSortirSalaries_Click);
            // 
            // _btModifierElementsSalaire
            // 
            this._btModifierElementsSalaire.ActionBindingSource = this.BindingSource;
            this._btModifierElementsSalaire.BigSize = true;
            this._btModifierElementsSalaire.Location = new Point(20, 124);
            this._btModifierElementsSalaire.Margin = new Padding(20, 3, 3, 3);
            this._btModifierElementsSalaire.Name = "_btModifierElementsSalaire";
            this._btModifierElementsSalaire.Size = new Size(344, 23);
            this._btModifierElementsSalaire.TabIndex = 4;
            this._btModifierElementsSalaire.Text = "Modifier des éléments de salaire";
            this._btModifierElementsSalaire.Click += new EventHandler(this._btModifierElementsSalaire_Click);
            // 
            // CICESimulation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(408, 380);
            this.Name = "CICESimulation";
            this.Text = "CICESimulation";
            this.PnFicheContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnActionsSimulation.ResumeLayout(false);
            this._pnActionsSimulation.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
