/*
 * Modal entry form for the three Net entreprise declarant values (name, first name, SIRET), which
 * loads and saves them in one of two stores chosen by a constructor flag. With the flag set, the
 * values are read from the dossier manager's current company and written back to it inside a
 * transaction scope. Without it, they are read from and written to a layout dictionary in the
 * owner form's user settings document, stored under the form type that DSNEnvoi returns. The base
 * class's commit hook performs the save and reports success through DonneesModifiees, and any text
 * edit raises Updates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
    internal class FicheCoordonneesNetEntreprise_Saisie : PaieFicheModale, IFicheCoordonneesNetEntreprise
    {
        /// <summary>
        /// Set once by the constructor; true selects the company store, false the user settings
        /// store, for both loading and saving.
        /// </summary>
        private bool cooordNetEntrepriseDossier;
        /// <summary>
        /// Only assigned in settings mode; it stays null in company mode, which is why the commit
        /// checks the flag before touching it.
        /// </summary>
        Dictionary<string, object> dicLayout;
        private IContainer components;
        private PaieCollapsiblePanel _pnCoordonnnees;
        private PaiePanelNew _pnSaisiesCoordonnees;
        private PaieTextBox _tbNom;
        private PaieTextBox _tbPrenom;
        private PaiePanelNew _pnLabelsCoordonnees;
        private PaieLabelNew _lbNom;
        private PaieLabelNew _lbPrenom;
        private PaieTextBox _tbSiret;
        private PaieLabelNew _lbSiret;

        /// <summary>
        /// These public auto-properties are separate from the explicit interface members below,
        /// which read the text boxes, so the two give different values depending on the reference
        /// type used.
        /// </summary>
        public string SIRET { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }

        /// <summary>
        /// Chains with a null owner and false, so this instance uses the settings store.
        /// </summary>
        private FicheCoordonneesNetEntreprise_Saisie()
            : this(null, false)
        {
        }

        public FicheCoordonneesNetEntreprise_Saisie(PaieForm owner, bool coordonneesDossier)
            : base(PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
        {
            // Must run before initTextBox, which writes into the text boxes created here.
            InitializeComponent();
            Title = "Informations";
            this.Titre = "Coordonnées du déclarant Net entreprise";
            cooordNetEntrepriseDossier = coordonneesDossier;
            initTextBox();
        }

        private void initTextBox()
        {
            if (cooordNetEntrepriseDossier)
            {
                // With no current company, the three boxes keep their empty designer text.
                if (CurrentPaieMainManager.DossierManager.Societe != null)
                {
                    _tbNom.Text = CurrentPaieMainManager.DossierManager.Societe.DSNNetEntrepriseNom;
                    _tbPrenom.Text = CurrentPaieMainManager.DossierManager.Societe.DSNNetEntreprisePrenom;
                    _tbSiret.Text = CurrentPaieMainManager.DossierManager.Societe.DSNNetEntrepriseSiret;

                }
            }
            else
            {
                dicLayout = new Dictionary<string, object>();
                // The dictionary is passed by ref, so the following null check covers a null
                // coming back from the load.
                UserSettingsHelper.LoadFormLayout(PaieOwnerForm.UserSettingsDocument, DSNEnvoi.GetTypeFormEnvoi(), ref dicLayout);
                if (dicLayout != null)
                {
                    // A missing key leaves its box empty, and stored values are shown through
                    // ToString.
                    if (dicLayout.ContainsKey("NomNetEntreprises"))
                        this._tbNom.Text = dicLayout["NomNetEntreprises"].ToString();
                    if (dicLayout.ContainsKey("PrenomNetEntreprises"))
                        this._tbPrenom.Text = dicLayout["PrenomNetEntreprises"].ToString();
                    if (dicLayout.ContainsKey("SiretNetEntreprises"))
                        this._tbSiret.Text = dicLayout["SiretNetEntreprises"].ToString();
                }
            }


        }

        #region IFormCoordonneesDossier
        /// <summary>
        /// Explicit implementation that reads and writes the text boxes directly, so callers using
        /// the interface always see the current entry.
        /// </summary>
        string IFicheCoordonneesNetEntreprise.SIRET
        {
            get
            {
                return this._tbSiret.Text;
            }
            set { this._tbSiret.Text = value; }
        }

        string IFicheCoordonneesNetEntreprise.Nom
        {
            get
            {
                return this._tbNom.Text;
            }
            set { this._tbNom.Text = value; }
        }

        string IFicheCoordonneesNetEntreprise.Prenom
        {
            get
            {
                return this._tbPrenom.Text;
            }
            set { this._tbPrenom.Text = value; }
        }
        #endregion

        #region Net Entrepr，ー
        private void remplitCoordonneesDossierNetEntreprise()
        {
            if (CurrentPaieMainManager.DossierManager.Societe != null)
            {
                // Collects errors from the Commit call below; its content is not inspected here.
                Valdera.Kernel.Core.UbiErrorContainer uec = new Valdera.Kernel.Core.UbiErrorContainer();
                using (Valdera.Kernel.Meta.UbiTransactionScope uts = new Valdera.Kernel.Meta.UbiTransactionScope(CurrentPaieMainManager))
                {
                    CurrentPaieMainManager.DossierManager.Societe.DSNNetEntrepriseNom = this._tbNom.Text;
                    CurrentPaieMainManager.DossierManager.Societe.DSNNetEntreprisePrenom = this._tbPrenom.Text;
                    CurrentPaieMainManager.DossierManager.Societe.DSNNetEntrepriseSiret = this._tbSiret.Text;
                    // Commit runs inside the using block, so the three assignments are saved
                    // together in one transaction.
                    uts.Commit(uec, true);
                }
            }
        }
        #endregion

        public bool DonneesModifiees { get; private set; }

        /// <summary>
        /// Save hook: the company path always returns true, while the settings path returns false
        /// when no dictionary was loaded or when saving throws.
        /// </summary>
        protected override bool SpecificCommitTransaction()
        {
            // Reset first, so any return of false leaves the flag unset.
            this.DonneesModifiees = false;
            if (this.cooordNetEntrepriseDossier)
            {
                this.remplitCoordonneesDossierNetEntreprise();
                this.DonneesModifiees = true;
                return true;
            }
            try
            {               
                if (dicLayout != null)
                {
                    // Each key is updated when present and added otherwise, so other entries
                    // loaded with the layout are kept and written back unchanged.
                    if (dicLayout.ContainsKey("NomNetEntreprises"))
                        dicLayout["NomNetEntreprises"] = this._tbNom.Text;
                    else
                        dicLayout.Add("NomNetEntreprises", this._tbNom.Text);

                    if (dicLayout.ContainsKey("PrenomNetEntreprises"))
                        dicLayout["PrenomNetEntreprises"] = this._tbPrenom.Text;
                    else
                        dicLayout.Add("PrenomNetEntreprises", this._tbPrenom.Text);

                    if (dicLayout.ContainsKey("SiretNetEntreprises"))
                        dicLayout["SiretNetEntreprises"] = this._tbSiret.Text;
                    else
                        dicLayout.Add("SiretNetEntreprises", this._tbSiret.Text);
                    
                    // Writes the whole dictionary back under the same form type used when loading.
                    UserSettingsHelper.SaveFormLayout(PaieOwnerForm.UserSettingsDocument, DSNEnvoi.GetTypeFormEnvoi(), dicLayout);

                    this.DonneesModifiees = true;
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                // Any exception from the save is swallowed, and DonneesModifiees stays false.
                return false;
            }

        }

        #region Actions sur ・s composants
        private void _tbCoordonnees_TextChanged(object sender, System.EventArgs e)
        {
            // Shared handler for all three boxes, so an edit to any field marks the form as
            // modified.
            this.Updates = true;
        }

        #endregion


        #region Code g駸駻・automatiquement par l'environnement Windows Form

        /// <summary>
        /// Nettoyage des ressources utilis・s.
        /// </summary>
        /// <param name="disposing">true si les ressources g・ep・es doivent・re supprim・s, sinon false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, and the base class then releases its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Mノhodeポprend een charge pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette m・hode avec l'・iteur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._pnCoordonnnees = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesCoordonnees = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tbSiret = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbNom = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbPrenom = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._pnLabelsCoordonnees = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbSiret = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbNom = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbPrenom = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnCoordonnnees.PnContenu.SuspendLayout();
            this._pnCoordonnnees.SuspendLayout();
            this._pnSaisiesCoordonnees.SuspendLayout();
            this._pnLabelsCoordonnees.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnCoordonnnees);
            this.PnFicheContainer.Size = new System.Drawing.Size(546, 121);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(566, 121);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 121);
            this.PnActions.Size = new System.Drawing.Size(566, 50);
            // 
            // _pnCoordonnnees
            // 
            this._pnCoordonnnees.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnCoordonnnees.Location = new System.Drawing.Point(1, 1);
            this._pnCoordonnnees.Name = "_pnCoordonnnees";
            // 
            // _pnCoordonnnees.PnContenu
            // 
            this._pnCoordonnnees.PnContenu.Controls.Add(this._pnSaisiesCoordonnees);
            this._pnCoordonnnees.PnContenu.Controls.Add(this._pnLabelsCoordonnees);
            this._pnCoordonnnees.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnCoordonnnees.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnCoordonnnees.PnContenu.Name = "Contenu";
            this._pnCoordonnnees.PnContenu.Size = new System.Drawing.Size(543, 87);
            this._pnCoordonnnees.Size = new System.Drawing.Size(543, 117);
            this._pnCoordonnnees.TabIndex = 0;
            this._pnCoordonnnees.Titre = "Compte d\'envoi";
            // 
            // _pnSaisiesCoordonnees
            // 
            this._pnSaisiesCoordonnees.Controls.Add(this._tbSiret);
            this._pnSaisiesCoordonnees.Controls.Add(this._tbNom);
            this._pnSaisiesCoordonnees.Controls.Add(this._tbPrenom);
            this._pnSaisiesCoordonnees.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesCoordonnees.Location = new System.Drawing.Point(113, 0);
            this._pnSaisiesCoordonnees.Name = "_pnSaisiesCoordonnees";
            this._pnSaisiesCoordonnees.Size = new System.Drawing.Size(430, 87);
            this._pnSaisiesCoordonnees.TabIndex = 3;
            // 
            // _tbSiret
            // 
            this._tbSiret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbSiret.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbSiret.Location = new System.Drawing.Point(65, 55);
            this._tbSiret.Name = "_tbSiret";
            this._tbSiret.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbSiret.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbSiret.Size = new System.Drawing.Size(350, 22);
            this._tbSiret.TabIndex = 9;
            this._tbSiret.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._tbSiret.TextChanged += new System.EventHandler(this._tbCoordonnees_TextChanged);
            // 
            // _tbNom
            // 
            this._tbNom.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbNom.Location = new System.Drawing.Point(65, 5);
            this._tbNom.Name = "_tbNom";
            this._tbNom.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbNom.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbNom.Size = new System.Drawing.Size(350, 22);
            this._tbNom.TabIndex = 0;
            this._tbNom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._tbNom.TextChanged += new System.EventHandler(this._tbCoordonnees_TextChanged);
            // 
            // _tbPrenom
            // 
            this._tbPrenom.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbPrenom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbPrenom.Location = new System.Drawing.Point(65, 30);
            this._tbPrenom.Name = "_tbPrenom";
            this._tbPrenom.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbPrenom.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbPrenom.Size = new System.Drawing.Size(350, 22);
            this._tbPrenom.TabIndex = 1;
            this._tbPrenom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._tbPrenom.TextChanged += new System.EventHandler(this._tbCoordonnees_TextChanged);
            // 
            // _pnLabelsCoordonnees
            // 
            this._pnLabelsCoordonnees.Controls.Add(this._lbSiret);
            this._pnLabelsCoordonnees.Controls.Add(this._lbNom);
            this._pnLabelsCoordonnees.Controls.Add(this._lbPrenom);
            this._pnLabelsCoordonnees.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsCoordonnees.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsCoordonnees.Name = "_pnLabelsCoordonnees";
            this._pnLabelsCoordonnees.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._pnLabelsCoordonnees.Size = new System.Drawing.Size(113, 87);
            this._pnLabelsCoordonnees.TabIndex = 2;
            // 
            // _lbSiret
            // 
            this._lbSiret.AutoEllipsis = true;
            this._lbSiret.AutoSize = true;
            this._lbSiret.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbSiret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSiret.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSiret.Location = new System.Drawing.Point(13, 63);
            this._lbSiret.Name = "_lbSiret";
            this._lbSiret.Size = new System.Drawing.Size(40, 14);
            this._lbSiret.TabIndex = 6;
            this._lbSiret.Text = "SIRET";
            // 
            // _lbNom
            // 
            this._lbNom.AutoEllipsis = true;
            this._lbNom.AutoSize = true;
            this._lbNom.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbNom.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbNom.Location = new System.Drawing.Point(13, 10);
            this._lbNom.Name = "_lbNom";
            this._lbNom.Size = new System.Drawing.Size(32, 14);
            this._lbNom.TabIndex = 0;
            this._lbNom.Text = "Nom";
            // 
            // _lbPrenom
            // 
            this._lbPrenom.AutoEllipsis = true;
            this._lbPrenom.AutoSize = true;
            this._lbPrenom.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbPrenom.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPrenom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPrenom.Location = new System.Drawing.Point(13, 38);
            this._lbPrenom.Name = "_lbPrenom";
            this._lbPrenom.Size = new System.Drawing.Size(49, 14);
            this._lbPrenom.TabIndex = 1;
            this._lbPrenom.Text = "Prénom";
            // 
            // FicheCoordonneesNetEntreprise_Saisie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 231);
            this.Name = "FicheCoordonneesNetEntreprise_Saisie";
            this.Text = "DSIJCoordonnees_Saisie";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnCoordonnnees.PnContenu.ResumeLayout(false);
            this._pnCoordonnnees.ResumeLayout(false);
            this._pnSaisiesCoordonnees.ResumeLayout(false);
            this._pnSaisiesCoordonnees.PerformLayout();
            this._pnLabelsCoordonnees.ResumeLayout(false);
            this._pnLabelsCoordonnees.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
