/*
 * Lists the bulletins to be declared for a DSN in a multi-select grid that offers filter, add and
 * delete actions but no row-editing handler. LoadDataSource refills the grid from
 * ListeVuesBulletins for the current DSNPaie. Adding opens FicheDSN_SelectionBulletinsAjouter as a
 * modal dialog, and deleting sends the chosen rows' instance ids to the server through
 * UpdateBulletinDateDeclaration_Serveur_AvecProgression. Both paths reload the list afterwards,
 * and each may raise SelectionModifiee so the owner can tell that the set of bulletins changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using static AlteTra.Desktop.Forms.Tools.PaieGrille;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class FicheDSN_SelectionBulletins : PaieListe
    {
        /// <summary>
        /// This is null only when the form is built through the private constructor, and in that
        /// case _design never runs.
        /// </summary>
        private readonly DSNPaie _dsnPaie;
        private IDSNMensuelle _selectedDsn;
        private System.ComponentModel.IContainer components;

        public override PaieGrille[] GrillesRegisteredForSaveLayout
        {
            get{return new PaieGrille[]{Liste};}
        }

        /// <summary>
        /// Starts false and is only ever set to true, never reset, once an add or delete may have
        /// changed the declared bulletins.
        /// </summary>
        internal bool SelectionModifiee
        {
            get;
            private set;
        }

        private FicheDSN_SelectionBulletins()
            : this(null, null)
        {
        }

        public FicheDSN_SelectionBulletins(DSNPaie dsnPaie, PaieForm owner)
            : base(owner, false)
        {
            InitializeComponent();
            // A null DSNPaie leaves the form with its designer layout alone: there is no CstDesign
            // size, no columns and no actions.
            if (dsnPaie == null)
                return;
            _dsnPaie = dsnPaie;
            _selectedDsn = dsnPaie.DSNStockee as IDSNMensuelle;
            Width = CstDesign.InnerFormWidth;
            Height = CstDesign.InnerFormHeight;
            _design();
        }

        private void _design()
        {
            Liste.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            Liste.AddSelectorColumn();
            var listeColonnes = new ListeColonnesSelectionBulletins();
            foreach (var col in listeColonnes)
            {
                Liste.ColumnAdd(col);
            }
            // With no ModifierLigne handler set, only the three actions listed next are wired.
            Liste.ModifierLigne = null;
            Liste.Actions = PaieAction.Filtre|PaieAction.Ajouter|PaieAction.Supprimer;
            Liste.AjouterLigne = _ajouterBulletins;
            Liste.SupprimerLignes = _supprimerBulletins;
        }


        public override void LoadDataSource()
        {
            BindingSource.DataSource = ListeVuesBulletins.RemplitListeBulletinsADeclarer(_dsnPaie, CurrentPaieMainManager);
        }

        private void _ajouterBulletins()
        {
            using (var ajoutbull = new FicheDSN_SelectionBulletinsAjouter(_dsnPaie, this))
            {
                if (ajoutbull.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The flag is raised only when the dialog reports a change, but the list is
                    // reloaded on every OK.
                    if (ajoutbull.SelectionModifiee)
                    {
                        SelectionModifiee = true;
                    }
                    LoadDataSource();
                }
            }
        }

        /// <summary>
        /// Rows whose DataRow is not a VueBulletin are skipped, so the id list can be shorter than
        /// the selection.
        /// </summary>
        private void _supprimerBulletins(List<GridEXRow> rows)
        {
                var idsToSuppr = new List<Guid>();
                foreach (var row in rows)
                {
                    var vueBull = row.DataRow as VueBulletin;
                    if (vueBull != null)
                    {
                        idsToSuppr.Add(vueBull.InstanceId);
                    }
                }

                string title = "Mise à jour des bulletins";
                DateTime start = DateTime.Now;
                // The container is created up front so the catch block has somewhere to record the
                // message when the server call throws before err is reassigned.
                var err = new Valdera.Kernel.Core.UbiErrorContainer();
                try
                {
                    err = PaieAppelsAsynchronesHelper.Dossier.UpdateBulletinDateDeclaration_Serveur_AvecProgression(title, this, CurrentPaieMainManager, idsToSuppr, null);
                    // Reached only when the call returns without throwing. Errors it reports in
                    // err still count as a change.
                    SelectionModifiee = true;
                }
                catch (Exception ex)
                {
                    err.AddError(ex.Message);
                }
                finally
                {
                    // Errors are shown whether or not the call threw.
                    PaieErreursPage.ShowErrors(title, err, this);
                }
            // Timing display and reload happen after the error display, on both success and
            // failure.
            PaieAppelsMainManagerHelper.ShowTime(this, title, start);
            LoadDataSource();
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
            Janus.Windows.GridEX.GridEXLayout Liste_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Size = new System.Drawing.Size(614, 365);
            // 
            // Liste
            // 
            Liste_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this.Liste.DesignTimeLayout = Liste_DesignTimeLayout;
            this.Liste.Size = new System.Drawing.Size(611, 325);
            // 
            // PnFiltres
            // 
            this.PnFiltres.Location = new System.Drawing.Point(1, 1);
            this.PnFiltres.Size = new System.Drawing.Size(611, 37);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(634, 365);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 365);
            this.PnActions.Size = new System.Drawing.Size(634, 50);
            // 
            // FicheDSN_SelectionBulletins
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 475);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "FicheDSN_SelectionBulletins";
            this.SaveFormSize = true;
            this.Text = "Bulletins à déclarer";
            this.Titre = "Bulletins à déclarer";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
