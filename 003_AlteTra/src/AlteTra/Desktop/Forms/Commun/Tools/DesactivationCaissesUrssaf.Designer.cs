using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Janus.Windows.GridEX;

using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    partial class DesactivationCaissesUrssaf : PaieFiche
    {
		#region Méthodes génériques

		#region Auto Generated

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

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbEtablissement_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesactivationCaissesUrssaf));
            Janus.Windows.GridEX.GridEXLayout _grilleContrats_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnSelectionSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tbRaisonSocial = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbEtablissement = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._btAfficherCaissesUrssaf = new PaieButton();
            this._lbSelectionEtablissement = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnListeContrats = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._grilleContrats = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnSelectionSalarie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissement)).BeginInit();
            this._pnListeContrats.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleContrats)).BeginInit();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnListeContrats);
            this.PnFicheContainer.Controls.Add(this._pnSelectionSalarie);
            this.PnFicheContainer.Size = new System.Drawing.Size(486, 449);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((byte)(10)), ((byte)(10)), ((byte)(10)));
            this.BtOK.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.Black;
            this.BtOK.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(131)), ((byte)(71)));
            this.BtOK.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(506, 449);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 449);
            this.PnActions.Size = new System.Drawing.Size(506, 50);
            // 
            // _pnSelectionSalarie
            // 
            this._pnSelectionSalarie.Controls.Add(this._tbRaisonSocial);
            this._pnSelectionSalarie.Controls.Add(this._btAfficherCaissesUrssaf);
            this._pnSelectionSalarie.Controls.Add(this._cbEtablissement);
            this._pnSelectionSalarie.Controls.Add(this._lbSelectionEtablissement);
            this._pnSelectionSalarie.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnSelectionSalarie.Location = new System.Drawing.Point(1, 1);
            this._pnSelectionSalarie.Name = "_pnSelectionSalarie";
            this._pnSelectionSalarie.Size = new System.Drawing.Size(483, 90);
            this._pnSelectionSalarie.TabIndex = 0;
            // 
            // _tbRaisonSocial
            // 
            this._tbRaisonSocial.CbAssocie = this._cbEtablissement;
            this._tbRaisonSocial.DecimalKeepZero = false;
            this._tbRaisonSocial.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbRaisonSocial.ForeColor = System.Drawing.Color.FromArgb(((byte)(77)), ((byte)(77)), ((byte)(77)));
            this._tbRaisonSocial.Location = new System.Drawing.Point(120, 33);
            this._tbRaisonSocial.Name = "_tbRaisonSocial";
            this._tbRaisonSocial.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbRaisonSocial.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbRaisonSocial.ProprieteAssociee = "Label";
            this._tbRaisonSocial.Size = new System.Drawing.Size(323, 22);
            this._tbRaisonSocial.TabIndex = 3;
            this._tbRaisonSocial.TbAssocie = null;
            this._tbRaisonSocial.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbEtablissement
            // 
            this._cbEtablissement.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEtablissement.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEtablissement.DataSourceExterne = null;
            _cbEtablissement_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissement_DesignTimeLayout.LayoutString");
            this._cbEtablissement.DesignTimeLayout = _cbEtablissement_DesignTimeLayout;
            this._cbEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissement.ForeColor = System.Drawing.Color.FromArgb(((byte)(77)), ((byte)(77)), ((byte)(77)));
            this._cbEtablissement.Location = new System.Drawing.Point(35, 33);
            this._cbEtablissement.Name = "_cbEtablissement";
            this._cbEtablissement.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbEtablissement.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbEtablissement.SelectedIndex = -1;
            this._cbEtablissement.SelectedItem = null;
            this._cbEtablissement.Size = new System.Drawing.Size(84, 22);
            this._cbEtablissement.TabIndex = 1;
            this._cbEtablissement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbEtablissement.ValueChanged += new System.EventHandler(this._cbEtablissement_ValueChanged);
            // 
            // _btAfficherCaissesUrssaf
            // 
            this._btAfficherCaissesUrssaf.ActionBindingSource = this.BindingSource;
            this._btAfficherCaissesUrssaf.Appearance = Janus.Windows.UI.Appearance.Flat;
            this._btAfficherCaissesUrssaf.CustomStyle = PaieButton.PaieStyle.Classic;
            this._btAfficherCaissesUrssaf.FlatBorderColor = System.Drawing.Color.FromArgb(0,131,71);
                        this._btAfficherCaissesUrssaf.Location = new System.Drawing.Point(35, 57);
            this._btAfficherCaissesUrssaf.Name = "_btAfficherCaissesUrssaf";
            this._btAfficherCaissesUrssaf.Size = new System.Drawing.Size(408, 23);
            this._btAfficherCaissesUrssaf.TabIndex = 2;
            this._btAfficherCaissesUrssaf.Text = "Afficher les caisses Urssaf/DGFiP";
            this._btAfficherCaissesUrssaf.UseThemes = false;
            this._btAfficherCaissesUrssaf.Click += new System.EventHandler(this._btAfficherCaissesUrssaf_Click);
            // 
            // _lbSelectionEtablissement
            // 
            this._lbSelectionEtablissement.AutoEllipsis = true;
            this._lbSelectionEtablissement.AutoSize = true;
            this._lbSelectionEtablissement.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSelectionEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSelectionEtablissement.ForeColor = System.Drawing.Color.FromArgb(((byte)(77)), ((byte)(77)), ((byte)(77)));
            this._lbSelectionEtablissement.Location = new System.Drawing.Point(17, 13);
            this._lbSelectionEtablissement.Name = "_lbSelectionEtablissement";
            this._lbSelectionEtablissement.Size = new System.Drawing.Size(290, 14);
            this._lbSelectionEtablissement.TabIndex = 0;
            this._lbSelectionEtablissement.Text = "Choisissez un établissement pour afficher ses caisses";
            // 
            // _pnListeContrats
            // 
            this._pnListeContrats.Controls.Add(this._grilleContrats);
            this._pnListeContrats.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnListeContrats.Location = new System.Drawing.Point(1, 91);
            this._pnListeContrats.Name = "_pnListeContrats";
            this._pnListeContrats.Size = new System.Drawing.Size(483, 356);
            this._pnListeContrats.TabIndex = 1;
            // 
            // _grilleContrats
            // 
            this._grilleContrats.AutoFit = true;
            this._grilleContrats.BuiltInTextsData = resources.GetString("_grilleContrats.BuiltInTextsData");
            this._grilleContrats.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            this._grilleContrats.ColumnAutoResize = true;
            _grilleContrats_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._grilleContrats.DesignTimeLayout = _grilleContrats_DesignTimeLayout;
            this._grilleContrats.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleContrats.GroupByBackColor = System.Drawing.Color.FromArgb(((byte)(227)), ((byte)(227)), ((byte)(227)));
            this._grilleContrats.GroupByForeColor = System.Drawing.Color.FromArgb(((byte)(77)), ((byte)(77)), ((byte)(77)));
            this._grilleContrats.Location = new System.Drawing.Point(0, 0);
            this._grilleContrats.Name = "_grilleContrats";
            this._grilleContrats.OnRowCheckChanged = null;
            this._grilleContrats.Size = new System.Drawing.Size(483, 356);
            this._grilleContrats.TabIndex = 0;
            // 
            // DesactivationCaissesUrssaf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 559);
            this.Name = "DesactivationCaissesUrssaf";
            this.Text = "DesactivationCaissesUrssaf";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnSelectionSalarie.ResumeLayout(false);
            this._pnSelectionSalarie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissement)).EndInit();
            this._pnListeContrats.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleContrats)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Code généré par le Concepteur de composants

        #endregion Auto Generated

        #endregion  Méthodes génériques

        #region Attributs

        private delegate void _synchroProxyDelegate(bool keepSelection);

        private _synchroProxyDelegate _synchroProxy;
        private System.ComponentModel.IContainer components;
        private PaiePanelNew _pnSelectionSalarie;
        private PaiePanelNew _pnListeContrats;
        private PaieLabelNew _lbSelectionEtablissement;
        private PaieCBListe _cbEtablissement;
        private PaieButton _btAfficherCaissesUrssaf;
        private PaieGrille _grilleContrats;
        private PaieTextBox _tbRaisonSocial;
        #endregion

		#region Méthodes génériques

		#region Auto Generated

        protected override PaieGrille[] GrillesRegisteredForProxies
        {
            get
            {
                _grilleContrats.FactoriesRegisteredForProxies.Add(AlteTra.Model.Bulletins.CstBulletin.EntiteModel);
                return new[] { _grilleContrats };
            }
        }

        private bool _canRefreshListe = true;
        private void _activeRefresh()
        {
            _canRefreshListe = true;
            _remplitListe();
        }
        private void _desactiveRefresh()
        {
            _canRefreshListe = false;
        }

        private void _refreshListe(bool bidon)
        {
            if (_canRefreshListe)
            {
                _remplitListe();
            }
        }

        protected override void FactoryModifiedEventHandler(Valdera.Kernel.Meta.UbiBaseObject.Factory factory)
        {
            if (InvokeRequired)
            {
                if (_synchroProxy == null)
                {
                    _synchroProxy = _refreshListe;
                }
                Invoke(_synchroProxy, true);
            }
            else
            {
                _refreshListe(true);
            }
        }
        #endregion  Méthodes génériques

        #region Constructeurs

        /// <summary>
        /// Constructeur privé.
        /// </summary>
        private DesactivationCaissesUrssaf() : this(null) { }

        /// <summary>
        /// Constructeur protégé encapsulant la méthode d'initialisation des composants.
        /// </summary>
        public DesactivationCaissesUrssaf(PaieForm owner)
            : base(TypeFiche.Fermer, owner)
        {
			InitializeComponent();

            Titre = "Désactivation des caisses Urssaf/DGFiP";
            base.Title = "Caisses Urssaf/DGFiP";

            _initialiseGrille();
        }

        #endregion

        #region Actions
        private void _desactiverContrats(object sender, EventArgs e)
        {
            bool changed = false;
            var errorContainer = new Valdera.Kernel.Core.UbiErrorContainer();
            using (var transaction = new Valdera.Kernel.Meta.UbiTransactionScope(CurrentPaieMainManager))
            {
                foreach (GridEXRow row in _grilleContrats.GetLignesSelectionnees())
                {
                    var contratAffiche = row.DataRow as _contratAffiche;
                    if (!contratAffiche.Desactive)
                    {
                        var contratAModifier = CurrentPaieMainManager.LienPaieExterneManager.GetEtablissementContratExterneByPK(contratAffiche.IdContrat);
                        if (contratAModifier != null)
                        {
                            changed = true;
                            contratAModifier.Desactive = true;
                        }
                    }
                }
                transaction.Commit(errorContainer, true);
            }
            if (!PaieErreursPage.ShowErrors("Désactivation des caisses Urssaf/DGFiP", errorContainer, this))
            {
                if (changed)
                {
                    _remplitListe();
                }
            }
        }

        private void _activerContrats(object sender, EventArgs e)
        {
            bool changed = false;
            var errorContainer = new Valdera.Kernel.Core.UbiErrorContainer();
            using (var transaction = new Valdera.Kernel.Meta.UbiTransactionScope(CurrentPaieMainManager))
            {
                foreach (GridEXRow row in _grilleContrats.GetLignesSelectionnees())
                {
                    var contratAffiche = row.DataRow as _contratAffiche;
                    if (contratAffiche.Desactive)
                    {
                        var contratAModifier = CurrentPaieMainManager.LienPaieExterneManager.GetEtablissementContratExterneByPK(contratAffiche.IdContrat);
                        if (contratAModifier != null)
                        {
                            changed = true;
                            contratAModifier.Desactive = false;
                        }
                    }
                }
                transaction.Commit(errorContainer, true);
            }
            if (!PaieErreursPage.ShowErrors("Activation des caisses Urssaf/DGFiP", errorContainer, this))
            {
                if (changed)
                {
                    _remplitListe();
                }
            }
        }


        #endregion

        #region Evênements de grille

        private class _contratAffiche
        {
            public Guid IdContrat { get; }
            public bool Desactive { get; }
            public string CodeCaisse { get; }
            public string Siret { get; }
            public string RaisonSociale { get; }

            public _contratAffiche(IEtablissementContratExterne contrat)
            {
                IdContrat = contrat.InstanceId;
                Desactive = contrat.Desactive;
                var caisse = contrat.CaisseExterne;
                CodeCaisse = caisse.Code;
                Siret = contrat.Siret;
                if(string.IsNullOrEmpty(Siret))
                {
                    Siret = caisse.Siret;
                }
                RaisonSociale = caisse.RaisonSociale;
            }
        }


        private static void _contratFormattingRow(object sender, RowLoadEventArgs e)
        {
            //Si on est sur une ligne de la grille, on attribut la propriété FontStrikeout
            if (e.Row.RowType == RowType.Record)
            {
                if ((e.Row.DataRow as _contratAffiche).Desactive)
                {
                    e.Row.RowStyle = new GridEXFormatStyle();
                    e.Row.RowStyle.FontStrikeout = TriState.True;
                }
                else
                    e.Row.RowStyle = null;
            }
        }

        #endregion

        #region Fonctions privées

        /// <summary>
        /// Visulaisation des caisses Urssaf/DGFiP
        /// </summary>
        /// <param name="owner"></param>
        public static void AfficheModale(PaieForm owner)
        {
            using (DesactivationCaissesUrssaf frmDesactivation = new DesactivationCaissesUrssaf(owner))
            {
                if (frmDesactivation == null || frmDesactivation.IsDisposed)
                    return;
                frmDesactivation.ShowDialog();
            }
        }

        private List<PaieGrille.Action> _ajouteActionsContrat()
        {
            return new List<PaieGrille.Action>
            {
                new PaieGrille.Action("Activer", null, "Activer la ou les caisses sélectionnés", _activerContrats, 70),
                new PaieGrille.Action("Désactiver", null, "Désactiver la ou les caisses sélectionnés", _desactiverContrats, 70)
            };
        }

        private void _initialiseGrille()
        {
            _grilleContrats.AllowEdit = InheritableBoolean.True;

            _grilleContrats.Actions = PaieGrille.PaieAction.Custom;
            _grilleContrats.AjouteActions = _ajouteActionsContrat;
            _grilleContrats.AddSelectorColumn();
            _grilleContrats.GroupByBoxVisible = false;

            _grilleContrats.ColumnAdd("CodeCaisse", "Code", 20, true);
            _grilleContrats.ColumnAdd("Siret", "Siret", 50, true);
            _grilleContrats.ColumnAdd("RaisonSociale", "Raison Sociale",null, true);

            _grilleContrats.FormattingRow += _contratFormattingRow;
        }

        private void _cbEtablissement_ValueChanged(object sender, EventArgs e)
        {
            _grilleContrats.DataSource = null;
            _cbEtablissement.MajTextBoxAssociees();
        }

        private void _remplitListe()
        {
            var etablissementBindingObject = _cbEtablissement.SelectedItem as EtablissementBindingObject;
            if (etablissementBindingObject != null)
            {
                var etablissement = etablissementBindingObject.EtablissementInstance;
                if(etablissement != null)
                {
                    var listeContrat = new List<_contratAffiche>();
                    foreach (var contrat in etablissement.EtablissementContratsExternes)
                    {
                        if (contrat.CaisseExterne.TypeOrganisme == AlteTra.Model.Dossier.TypeOrganismeEnum.Urssaf
                            || contrat.CaisseExterne.TypeOrganisme == AlteTra.Model.Dossier.TypeOrganismeEnum.DGFIP)
                        {
                            listeContrat.Add(new _contratAffiche(contrat));
                        }
                    }
                    _grilleContrats.DataSource = listeContrat;
                }
            }
        }

        private void _btAfficherCaissesUrssaf_Click(object sender, EventArgs e)
        {
            _remplitListe();
        }
        #endregion
        #endregion
    }
}
