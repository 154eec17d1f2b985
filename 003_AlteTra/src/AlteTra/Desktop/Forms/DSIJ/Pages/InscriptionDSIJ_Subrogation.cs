/*
 * A payroll page where the user chooses who receives payment under subrogation: the main
 * establishment, the employee's establishment, or another establishment picked from a list. The
 * three radio buttons and the list are bound to a
 * ParametrageDSIJDestinataireReglementBindingObject, and OnLoad selects its single record and puts
 * it into edit mode. Each radio or list change calls _afficheCoordonneesDestinataire, which
 * refreshes the read-only address panel. The constructor also registers that method as
 * AfterDesignPage.
 */
using System;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.DSIJ.Tools;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    internal class InscriptionDSIJ_Subrogation : PaieMultiPage_Page
    {
        #region Composants

        private System.ComponentModel.IContainer components = null;
        private PaieCollapsiblePanel _pnSubrogation;
        private PaieCBListe _cbDestinataire_ListeEtablissements;
        private PaieRadioButton _rbDestinataire_EtablissementSalarie;
        private PaieRadioButton _rbDestinataire_AutreEtablissement;
        private PaieRadioButton _rbDestinataire_EtablissementPrincipal;
        private PaieLabelNew _lbDestinataire;
        private AlteTra.Desktop.Forms.Commun.Tools.FicheCoordonnees_Visu _coordonneesDestinataire;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds the radio buttons' Checked state to PrendreEtablissementPrincipal,
        /// PrendreEtablissementSalarie and UI_PrendreEtablissementFixe. It binds the list's Value
        /// to IdEtablissementFixe, keyed by InstanceId. Layout stays suspended until all controls
        /// are added.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout _cbDestinataire_ListeEtablissements_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InscriptionDSIJ_Subrogation));
            this._pnSubrogation = new PaieCollapsiblePanel();
            this._coordonneesDestinataire = new AlteTra.Desktop.Forms.Commun.Tools.FicheCoordonnees_Visu();
            this._cbDestinataire_ListeEtablissements = new PaieCBListe();
            this._rbDestinataire_EtablissementSalarie = new PaieRadioButton();
            this._rbDestinataire_AutreEtablissement = new PaieRadioButton();
            this._rbDestinataire_EtablissementPrincipal = new PaieRadioButton();
            this._lbDestinataire = new PaieLabelNew();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._pnSubrogation.PnContenu.SuspendLayout();
            this._pnSubrogation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbDestinataire_ListeEtablissements)).BeginInit();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(ParametrageDSIJDestinataireReglementBindingObject);
            this.BindingSource.DataSourceType = typeof(ParametrageDSIJDestinataireReglementBindingObject);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._pnSubrogation);
            this.PanelContenuFiche.Size = new System.Drawing.Size(730, 296);
            // 
            // _pnSubrogation
            // 
            this._pnSubrogation.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnSubrogation.Location = new System.Drawing.Point(0, 0);
            this._pnSubrogation.Name = "_pnSubrogation";
            // 
            // _pnSubrogation.Contenu
            // 
            this._pnSubrogation.PnContenu.Controls.Add(this._coordonneesDestinataire);
            this._pnSubrogation.PnContenu.Controls.Add(this._cbDestinataire_ListeEtablissements);
            this._pnSubrogation.PnContenu.Controls.Add(this._rbDestinataire_EtablissementSalarie);
            this._pnSubrogation.PnContenu.Controls.Add(this._rbDestinataire_AutreEtablissement);
            this._pnSubrogation.PnContenu.Controls.Add(this._rbDestinataire_EtablissementPrincipal);
            this._pnSubrogation.PnContenu.Controls.Add(this._lbDestinataire);
            this._pnSubrogation.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSubrogation.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnSubrogation.PnContenu.Name = "Contenu";
            this._pnSubrogation.PnContenu.Size = new System.Drawing.Size(730, 154);
            this._pnSubrogation.Size = new System.Drawing.Size(730, 184);
            this._pnSubrogation.TabIndex = 0;
            this._pnSubrogation.Titre = "Subrogation";
            // 
            // _coordonneesDestinataire
            // 
            this._coordonneesDestinataire.Location = new System.Drawing.Point(440, 8);
            this._coordonneesDestinataire.Name = "_coordonneesDestinataire";
            this._coordonneesDestinataire.Size = new System.Drawing.Size(281, 144);
            this._coordonneesDestinataire.TabIndex = 16;
            // 
            // _cbDestinataire_ListeEtablissements
            // 
            this._cbDestinataire_ListeEtablissements.Classe = PaieCBListe.ClasseType.Etablissement;
            this._cbDestinataire_ListeEtablissements.CustomStyle = PaieCBListe.PaieStyle.None;
            this._cbDestinataire_ListeEtablissements.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdEtablissementFixe", true));
            _cbDestinataire_ListeEtablissements_DesignTimeLayout.LayoutString = resources.GetString("_cbDestinataire_ListeEtablissements_DesignTimeLayout.LayoutString");
            this._cbDestinataire_ListeEtablissements.DesignTimeLayout = _cbDestinataire_ListeEtablissements_DesignTimeLayout;
            this._cbDestinataire_ListeEtablissements.DisplayMember = "Label";
            this._cbDestinataire_ListeEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbDestinataire_ListeEtablissements.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._cbDestinataire_ListeEtablissements.Location = new System.Drawing.Point(68, 104);
            this._cbDestinataire_ListeEtablissements.Name = "_cbDestinataire_ListeEtablissements";
            this._cbDestinataire_ListeEtablissements.ProprieteAffichee = PaieCBListe.ProprieteType.CodeLibelle;
            this._cbDestinataire_ListeEtablissements.SelectedIndex = -1;
            this._cbDestinataire_ListeEtablissements.SelectedItem = null;
            this._cbDestinataire_ListeEtablissements.Size = new System.Drawing.Size(357, 22);
            this._cbDestinataire_ListeEtablissements.TabIndex = 15;
            this._cbDestinataire_ListeEtablissements.ValueMember = "InstanceId";
            this._cbDestinataire_ListeEtablissements.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this._cbDestinataire_ListeEtablissements.ValueChanged += new System.EventHandler(this._cbDestinataire_ListeEtablissements_ValueChanged);
            // 
            // _rbDestinataire_EtablissementSalarie
            // 
            this._rbDestinataire_EtablissementSalarie.AutoSize = true;
            this._rbDestinataire_EtablissementSalarie.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "PrendreEtablissementSalarie", true));
            this._rbDestinataire_EtablissementSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbDestinataire_EtablissementSalarie.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._rbDestinataire_EtablissementSalarie.Location = new System.Drawing.Point(50, 63);
            this._rbDestinataire_EtablissementSalarie.Name = "_rbDestinataire_EtablissementSalarie";
            this._rbDestinataire_EtablissementSalarie.Size = new System.Drawing.Size(269, 18);
            this._rbDestinataire_EtablissementSalarie.TabIndex = 13;
            this._rbDestinataire_EtablissementSalarie.TabStop = true;
            this._rbDestinataire_EtablissementSalarie.Text = "L'établissement auquel est rattaché le salarié";
            this._rbDestinataire_EtablissementSalarie.UseVisualStyleBackColor = true;
            this._rbDestinataire_EtablissementSalarie.CheckedChanged += new System.EventHandler(this._rbDestinataire_EtablissementSalarie_CheckedChanged);
            // 
            // _rbDestinataire_AutreEtablissement
            // 
            this._rbDestinataire_AutreEtablissement.AutoSize = true;
            this._rbDestinataire_AutreEtablissement.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "UI_PrendreEtablissementFixe", true));
            this._rbDestinataire_AutreEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbDestinataire_AutreEtablissement.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._rbDestinataire_AutreEtablissement.Location = new System.Drawing.Point(50, 87);
            this._rbDestinataire_AutreEtablissement.Name = "_rbDestinataire_AutreEtablissement";
            this._rbDestinataire_AutreEtablissement.Size = new System.Drawing.Size(160, 18);
            this._rbDestinataire_AutreEtablissement.TabIndex = 14;
            this._rbDestinataire_AutreEtablissement.TabStop = true;
            this._rbDestinataire_AutreEtablissement.Text = "Un autre établissement :";
            this._rbDestinataire_AutreEtablissement.UseVisualStyleBackColor = true;
            this._rbDestinataire_AutreEtablissement.CheckedChanged += new System.EventHandler(this._rbDestinataire_AutreEtablissement_CheckedChanged);
            // 
            // _rbDestinataire_EtablissementPrincipal
            // 
            this._rbDestinataire_EtablissementPrincipal.AutoSize = true;
            this._rbDestinataire_EtablissementPrincipal.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "PrendreEtablissementPrincipal", true));
            this._rbDestinataire_EtablissementPrincipal.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbDestinataire_EtablissementPrincipal.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._rbDestinataire_EtablissementPrincipal.Location = new System.Drawing.Point(50, 39);
            this._rbDestinataire_EtablissementPrincipal.Name = "_rbDestinataire_EtablissementPrincipal";
            this._rbDestinataire_EtablissementPrincipal.Size = new System.Drawing.Size(156, 18);
            this._rbDestinataire_EtablissementPrincipal.TabIndex = 12;
            this._rbDestinataire_EtablissementPrincipal.TabStop = true;
            this._rbDestinataire_EtablissementPrincipal.Text = "L'établissement principal";
            this._rbDestinataire_EtablissementPrincipal.UseVisualStyleBackColor = true;
            this._rbDestinataire_EtablissementPrincipal.CheckedChanged += new System.EventHandler(this._rbDestinataire_EtablissementPrincipal_CheckedChanged);
            // 
            // _lbDestinataire
            // 
            this._lbDestinataire.AutoSize = true;
            this._lbDestinataire.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbDestinataire.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDestinataire.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbDestinataire.Location = new System.Drawing.Point(19, 12);
            this._lbDestinataire.Name = "_lbDestinataire";
            this._lbDestinataire.Size = new System.Drawing.Size(328, 14);
            this._lbDestinataire.TabIndex = 11;
            this._lbDestinataire.Text = "En cas de subrogation, qui est destinataire du règlement ?";
            // 
            // InscriptionDSIJ_Subrogation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "InscriptionDSIJ_Subrogation";
            this.Size = new System.Drawing.Size(730, 296);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._pnSubrogation.PnContenu.ResumeLayout(false);
            this._pnSubrogation.PnContenu.PerformLayout();
            this._pnSubrogation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbDestinataire_ListeEtablissements)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region PaieSheet_Page

        public override string Titre
		{
			get
			{
				return "Subrogation";
			}
		}

        #endregion

        #region Constructeur

        public InscriptionDSIJ_Subrogation()
		{
			InitializeComponent() ;
            // Set after InitializeComponent because the address control exists only once the
            // designer code has run.
            this._coordonneesDestinataire.TypeCoordonnees = "Destinataire";
            // Registers the refresh so the address panel is filled once the page is laid out, not
            // only when a control changes.
            this.AfterDesignPage = _afficheCoordonneesDestinataire;
        }

        #endregion

        #region Accesseur interne

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The record is selected before AutoEdit so that edit mode applies to the loaded
            // singleton.
            this.BindingSource.SelectSingleton();
            this.BindingSource.AutoEdit();
        }
        private AlteTra.Model.Dossier.IEtablissement _etablissementPrincipal
        {
            get
            {
                return this.CurrentPaieMainManager.DossierManager.EtablissementPrincipal;
            }
        }

        private AlteTra.Model.Dossier.IEtablissement _getEtablissement(System.Guid idEtablissement)
        {
            return this.CurrentPaieMainManager.DossierManager.GetEtablissementByPK(idEtablissement);
        }
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Exits while no main manager is available, because both establishment lookups go through
        /// it. The branches follow the checked radio button. With none checked, the panel is left
        /// as it was.
        /// </summary>
        private void _afficheCoordonneesDestinataire()
        {
            if (this.CurrentPaieMainManager == null)
                return;

            if (this._rbDestinataire_EtablissementPrincipal.Checked)
                FicheCoordonnees_Visu.AfficheCoordonnees(this._coordonneesDestinataire, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, this._etablissementPrincipal);
            else if (this._rbDestinataire_AutreEtablissement.Checked)
            {
                // SelectedInstanceId is nullable; with no establishment chosen yet, the panel is
                // cleared instead of showing a lookup result.
                if (this._cbDestinataire_ListeEtablissements.SelectedInstanceId != null)
                    FicheCoordonnees_Visu.AfficheCoordonnees(this._coordonneesDestinataire, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, this._getEtablissement((Guid)this._cbDestinataire_ListeEtablissements.SelectedInstanceId));
                else
                    FicheCoordonnees_Visu.VideCoordonnees(this._coordonneesDestinataire);
            }
            else if (this._rbDestinataire_EtablissementSalarie.Checked)
                FicheCoordonnees_Visu.AfficheCoordonnees(this._coordonneesDestinataire, IFicheCoordonnees_Helper.AffichageEnum.EtablissementSalarie, null);
        }

        #endregion

        #region Event Handlers
        private void _rbDestinataire_EtablissementPrincipal_CheckedChanged(object sender, EventArgs e)
        {
            this._afficheCoordonneesDestinataire();
        }

        private void _rbDestinataire_EtablissementSalarie_CheckedChanged(object sender, EventArgs e)
        {
            this._afficheCoordonneesDestinataire();
        }

        /// <summary>
        /// Leaving "another establishment" disables the list and clears its selection, so a stale
        /// choice is not kept on screen. The panel is then refreshed for whichever option is now
        /// checked.
        /// </summary>
        private void _rbDestinataire_AutreEtablissement_CheckedChanged(object sender, EventArgs e)
        {
            if (this._rbDestinataire_AutreEtablissement.Checked)
            {
                this._cbDestinataire_ListeEtablissements.Enabled = true;
            }
            else
            {
                this._cbDestinataire_ListeEtablissements.Enabled = false;
                this._cbDestinataire_ListeEtablissements.SelectedIndex = -1;
            }
            this._afficheCoordonneesDestinataire();
        }

        /// <summary>
        /// A new pick in the list refreshes the panel with that establishment's details.
        /// </summary>
        private void _cbDestinataire_ListeEtablissements_ValueChanged(object sender, EventArgs e)
        {
            this._afficheCoordonneesDestinataire();
        }

        #endregion
    }
}
