/*
 * Shows the bulletins of one salarié in a grid and deletes the rows the user selects. The salarié
 * either comes from the constructor, which hides the selection panel and fills the grid at once,
 * or is picked in the combo and loaded with the button. _remplitListe wraps each bulletin of the
 * salarié's SalariePoste in a read-only _bulletinAffiche row. On deletion the grid calls
 * _supprimerBulletins, which turns refreshing off, sends the ids to the manager, then turns
 * refreshing back on and reloads once. Bulletin factory change events reload the grid on the UI
 * thread while refreshing is on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal class SuppressionBulletins : PaieFiche
    {
        #region Constantes et variables

        #region Constantes
        #endregion

        #region Variables

        private _synchroProxyDelegate _synchroProxy;

        #endregion

        #region Proprietes

        /// <summary>
        /// Each read adds CstBulletin.EntiteModel to the grid's FactoriesRegisteredForProxies
        /// before it returns an array holding only _grilleBulletins.
        /// </summary>
        protected override PaieGrille[] GrillesRegisteredForProxies
        {
            get
            {
                _grilleBulletins.FactoriesRegisteredForProxies.Add(CstBulletin.EntiteModel);

                return new PaieGrille[] {_grilleBulletins};
            }
        }
        #endregion

        #region Evènements
        #endregion

        #region Methodes privées

        /// <summary>
        /// Gate read by _refreshListe. It is false only during _supprimerBulletins, so change
        /// events raised by the deletion do not reload the grid partway through.
        /// </summary>
        private bool _canRefreshListe = true;

        /// <summary>
        /// Turns the gate back on and reloads at once. When Salarie is null, _remplitListe falls
        /// back to the combo selection.
        /// </summary>
        private void _activeRefresh()
        {
            _canRefreshListe = true;
            _remplitListe(Salarie);
        }

        private void _desactiveRefresh()
        {
            _canRefreshListe = false;
        }

        /// <summary>
        /// The flag is ignored. The parameter only exists to match _synchroProxyDelegate.
        /// </summary>
        private void _refreshListe(bool bidon)
        {
            if (_canRefreshListe)
            {
                _remplitListe(Salarie);
            }
        }
        /// <summary>
        /// When called off the UI thread, the event is marshalled with a synchronous Invoke. The
        /// delegate is created on first use and then reused.
        /// </summary>
        protected override void FactoryModifiedEventHandler(UbiBaseObject.Factory factory)
        {
            if (InvokeRequired)
            {
                if (_synchroProxy == null)
                {
                    _synchroProxy = new _synchroProxyDelegate(_refreshListe);
                }

                Invoke(_synchroProxy, new object[] { true });
            }
            else
            {
                _refreshListe(true);
            }
        }

        #endregion

        #region Méthodes protégées

        /// <summary>
        /// Set only by the constructor. Null means the form is in selection mode, where the salarié
        /// comes from _cbSalarie.
        /// </summary>
        protected ISalarie Salarie { get; }

        #endregion

        #region Méthodes publiques
        #endregion

        #region Constructeurs

        private SuppressionBulletins() : this(null)
        { }

        /// <summary>
        /// Crée une nouvelle instance de <see cref="SuppressionBulletins">SuppressionBulletins</see>.
        /// </summary>
        private SuppressionBulletins(PaieForm owner, ISalarie salarie = null)
            : base(TypeFiche.Fermer, owner)
        {
            // Must run first, because the lines below use _pnSelectionSalarie and
            // _grilleBulletins, which are created here.
            InitializeComponent();
            //Description de l'écran
            //Definition des libellés dans le titre de la page
            if (salarie == null)
            {
                Titre = "Suppression des bulletins";
            }
            else
            {
                Titre = "Bulletins du salarié : " + salarie.Code + " " + salarie.Nom + " " + salarie.Prenom;
            }
            Title = "Déclarations sociales";
            Salarie = salarie;
            // The picker is needed only when no salarié was given.
            _pnSelectionSalarie.Visible = (salarie == null);
            _initialiseGrille();

            // Without a salarié the grid stays empty until the button is clicked.
            if (salarie != null)
            {
                _remplitListe(salarie);
            }
        }

        #endregion

        #endregion

        #region Implémentations d'interfaces

        #endregion

        #region Classes privées

        private delegate void _synchroProxyDelegate(bool keepSelection);
        #endregion


        
        /// <summary>
        /// Always false, so the Clôture column depends only on the PME option.
        /// </summary>
        private bool _isDebug
        {
            get { return false; }
        }

        private void _initialiseGrille()
        {
            _grilleBulletins.AllowEdit = InheritableBoolean.True;
            _grilleBulletins.Actions = PaieGrille.PaieAction.Filtre | PaieGrille.PaieAction.Supprimer;
            _grilleBulletins.GroupByBoxVisible = false;
            // The grid's delete action calls _supprimerBulletins with the selected rows.
            _grilleBulletins.SupprimerLignes = _supprimerBulletins;

            // The first argument of each ColumnAdd matches a property name of _bulletinAffiche.
            _grilleBulletins.ColumnAdd("DateDebut", "Début", 82, true);
            _grilleBulletins.ColumnAdd("DateFin", "Fin", 82, true);
            _grilleBulletins.ColumnAdd("DateDebutRattachement", "Début rattachement", 82, true);
            _grilleBulletins.ColumnAdd("DateFinRattachement", "Fin rattachement", 82, true);

            if (Main.PaieSettings.EstMarqueOptions_PME || _isDebug)
            {
                _grilleBulletins.ColumnAdd("DateValidite", "Clôture", 82, true);   
            }

            _grilleBulletins.ColumnAdd("NoOrdre", "Ordre", 50, true, typeof(int), true);
            // The {0} placeholder holds the number of selected rows.
            _grilleBulletins.ConfirmDeleteRowsMessage = "Confirmez-vous la suppression des {0} bulletins sélectionnés ?";
        }


        #region Evenements souscrits

        #region Liste Salarie
        /// <summary>
        /// Clears the grid so the previous salarié's bulletins are not shown next to the new
        /// selection, then updates the linked name textbox (_tbNomSalarie, bound through
        /// CbAssocie).
        /// </summary>
        private void _cbSalarie_ValueChanged(object sender, EventArgs e)
        {
            _grilleBulletins.DataSource = null;
            _cbSalarie.MajTextBoxAssociees();
        }
        #endregion
        #endregion


        /// <summary>
        /// Finds the salarié in this order: the argument, then the combo's SalarieBindingObject. If
        /// none is found, or the salarié has no SalariePoste, the grid is left as it was and not
        /// cleared. For example, _remplitListe(null) with nothing selected changes nothing.
        /// </summary>
        private void _remplitListe(ISalarie sal)
        {
            var salarie = sal;

            if (salarie == null)
            {
                var salarieInstance = _cbSalarie.SelectedItem as SalarieBindingObject;
                if (salarieInstance != null)
                    salarie = salarieInstance.SalarieInstance;
            }
            
            if(salarie != null)
            {
                var salarPoste = salarie.SalariePoste;
                if (salarPoste != null)
                {
                    var bulletinsAffiches = new List<_bulletinAffiche>();
                    foreach (var bulletin in salarPoste.Bulletins)
                    {
                        bulletinsAffiches.Add(new _bulletinAffiche(bulletin));
                    }
                    _grilleBulletins.DataSource = bulletinsAffiches;
                }
            }
        }

        private void _btAfficherBulletins_Click(object sender, EventArgs e)
        {
            // Passing null makes _remplitListe read the combo selection.
            _remplitListe(null);
        }

        /// <summary>
        /// The finally block turns refreshing back on and reloads even if the manager call throws.
        /// </summary>
        private void _supprimerBulletins(List<GridEXRow> rows)
        {
            try
            {
                _desactiveRefresh();

                var lstIdBulletins = new List<Guid>();

                foreach (var row in rows)
                {
                    // Assumes every row is bound to a _bulletinAffiche, which is the only type
                    // _remplitListe puts in the DataSource.
                    lstIdBulletins.Add((row.DataRow as _bulletinAffiche).IdBulletin);
                }

                // With no rows the manager is not called, but the finally block still reloads the
                // grid.
                if (lstIdBulletins.Count > 0)
                {
                    PaieAppelsMainManagerHelper.Dossier.SupprimerBulletins(this, CurrentPaieMainManager, lstIdBulletins);
                }
            }
            finally
            {
                _activeRefresh();
            }
        }

        
        
        #region Pour lancement via modale static

        /// <summary>
        /// Opens the form modally and disposes it when ShowDialog returns. Passing a salarié opens
        /// the list already filled, with the picker hidden.
        /// </summary>
        public static void AfficheModale(PaieForm owner, ISalarie salarie = null)
        {
            using (var modale = new SuppressionBulletins(owner, salarie))
            {
                if (modale == null)
                {
                    return;
                }
                if (modale.IsDisposed)
                {
                    return;
                }

                modale.ShowDialog();
            }
        }

        #endregion

        #region Bulletin affiche pour la grille

        /// <summary>
        /// Read-only snapshot of one bulletin for a grid row. DateValidite comes from
        /// DS_DateValidite and NoOrdre from Numero. IdBulletin has no column; it is kept so a
        /// deletion can name the bulletin.
        /// </summary>
        private class _bulletinAffiche
        {
            public Guid IdBulletin { get; }
            public UbiDate DateDebut { get; }
            public UbiDate DateFin { get; }
            public UbiDate DateDebutRattachement { get; }
            public UbiDate DateFinRattachement { get; }
            public UbiDate DateValidite { get; }
            public int NoOrdre { get; }

            public _bulletinAffiche(IBulletin bulletin)
            {
                DateDebut = bulletin.DateDebut;
                DateFin = bulletin.DateFin;
                DateDebutRattachement = bulletin.DateDebutRattachement;
                DateFinRattachement = bulletin.DateFinRattachement;
                DateValidite = bulletin.DS_DateValidite;
                NoOrdre = bulletin.Numero;
                IdBulletin = bulletin.InstanceId;
            }
        }

        #endregion



        #region Designer

        private System.ComponentModel.IContainer components;
        private PaiePanelNew _pnSelectionSalarie;
        private PaiePanelNew _pnListeBulletins;
        private PaieLabelNew _lbSelectionSalarie;
        private PaieCBListe _cbSalarie;
        private PaieButton _btAfficherBulletins;
        private PaieGrille _grilleBulletins;
        private PaieTextBox _tbNomSalarie;

        /// <summary>
        /// Disposes the designer container before the base form.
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
        /// Besides layout, this wires _cbSalarie.ValueChanged and _btAfficherBulletins.Click, and
        /// it sets _cbSalarie's initial selection to -1/null.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            GridEXLayout cbSalarieLayout = new GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuppressionBulletins));
            GridEXLayout grilleBulletinsLayout = new GridEXLayout();
            _pnSelectionSalarie = new PaiePanelNew();
            _tbNomSalarie = new PaieTextBox();
            _cbSalarie = new PaieCBListe();
            _btAfficherBulletins = new PaieButton();
            _lbSelectionSalarie = new PaieLabelNew();
            _pnListeBulletins = new PaiePanelNew();
            _grilleBulletins = new PaieGrille();
            PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(BindingSource)).BeginInit();
            PnContenu.SuspendLayout();
            PnActions.SuspendLayout();
            _pnSelectionSalarie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_cbSalarie)).BeginInit();
            _pnListeBulletins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_grilleBulletins)).BeginInit();
            SuspendLayout();
            // 
            // PnFicheContainer
            // 
            PnFicheContainer.Controls.Add(_pnListeBulletins);
            PnFicheContainer.Controls.Add(_pnSelectionSalarie);
            PnFicheContainer.Size = new System.Drawing.Size(431, 449);
            // 
            // BtOK
            // 
            BtOK.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            BtOK.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.Black;
            BtOK.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            BtOK.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(0, 131, 71);
            BtOK.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
            // 
            // PnContenu
            // 
            PnContenu.Size = new System.Drawing.Size(451, 449);
            // 
            // PnActions
            // 
            PnActions.Location = new System.Drawing.Point(0, 449);
            PnActions.Size = new System.Drawing.Size(451, 50);
            // 
            // _pnSelectionSalarie
            // 
            _pnSelectionSalarie.Controls.Add(_tbNomSalarie);
            _pnSelectionSalarie.Controls.Add(_btAfficherBulletins);
            _pnSelectionSalarie.Controls.Add(_cbSalarie);
            _pnSelectionSalarie.Controls.Add(_lbSelectionSalarie);
            _pnSelectionSalarie.Dock = DockStyle.Top;
            _pnSelectionSalarie.Location = new System.Drawing.Point(1, 1);
            _pnSelectionSalarie.Name = "_pnSelectionSalarie";
            _pnSelectionSalarie.Size = new System.Drawing.Size(428, 90);
            _pnSelectionSalarie.TabIndex = 0;
            // 
            // _tbNomSalarie
            // 
            _tbNomSalarie.CbAssocie = _cbSalarie;
            _tbNomSalarie.DecimalKeepZero = false;
            _tbNomSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            _tbNomSalarie.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _tbNomSalarie.Location = new System.Drawing.Point(120, 33);
            _tbNomSalarie.Name = "_tbNomSalarie";
            _tbNomSalarie.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            _tbNomSalarie.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            _tbNomSalarie.ProprieteAssociee = "Label";
            _tbNomSalarie.Size = new System.Drawing.Size(272, 22);
            _tbNomSalarie.TabIndex = 3;
            _tbNomSalarie.TbAssocie = null;
            _tbNomSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbSalarie
            // 
            _cbSalarie.Classe = PaieCBListe.ClasseType.Salarie;
            _cbSalarie.CustomStyle = PaieCBListe.PaieStyle.None;
            _cbSalarie.DataSourceExterne = null;
            cbSalarieLayout.LayoutString = resources.GetString("_cbSalarie_DesignTimeLayout.LayoutString");
            _cbSalarie.DesignTimeLayout = cbSalarieLayout;
            _cbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            _cbSalarie.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _cbSalarie.Location = new System.Drawing.Point(35, 33);
            _cbSalarie.Name = "_cbSalarie";
            _cbSalarie.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            _cbSalarie.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            _cbSalarie.SelectedIndex = -1;
            _cbSalarie.SelectedItem = null;
            _cbSalarie.Size = new System.Drawing.Size(84, 22);
            _cbSalarie.TabIndex = 1;
            _cbSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            _cbSalarie.ValueChanged += new EventHandler(_cbSalarie_ValueChanged);
            // 
            // _btAfficherBulletins
            // 
            _btAfficherBulletins.ActionBindingSource = BindingSource;
            _btAfficherBulletins.Appearance = Janus.Windows.UI.Appearance.Flat;
            _btAfficherBulletins.CustomStyle = PaieButton.PaieStyle.Classic;
            _btAfficherBulletins.FlatBorderColor = System.Drawing.Color.FromArgb(0, 131, 71);
            _btAfficherBulletins.Location = new System.Drawing.Point(35, 57);
            _btAfficherBulletins.Name = "_btAfficherBulletins";
            _btAfficherBulletins.Size = new System.Drawing.Size(357, 23);
            _btAfficherBulletins.TabIndex = 2;
            _btAfficherBulletins.Text = "Afficher les bulletins";
            _btAfficherBulletins.UseThemes = false;
            _btAfficherBulletins.Click += new EventHandler(_btAfficherBulletins_Click);
            // 
            // _lbSelectionSalarie
            // 
            _lbSelectionSalarie.AutoEllipsis = true;
            _lbSelectionSalarie.AutoSize = true;
            _lbSelectionSalarie.CustomStyle = PaieLabelNew.PaieStyle.None;
            _lbSelectionSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbSelectionSalarie.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbSelectionSalarie.Location = new System.Drawing.Point(17, 13);
            _lbSelectionSalarie.Name = "_lbSelectionSalarie";
            _lbSelectionSalarie.Size = new System.Drawing.Size(255, 14);
            _lbSelectionSalarie.TabIndex = 0;
            _lbSelectionSalarie.Text = "Choisissez un salarié pour afficher ses bulletins";
            // 
            // _pnListeBulletins
            // 
            _pnListeBulletins.Controls.Add(_grilleBulletins);
            _pnListeBulletins.Dock = DockStyle.Fill;
            _pnListeBulletins.Location = new System.Drawing.Point(1, 91);
            _pnListeBulletins.Name = "_pnListeBulletins";
            _pnListeBulletins.Size = new System.Drawing.Size(428, 356);
            _pnListeBulletins.TabIndex = 1;
            // 
            // _grilleBulletins
            // 
            _grilleBulletins.AutoFit = true;
            _grilleBulletins.BuiltInTextsData = resources.GetString("_grilleBulletins.BuiltInTextsData");
            _grilleBulletins.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            _grilleBulletins.ColumnAutoResize = true;
            grilleBulletinsLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            _grilleBulletins.DesignTimeLayout = grilleBulletinsLayout;
            _grilleBulletins.Dock = DockStyle.Fill;
            _grilleBulletins.GroupByBackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            _grilleBulletins.GroupByForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _grilleBulletins.Location = new System.Drawing.Point(0, 0);
            _grilleBulletins.Name = "_grilleBulletins";
            _grilleBulletins.OnRowCheckChanged = null;
            _grilleBulletins.Size = new System.Drawing.Size(428, 356);
            _grilleBulletins.TabIndex = 0;
            // 
            // SuppressionBulletins
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(451, 559);
            Name = "SuppressionBulletins";
            Text = "SuppressionBulletins";
            PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(BindingSource)).EndInit();
            PnContenu.ResumeLayout(false);
            PnActions.ResumeLayout(false);
            _pnSelectionSalarie.ResumeLayout(false);
            _pnSelectionSalarie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_cbSalarie)).EndInit();
            _pnListeBulletins.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_grilleBulletins)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
