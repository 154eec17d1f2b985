/*
 * Shows a modal, read-only grid listing every DSN employment contract record, each joined with its
 * employee's code, last name and first name. The constructor defines the grid columns before the
 * first load, so the bound rows land in columns that already exist. Deleting rows removes the
 * matching records in one transaction while list refresh is switched off, then switches it back on
 * and reloads. Change notifications from the registered factory come in through
 * FactoryModifiedEventHandler, which moves them to the UI thread and reloads only when refresh is
 * on. AfficheModale creates the form, shows it and disposes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using JanusControls = Janus.Windows.UI.Dock;
using JanusGrid = Janus.Windows.GridEX;
using JanusRibbon = Janus.Windows.Ribbon;
using JanusUIButton = Janus.Windows.EditControls.UIButton;

using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Outils;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Salaries;
using AlteTra.Desktop.Forms.Commun.Tools;
using Valdera.Kernel.Collections;
using AlteTra.Model.Declarations;
using AlteTra.HelperSystem.Model;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal class MaintenanceContratsTravail : PaieFiche
    {
        /// <summary>
        /// Chains to the main constructor with a null owner.
        /// </summary>
        private MaintenanceContratsTravail()
            : this(null)
        {
        }
        /// <summary>
        /// Checked by _refreshListe. It is false only while SupprimerMaintenanceContratsTravail
        /// runs, so change notifications arriving during deletion are ignored and the list is
        /// reloaded once afterwards.
        /// </summary>
        private bool _canRefreshListe = true;
        private MaintenanceContratsTravail(PaieForm owner)
            : base(TypeFiche.CustomBtn, owner)
        {
            InitializeComponent();

            // The form is half the width given by CstDesign.DSN_MainFormWidth.
            this.Width = CstDesign.DSN_MainFormWidth / 2;
            this.Titre = "Liste des contrats de travail";
            this.Title = "Déclarations sociales";
            // The data source is cleared and the columns are declared before RemplitListe binds
            // the first list.
            _grilleMaintenanceContratsTravail.DataSource = null;
            InitialiseGrilleContratsTravail();
            RemplitListe();
            _isOnline = HelperSystemConfig.IsDsOnline;
        }

        /// <summary>
        /// Returns a single "Fermer" button, wired to close the form.
        /// </summary>
        public override List<PaieButton> GetFreeButtons()
        {
            List<PaieButton> freeButtonsTemp = new List<PaieButton>();
            PaieButton freeButtonTemp = GetNewFreeButton("Fermer", 2);
            freeButtonTemp.Click += new EventHandler(this.BtFermer_Click);
            freeButtonsTemp.Add(freeButtonTemp);
            return freeButtonsTemp;
        }

        private void BtFermer_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each read of this property adds the CstDeclarationArchive entity model to the grid's
        /// factory list and returns this grid as the only registered one.
        /// </summary>
        protected override PaieGrille[] GrillesRegisteredForProxies
        {
            get
            {
                _grilleMaintenanceContratsTravail.FactoriesRegisteredForProxies.Add(CstDeclarationArchive.EntiteModel);
                return new PaieGrille[] { _grilleMaintenanceContratsTravail };
            }
        }


        /// <summary>
        /// Always false.
        /// </summary>
        private bool _isDebug
        {
            get
            {
                return false;
            }
        }

        #region UTILITIES
        //Method to re-enable the list refresh
        private void _activeRefresh()
        {
            // Turning refresh back on does not replay the notifications skipped while it was off,
            // so the list is reloaded here immediately.
            _canRefreshListe = true;
            RemplitListe();
        }

        //Method to disable the list refresh
        private void _desactiveRefresh()
        {
            _canRefreshListe = false;
        }

        //Method to refresh the list of the employment contracts
        private void _refreshListe(bool bidon)
        {
            // The argument is not read. It exists only so this method matches
            // _synchroProxyDelegate and can be called through Invoke.
            if (_canRefreshListe)
                RemplitListe();
        }

        protected override void FactoryModifiedEventHandler(UbiBaseObject.Factory factory)
        {
            // Factory notifications may arrive off the UI thread. Invoke runs the refresh
            // synchronously on the UI thread, using a delegate that is created once on first use
            // and then reused.
            if (InvokeRequired)
            {
                if (_synchroProxy == null)
                {
                    _synchroProxy = new _synchroProxyDelegate(_refreshListe);
                }

                Invoke(_synchroProxy, true);
            }
            else
                _refreshListe(true);
        }

        #endregion

        #region onglet liste des contrats de travail : gestion

        #region initialisation (InitialiseGrilleContratsTravail)

        private void InitialiseGrilleContratsTravail()
        {
            _grilleMaintenanceContratsTravail.AllowEdit = JanusGrid.InheritableBoolean.False;
            // Only filtering and deleting are offered. Deleting goes through SupprimerLignes to
            // the method below.
            _grilleMaintenanceContratsTravail.Actions = PaieGrille.PaieAction.Filtre | PaieGrille.PaieAction.Supprimer;
            _grilleMaintenanceContratsTravail.GroupByBoxVisible = false;
            _grilleMaintenanceContratsTravail.SupprimerLignes = SupprimerMaintenanceContratsTravail;

            // Each column key matches a property name of ContratTravailListe, the row type bound
            // by RemplitListe.
            _grilleMaintenanceContratsTravail.ColumnAdd("CodeSalarie", "Code", 100, true);
            _grilleMaintenanceContratsTravail.ColumnAdd("NomSalarie", "Nom", 100, true);
            _grilleMaintenanceContratsTravail.ColumnAdd("PrenomSalarie", "Prénom", 100, true);
            _grilleMaintenanceContratsTravail.ColumnAdd("DateDebut", "Date début", 100, true);
            _grilleMaintenanceContratsTravail.ColumnAdd("DateFinPrevisionnelle", "Date fin prév.", 100, true);
            _grilleMaintenanceContratsTravail.ColumnAdd("DateRupture", "Date rupture", 100, true);
            _grilleMaintenanceContratsTravail.ColumnAdd("DateEmbauche", "Date embauche", 100, true);
            _grilleMaintenanceContratsTravail.ColumnAdd("DernierJourTravaille", "Dernier jour travaillé", 100, true);
            _grilleMaintenanceContratsTravail.ColumnAdd("NumeroContrat", "N° contrat", 100, true);
            _grilleMaintenanceContratsTravail.ColumnAdd("IDContrat", "ID contrat", 100, true);
            _grilleMaintenanceContratsTravail.ColumnAdd("MotifRupture", "Motif", 100, true);
            _grilleMaintenanceContratsTravail.ColumnAdd("MotifRuptureDSN", "Motif DSN", 100, true);
            _grilleMaintenanceContratsTravail.ColumnAdd("RefusCDI", "Refus CDI", 100, true);

            _grilleMaintenanceContratsTravail.ConfirmDeleteRowMessage = "Le contrat de travail va être supprimé.\r\n\r\nConfirmez-vous la suppression ?";
            // The {0} placeholder takes the number of selected rows, for example "Les 3 contrats
            // de travail…".
            _grilleMaintenanceContratsTravail.ConfirmDeleteRowsMessage = "Les {0} contrats de travail vont être supprimés.\r\n\r\nConfirmez-vous la suppression ?";
        }

        #endregion

        #region Suppression

        /// <summary>
        /// Each selected row's bound ContratTravailListe supplies the InstanceId, which is used to
        /// fetch the record again. A record that is no longer found is skipped. Commit happens
        /// once, after every row is handled; if any step throws, the commit is skipped. Either way,
        /// the finally block turns refresh back on and reloads the list.
        /// </summary>
        private void SupprimerMaintenanceContratsTravail(List<JanusGrid.GridEXRow> rows)
        {
            try
            {
                _desactiveRefresh();
                using (UbiTransactionScope scope = new UbiTransactionScope(CurrentPaieMainManager))
                {
                    foreach (JanusGrid.GridEXRow row in rows)
                    {
                        AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSN scTravailDSN = CurrentPaieMainManager.DeclarationDSNManager.GetSalarieContratTravailDSNByPK((row.DataRow as ContratTravailListe).IdContratTravail);
                        if (scTravailDSN != null)
                            scTravailDSN.Delete();
                    }
                    scope.Commit();
                }
            }
            finally
            {
                _activeRefresh();
            }
        }

        #endregion

        #region Rafraichissement

        /// <summary>
        /// Clears the grid without reloading; the list comes back only on the next RemplitListe
        /// call.
        /// </summary>
        private void _cbSalarie_ValueChanged(object sender, EventArgs e)
        {
            _grilleMaintenanceContratsTravail.DataSource = null;
            return;
        }

        /// <summary>
        /// Builds a fresh list of row objects on every call and replaces the grid's data source
        /// with it, so an empty result binds an empty list. Each row takes its employee through
        /// SalarieDADSU.Salarie.
        /// </summary>
        private void RemplitListe()
        {

            UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSN> liste = CurrentPaieMainManager.DeclarationDSNManager.GetAllSalarieContratTravailDSNs();

            List<ContratTravailListe> contratTravailListe = new List<ContratTravailListe>();

            foreach (AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSN contratTravailDSN in liste)
            {
                contratTravailListe.Add(new ContratTravailListe(contratTravailDSN, contratTravailDSN.SalarieDADSU.Salarie));
            }

            _grilleMaintenanceContratsTravail.DataSource = contratTravailListe;
            return;
        }


        #endregion

        /// <summary>
        /// Reloads the whole list on demand.
        /// </summary>
        private void _btAfficherBulletins_Click(object sender, EventArgs e)
        {
            this.RemplitListe();
        }

        /// <summary>
        /// A read-only snapshot of one contract, taken when the list is built. IdContratTravail
        /// holds the record's InstanceId, used for deletion. IDContrat holds the contract's own
        /// IDContratTravail value, shown in the "ID contrat" column.
        /// </summary>
        private class ContratTravailListe
        {
            public Guid IdContratTravail { get; }
            public string CodeSalarie { get; }
            public string NomSalarie { get; }
            public string PrenomSalarie { get; }
            public UbiDate DateDebut { get; }
            public UbiDate DateFinPrevisionnelle { get; }
            public UbiDate DateRupture { get; }
            public UbiDate DateEmbauche { get; }
            public UbiDate DernierJourTravaille { get; }
            public string NumeroContrat { get; }
            public string MotifRupture { get; }
            public string MotifRuptureDSN { get; }
            public bool RefusCDI { get; }
            public string IDContrat { get; }

            public ContratTravailListe(AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSN contratTravailDSN, ISalarie salarie)
            {
                IdContratTravail = contratTravailDSN.InstanceId;
                CodeSalarie = salarie.Code;
                NomSalarie = salarie.Nom;
                PrenomSalarie = salarie.Prenom;
                DateDebut = contratTravailDSN.DateDebut;
                DateFinPrevisionnelle = contratTravailDSN.DateFinPrevisionnelle;
                DateRupture = contratTravailDSN.DateRupture;
                DateEmbauche = contratTravailDSN.DateEmbauche;
                DernierJourTravaille = contratTravailDSN.DernierJourTravaille;
                NumeroContrat = contratTravailDSN.NumeroContrat;
                MotifRupture = contratTravailDSN.MotifRupture;
                MotifRuptureDSN = contratTravailDSN.MotifRuptureDSN;
                RefusCDI = contratTravailDSN.RefusCDI;
                IDContrat = contratTravailDSN.IDContratTravail;
            }
        }
        #endregion

        /// <summary>
        /// The using block disposes the form once the dialog closes. The null and IsDisposed test
        /// returns without showing anything if the constructor left the form disposed.
        /// </summary>
        public static void AfficheModale(PaieForm owner)
        {
            using (MaintenanceContratsTravail form = new MaintenanceContratsTravail(owner))
            {
                if (form == null || form.IsDisposed)
                    return;

                form.ShowDialog();
            }
        }

        private _synchroProxyDelegate _synchroProxy;
        /// <summary>
        /// The signature matches _refreshListe; the bool argument is passed but not read.
        /// </summary>
        private delegate void _synchroProxyDelegate(bool keepSelection);
        private bool _isOnline;

        private System.ComponentModel.IContainer components;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnListeSalaries;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleMaintenanceContratsTravail;

        /// <summary>
        /// Disposes the designer component container before the base form's cleanup.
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
        /// Lays out the panel and grid inside the inherited fiche container and sets the grid's
        /// appearance. Column definitions come later, from InitialiseGrilleContratsTravail.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            JanusGrid.GridEXLayout GridEXLayout2 = new JanusGrid.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenanceContratsTravail));
            JanusGrid.GridEXLayout _grilleMaintenanceContratsTravail_DesignTimeLayout = new JanusGrid.GridEXLayout();
            this._pnListeSalaries = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._grilleMaintenanceContratsTravail = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnListeSalaries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleMaintenanceContratsTravail)).BeginInit();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnListeSalaries);
            this.PnFicheContainer.Size = new System.Drawing.Size(431, 449);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.Black;
            this.BtOK.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(131)))), ((int)(((byte)(71)))));
            this.BtOK.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(451, 449);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 449);
            this.PnActions.Size = new System.Drawing.Size(451, 50);
            // 
            // _pnListeSalaries
            // 
            this._pnListeSalaries.Controls.Add(this._grilleMaintenanceContratsTravail);
            this._pnListeSalaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnListeSalaries.Location = new System.Drawing.Point(1, 91);
            this._pnListeSalaries.Name = "_pnListeSalaries";
            this._pnListeSalaries.Size = new System.Drawing.Size(428, 356);
            this._pnListeSalaries.TabIndex = 1;
            // 
            // _grilleMaintenanceContratsTravail
            // 
            this._grilleMaintenanceContratsTravail.AutoFit = true;
            this._grilleMaintenanceContratsTravail.BuiltInTextsData = resources.GetString("_grilleMaintenanceContratsTravail.BuiltInTextsData");
            this._grilleMaintenanceContratsTravail.CellToolTip = Janus.Windows.GridEX.CellToolTip.ShowAlways;
            this._grilleMaintenanceContratsTravail.ColumnAutoResize = true;
            _grilleMaintenanceContratsTravail_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._grilleMaintenanceContratsTravail.DesignTimeLayout = _grilleMaintenanceContratsTravail_DesignTimeLayout;
            this._grilleMaintenanceContratsTravail.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleMaintenanceContratsTravail.GroupByBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this._grilleMaintenanceContratsTravail.GroupByForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._grilleMaintenanceContratsTravail.Location = new System.Drawing.Point(0, 0);
            this._grilleMaintenanceContratsTravail.Name = "_grilleMaintenanceContratsTravail";
            this._grilleMaintenanceContratsTravail.OnRowCheckChanged = null;
            this._grilleMaintenanceContratsTravail.Size = new System.Drawing.Size(428, 356);
            this._grilleMaintenanceContratsTravail.TabIndex = 0;

            // 
            // MaintenanceContratsTravail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 559);
            this.Name = "MaintenanceContratsTravail";
            this.Text = "MaintenanceContratsTravail";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnListeSalaries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleMaintenanceContratsTravail)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
