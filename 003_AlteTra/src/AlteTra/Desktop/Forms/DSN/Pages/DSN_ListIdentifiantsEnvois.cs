/*
 * Shows, in a read-only grid, the send identifiers recorded for one DSN instance, which the
 * constructor receives. The grid is filled when the form loads by asking the DSN manager for the
 * identifiers whose ancestor instance matches that id. A right-click on a data cell opens a
 * context menu whose single item copies the current row's identifier to the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Valdera.Kernel.Collections;
using AlteTra.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Desktop.Forms.Tools;
using static AlteTra.Desktop.Forms.Tools.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class DSN_ListIdentifiantsEnvois : PaieFiche
    {
        private System.ComponentModel.IContainer components;
        private PaiePanelNew _pnGrille;
        private PaieGrille _grilleIdentifiants;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copierToolStripMenuItem;

        private DSN_ListIdentifiantsEnvois() : this(null, Guid.Empty)
        {
        }

        /// <summary>
        /// Guid.Empty when the form is built through the parameterless constructor.
        /// </summary>
        private Guid InstanceIdDsn;

        public DSN_ListIdentifiantsEnvois(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner, Guid instanceIdDsn)
            : base(TypeFiche.Fermer, owner)
        {
            this.InstanceIdDsn = instanceIdDsn;

            InitializeComponent();

            this.Title = "Suivi";
            this.Titre = "Suivi des envois";

            // Set after InitializeComponent, because the grid only exists once that method has
            // run.
            _grilleIdentifiants.GroupByBoxVisible = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this._remplitGrille();
        }

        private void _remplitGrille()
        {
            // The lookup goes by the ancestor instance id, and the list is bound straight to the
            // grid, replacing any earlier data source.
            UbiList<IIdentifiantEnvoi> liste = this.CurrentPaieMainManager.DeclarationDSNManager.GetIdentifiantEnvoiByIdxInstanceIdDSNAncetre(this.InstanceIdDsn);

            _grilleIdentifiants.DataSource = liste;
        }

        private void copierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The cast works because the grid's DataSource is the IIdentifiantEnvoi list set in
            // _remplitGrille; the text comes from the grid's current row.
            Clipboard.SetText(((IIdentifiantEnvoi)_grilleIdentifiants.CurrentRow.DataRow).Identifiant.ToString());
        }

        private void _grilleIdentifiants_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The hit test keeps the menu off headers and empty grid space, so it opens only
                // over a data cell.
                GridArea cell = this._grilleIdentifiants.HitTest(e.X, e.Y);
                if (cell==GridArea.Cell)
                {
                    this.contextMenuStrip1.Show(_grilleIdentifiants, e.Location);                    
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSN_ListIdentifiantsEnvois));
            Janus.Windows.GridEX.GridEXLayout _grilleIdentifiants_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnGrille = new PaiePanelNew();
            this._grilleIdentifiants = new PaieGrille();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnGrille.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleIdentifiants)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnGrille);
            this.PnFicheContainer.Size = new System.Drawing.Size(696, 193);
            // 
            // BindingSource
            // 
            this.BindingSource.AllowNew = false;
            this.BindingSource.DataSource = typeof(IdentifiantEnvoiBindingObject);
            this.BindingSource.DataSourceType = typeof(IdentifiantEnvoiBindingObject);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(716, 193);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 193);
            this.PnActions.Size = new System.Drawing.Size(716, 50);
            // 
            // _pnGrille
            // 
            this._pnGrille.Controls.Add(this._grilleIdentifiants);
            this._pnGrille.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnGrille.Location = new System.Drawing.Point(1, 1);
            this._pnGrille.Name = "_pnGrille";
            this._pnGrille.Size = new System.Drawing.Size(693, 190);
            this._pnGrille.TabIndex = 2;
            // 
            // _grilleIdentifiants
            // 
            this._grilleIdentifiants.AutoFit = true;
            this._grilleIdentifiants.BuiltInTextsData = resources.GetString("_grilleIdentifiants.BuiltInTextsData");
            this._grilleIdentifiants.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            this._grilleIdentifiants.ColumnAutoResize = true;
            _grilleIdentifiants_DesignTimeLayout.LayoutString = resources.GetString("_grilleIdentifiants_DesignTimeLayout.LayoutString");
            this._grilleIdentifiants.DesignTimeLayout = _grilleIdentifiants_DesignTimeLayout;
            this._grilleIdentifiants.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleIdentifiants.GroupByBackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this._grilleIdentifiants.GroupByForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._grilleIdentifiants.Location = new System.Drawing.Point(0, 0);
            this._grilleIdentifiants.Name = "_grilleIdentifiants";
            this._grilleIdentifiants.Size = new System.Drawing.Size(693, 190);
            this._grilleIdentifiants.TabIndex = 1;
            this._grilleIdentifiants.MouseClick += new System.Windows.Forms.MouseEventHandler(this._grilleIdentifiants_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copierToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(110, 26);
            // 
            // copierToolStripMenuItem
            // 
            this.copierToolStripMenuItem.Name = "copierToolStripMenuItem";
            this.copierToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.copierToolStripMenuItem.Text = "Copier";
            this.copierToolStripMenuItem.Click += new System.EventHandler(this.copierToolStripMenuItem_Click);
            // 
            // DSN_ListIdentifiantsEnvois
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 303);
            this.Name = "DSN_ListIdentifiantsEnvois";
            this.Text = "DossiersGestion";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnGrille.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleIdentifiants)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
