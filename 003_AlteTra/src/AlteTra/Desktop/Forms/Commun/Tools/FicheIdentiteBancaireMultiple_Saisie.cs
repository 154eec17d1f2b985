/*
 * A modal entry form where the user picks where the bank details for one DSN bank-identity setting
 * come from: a payment type plus one of four sources (the main establishment, the employee's
 * establishment, a chosen establishment, or another bank). The constructor receives the setting
 * object and hands it to the IdentiteBancaire display control. On load, InitialiseControlsSaisie
 * fills the payment-type combo and checks the radio button that matches the setting, or applies
 * defaults when creating. Each radio or list change calls _afficheIdentiteBancaire to refresh the
 * displayed bank details and puts BindingSource into edit mode. On save, SpecificCommitTransaction
 * checks the choice and writes it back into the same setting object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using JetBrains.Annotations;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Report.BindingObjects;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal class FicheIdentiteBancaireMultiple_Saisie : PaieFicheModale
    {
        private System.ComponentModel.IContainer components;
        private PaieTextBox _tbBanqueRaisonSociale;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbBanque_ListeEtablissements;
        /// <summary>
        /// Display control for the bank details. Its AutreBanque holds the bank used by the "other
        /// bank" option, and that value is copied back into the setting on save.
        /// </summary>
        public DSN.Tools.DSNIdentiteBancaire_Visu IdentiteBancaire;
        private PaieRadioButton _rbBanque_AutreBanque;
        private PaieRadioButton _rbBanque_AutreEtablissement;
        private PaieRadioButton _rbBanque_EtablissementSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbBanque_EtablissementPrincipal;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew paieLabelNew1;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbTypeIdentification;

        private IAutreBanqueIndemniteMaladie _autreBanque { get { return CurrentPaieMainManager.DeclarationDSNManager.AutreBanqueIndemniteMaladie; } }
        /// <summary>
        /// Read from DossierManager on every access and shown when the main-establishment option is
        /// checked.
        /// </summary>
        private IEtablissement _etablissementPrincipal { get { return CurrentPaieMainManager.DossierManager.EtablissementPrincipal; } }
        /// <summary>
        /// The setting being edited. It is assigned once in the constructor and modified in place
        /// by SpecificCommitTransaction.
        /// </summary>
        private IParametrageDSNIdentiteBancaireSpecifique _identiteBancaireSpecifique { get; }
        /// <summary>
        /// In creation mode, true forces the IndemniteMaladie payment type and locks the combo.
        /// </summary>
        private bool _typePaiementSubrogationExiste { get; set; }
        /// <summary>
        /// When true, InitialiseControlsSaisie applies defaults instead of restoring the stored
        /// choice.
        /// </summary>
        private bool _creatingMode { get; set; }

        private FicheIdentiteBancaireMultiple_Saisie() : this(null, null, false, false)
        {
        }

        public FicheIdentiteBancaireMultiple_Saisie([CanBeNull]PaieForm owner, [CanBeNull]IParametrageDSNIdentiteBancaireSpecifique identiteBancaireSpecifique, bool typeIndemniteSubrogationExiste, bool creatingMode) : base(PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
        {
            // Must run first, because IdentiteBancaire is created there and the following lines
            // use it.
            InitializeComponent();
            _creatingMode = creatingMode;
            _typePaiementSubrogationExiste = typeIndemniteSubrogationExiste;
            // The stored other bank is copied into the display control so that the "other bank"
            // option shows it.
            IdentiteBancaire.AutreBanque = identiteBancaireSpecifique.AutreBanqueDSN;
            _identiteBancaireSpecifique = identiteBancaireSpecifique;
            IdentiteBancaire.SetIdentiteBancaireSpecifique(_identiteBancaireSpecifique);

            Title = "Identité bancaire";
            Titre = Title;
            // Makes typing in any nested PaieTextBox put BindingSource into edit mode.
            _ajouteTextChanged(this);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Checking a radio button inside InitialiseControlsSaisie raises its CheckedChanged
            // handler. That handler refreshes the display and sets DonneesModifiees.
            InitialiseControlsSaisie();
        }

        private void InitialiseControlsSaisie()
        {
            // Only these two payment types are offered. DisplayMember and ValueMember below point
            // at each item's Text and Value.
            var comboSource = new List<UbiEnumDataSourceItem>
            {
                new UbiEnumDataSourceItem(TypePaiementDSN.PaiementASP, PaieUbiquisHelper.GetLabelFromEnum(TypePaiementDSN.PaiementASP)),
                new UbiEnumDataSourceItem(TypePaiementDSN.IndemniteMaladie, PaieUbiquisHelper.GetLabelFromEnum(TypePaiementDSN.IndemniteMaladie)),
            };
            _cbTypeIdentification.DisplayMember = "Text";
            _cbTypeIdentification.ValueMember = "Value";
            _cbTypeIdentification.DataSource = comboSource;
            // The same relabelling happens in _cbTypeIdentification_SelectedIndexChanged when the
            // combo changes.
            if (_identiteBancaireSpecifique.TypePaiement == TypePaiementDSN.IndemniteMaladie)
            {
                _rbBanque_EtablissementSalarie.Text = "L'établissement déclaré";
            }
            // A new setting has no stored choice to restore. It gets a default payment type and
            // the main-establishment option, and the return skips the restore logic below.
            if (_creatingMode)
            {
                if (_typePaiementSubrogationExiste)
                {
                    // Text is set together with SelectedValue so the locked combo shows the forced
                    // label.
                    _cbTypeIdentification.SelectedValue = TypePaiementDSN.IndemniteMaladie;
                    _cbTypeIdentification.Text = PaieUbiquisHelper.GetLabelFromEnum(TypePaiementDSN.IndemniteMaladie);
                    _cbTypeIdentification.Enabled = false;
                }
                else
                {
                    _cbTypeIdentification.SelectedValue = TypePaiementDSN.PaiementASP;
                    _cbTypeIdentification.Text = PaieUbiquisHelper.GetLabelFromEnum(TypePaiementDSN.PaiementASP);
                }
                _rbBanque_EtablissementPrincipal.Checked = true;
                return;
            }
            // When editing, the payment type is restored and then locked.
            _cbTypeIdentification.SelectedValue = _identiteBancaireSpecifique.TypePaiement;
            _cbTypeIdentification.Enabled = false;
            // The flags are tested in priority order and the first true one decides the button. If
            // none is true, no button is checked.
            if (_identiteBancaireSpecifique.PrendreEtablissementPrincipal)
            {
                _rbBanque_EtablissementPrincipal.Checked = true;
            }
            else               if (_identiteBancaireSpecifique.PrendreEtablissementSalarie)
            {
                _rbBanque_EtablissementSalarie.Checked = true;
            }
            else             if (_identiteBancaireSpecifique.UI_PrendreEtablissementFixe)
            {
                _rbBanque_AutreEtablissement.Checked = true;
            }
            else              if (_identiteBancaireSpecifique.UI_PrendreAutreBanque)
            {
                _rbBanque_AutreBanque.Checked = true;
            }

            // The fixed establishment is looked up by primary key and selected in the list by its
            // InstanceId. If the lookup returns null, the list keeps no selection.
            if (_identiteBancaireSpecifique.IdEtablissementFixe.HasValue)
            {
                var etablissement = CurrentPaieMainManager.DossierManager.GetEtablissementByPK(_identiteBancaireSpecifique.IdEtablissementFixe.Value);
                if (etablissement != null)
                {
                    _cbBanque_ListeEtablissements.Value = etablissement.InstanceId;
                }
            }
        }
        /// <summary>
        /// Picks the source of the displayed details from the checked button. The main
        /// establishment passes the establishment object. The employee's establishment passes null.
        /// Another establishment passes the selected list item, or clears the display when nothing
        /// is selected. The other bank passes IdentiteBancaire.AutreBanque. If no button is
        /// checked, the display is cleared.
        /// </summary>
        private void _afficheIdentiteBancaire()
        {
            if (_rbBanque_EtablissementPrincipal.Checked)
            {
                FicheIdentiteBancaire_Visu.AfficheIdentiteBancaire(IdentiteBancaire, IFicheIdentiteBancaire_Helper.AffichageEnum.Etablissement, _etablissementPrincipal);
                return;
            }
            if (_rbBanque_EtablissementSalarie.Checked)
            {
                FicheIdentiteBancaire_Visu.AfficheIdentiteBancaire(IdentiteBancaire, IFicheIdentiteBancaire_Helper.AffichageEnum.EtablissementSalarie, null);
                return;
            }
            if (_rbBanque_AutreEtablissement.Checked)
            {
                if(_cbBanque_ListeEtablissements.SelectedItem != null)
                {
                    // If the selected item is not an EtablissementBindingObject, a null instance
                    // is passed.
                    var item = _cbBanque_ListeEtablissements.SelectedItem as EtablissementBindingObject;
                    FicheIdentiteBancaire_Visu.AfficheIdentiteBancaire(IdentiteBancaire, IFicheIdentiteBancaire_Helper.AffichageEnum.Etablissement, item?.EtablissementInstance);
                    return;
                }
                FicheIdentiteBancaire_Visu.VideIdentiteBancaire(IdentiteBancaire);
                return;
            }
            if (_rbBanque_AutreBanque.Checked)
            {
                FicheIdentiteBancaire_Visu.AfficheIdentiteBancaire(IdentiteBancaire, IFicheIdentiteBancaire_Helper.AffichageEnum.AutreBanque, IdentiteBancaire.AutreBanque);
                return;
            }
            FicheIdentiteBancaire_Visu.VideIdentiteBancaire(IdentiteBancaire);
        }
        /// <summary>
        /// Keeps the establishment list enabled only while its radio button is checked. It is
        /// called after binding completes and after the list loads, so the designer's disabled
        /// state follows the button.
        /// </summary>
        private void _setEnabledStatus(PaieRadioButton rb, PaieCBListe cb)
        {
            cb.Enabled = rb.Checked;
        }
        private void _rbBanque_AutreEtablissement_BindingComplete(object sender, EventArgs e)
        {
            _setEnabledStatus(_rbBanque_AutreEtablissement, _cbBanque_ListeEtablissements);
        }
        private void _cbBanque_ListeEtablissements_AfterLoad(object sender, EventArgs e)
        {
            _setEnabledStatus(_rbBanque_AutreEtablissement, _cbBanque_ListeEtablissements);
        }
        /// <summary>
        /// Walks the control tree depth-first. The children of a PaieTextBox are not visited.
        /// </summary>
        private void _ajouteTextChanged(Control control)
        {
            PaieTextBox tb = control as PaieTextBox;
            if (tb != null)
            {
                tb.TextChanged += tb_TextChanged;
            }
            else
            {
                foreach (Control c in control.Controls)
                {
                    _ajouteTextChanged(c);
                }
            }
        }
        private void tb_TextChanged(object sender, EventArgs e)
        {
            BindingSource.Edit();
        }
        /// <summary>
        /// Set by every radio CheckedChanged, including the programmatic checks made at load. It is
        /// never reset here, and list or combo changes do not set it.
        /// </summary>
        public bool DonneesModifiees { get; private set; }
        protected override bool SpecificCommitTransaction()
        {
            // With no payment type selected, saving is refused without a message.
            if (_cbTypeIdentification.SelectedValue == null)
            {
                return false;
            }
            if (_rbBanque_AutreEtablissement.Checked && !_cbBanque_ListeEtablissements.SelectedInstanceId.HasValue)
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez sélectionner un établissement.");
                return false;
            }
            if (_rbBanque_AutreBanque.Checked && IdentiteBancaire.AutreBanque == null)
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez créer une banque.");
                return false;
            }

            // All the source fields are reset before the one for the checked button is set, so at
            // most one remains set. For example, switching from the main establishment to
            // establishment 7 leaves PrendreEtablissementPrincipal false and IdEtablissementFixe
            // equal to 7. AutreBanqueDSN is only written when "other bank" is checked.
            _identiteBancaireSpecifique.PrendreEtablissementPrincipal = false;
            _identiteBancaireSpecifique.PrendreEtablissementSalarie = false;
            _identiteBancaireSpecifique.IdEtablissementFixe = null;
            // The cast relies on the null check above and on the combo source holding only
            // TypePaiementDSN values.
            _identiteBancaireSpecifique.TypePaiement = (TypePaiementDSN)_cbTypeIdentification.SelectedValue;
            if (_rbBanque_EtablissementPrincipal.Checked)
            {
                _identiteBancaireSpecifique.PrendreEtablissementPrincipal = true;
            }
            if (_rbBanque_EtablissementSalarie.Checked)
            {
                _identiteBancaireSpecifique.PrendreEtablissementSalarie = true;
            }
            if (_rbBanque_AutreEtablissement.Checked)
            {
                _identiteBancaireSpecifique.IdEtablissementFixe = _cbBanque_ListeEtablissements.SelectedInstanceId;
            }
            if (_rbBanque_AutreBanque.Checked)
            {
                _identiteBancaireSpecifique.AutreBanqueDSN = IdentiteBancaire.AutreBanque;
            }

            return true;
        }
        /// <summary>
        /// CheckedChanged fires both on the button being unchecked and on the new one being
        /// checked. A single user choice therefore refreshes the display twice, and the second call
        /// matches the final state.
        /// </summary>
        private void _rbBanque_EtablissementPrincipal_CheckedChanged(object sender, EventArgs e)
        {
            DonneesModifiees = true;
            _afficheIdentiteBancaire();
            BindingSource.Edit();
        }
        private void _rbBanque_EtablissementSalarie_CheckedChanged(object sender, EventArgs e)
        {
            DonneesModifiees = true;
            _afficheIdentiteBancaire();
            BindingSource.Edit();
        }
        /// <summary>
        /// Leaving this option disables the list and clears its selection. Coming back requires
        /// picking an establishment again, otherwise the save is refused.
        /// </summary>
        private void _rbBanque_AutreEtablissement_CheckedChanged(object sender, EventArgs e)
        {
            DonneesModifiees = true;
            if (_rbBanque_AutreEtablissement.Checked)
            {
                _cbBanque_ListeEtablissements.Enabled = true;
            }
            else
            {
                _cbBanque_ListeEtablissements.Enabled = false;
                _cbBanque_ListeEtablissements.SelectedIndex = -1;
            }
            _afficheIdentiteBancaire();
            BindingSource.Edit();
        }
        private void _rbBanque_AutreBanque_CheckedChanged(object sender, EventArgs e)
        {
            DonneesModifiees = true;
            _afficheIdentiteBancaire();
            BindingSource.Edit();
        }
        /// <summary>
        /// Refreshes the display for the newly selected establishment without setting
        /// DonneesModifiees.
        /// </summary>
        private void _cbBanque_ListeEtablissements_ValueChanged(object sender, EventArgs e)
        {
            _afficheIdentiteBancaire();
            BindingSource.Edit();
        }
        /// <summary>
        /// The relabelling goes only toward IndemniteMaladie. Choosing another type afterwards does
        /// not restore the original label.
        /// </summary>
        private void _cbTypeIdentification_SelectedIndexChanged(object sender, EventArgs e)
        {
            var combo = sender as PaieCBEnum;
            if (combo != null && (combo.SelectedValue as TypePaiementDSN?) == TypePaiementDSN.IndemniteMaladie)
            {
                _rbBanque_EtablissementSalarie.Text = "L'établissement déclaré";
            }

        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées, sinon false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components. They are disposed only on an explicit
            // dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbBanque_ListeEtablissements_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheIdentiteBancaireMultiple_Saisie));
            this._tbBanqueRaisonSociale = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbBanque_ListeEtablissements = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this.IdentiteBancaire = new AlteTra.Desktop.Forms.DSN.Tools.DSNIdentiteBancaire_Visu();
            this._rbBanque_AutreBanque = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbBanque_AutreEtablissement = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbBanque_EtablissementSalarie = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbBanque_EtablissementPrincipal = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this.paieLabelNew1 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbTypeIdentification = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbBanque_ListeEtablissements)).BeginInit();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._cbTypeIdentification);
            this.PnFicheContainer.Controls.Add(this.paieLabelNew1);
            this.PnFicheContainer.Controls.Add(this._tbBanqueRaisonSociale);
            this.PnFicheContainer.Controls.Add(this.IdentiteBancaire);
            this.PnFicheContainer.Controls.Add(this._cbBanque_ListeEtablissements);
            this.PnFicheContainer.Controls.Add(this._rbBanque_AutreBanque);
            this.PnFicheContainer.Controls.Add(this._rbBanque_AutreEtablissement);
            this.PnFicheContainer.Controls.Add(this._rbBanque_EtablissementSalarie);
            this.PnFicheContainer.Controls.Add(this._rbBanque_EtablissementPrincipal);
            this.PnFicheContainer.Size = new System.Drawing.Size(689, 189);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this.BtOK.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this.BtOK.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
            this.PnContenu.Size = new System.Drawing.Size(709, 189);
            this.PnActions.Location = new System.Drawing.Point(0, 189);
            this.PnActions.Size = new System.Drawing.Size(709, 50);

            // 
            // _tbBanqueRaisonSociale
            // 
            this._tbBanqueRaisonSociale.CbAssocie = this._cbBanque_ListeEtablissements;
            this._tbBanqueRaisonSociale.DecimalKeepZero = false;
            this._tbBanqueRaisonSociale.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbBanqueRaisonSociale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbBanqueRaisonSociale.Location = new System.Drawing.Point(118, 122);
            this._tbBanqueRaisonSociale.Name = "_tbBanqueRaisonSociale";
            this._tbBanqueRaisonSociale.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbBanqueRaisonSociale.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbBanqueRaisonSociale.ProprieteAssociee = "RaisonSociale";
            this._tbBanqueRaisonSociale.Size = new System.Drawing.Size(281, 22);
            this._tbBanqueRaisonSociale.TabIndex = 23;
            this._tbBanqueRaisonSociale.TbAssocie = null;
            this._tbBanqueRaisonSociale.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbBanque_ListeEtablissements
            // 
            this._cbBanque_ListeEtablissements.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbBanque_ListeEtablissements.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbBanque_ListeEtablissements.DataSourceExterne = null;
            _cbBanque_ListeEtablissements_DesignTimeLayout.LayoutString = resources.GetString("_cbBanque_ListeEtablissements_DesignTimeLayout.LayoutString");
            this._cbBanque_ListeEtablissements.DesignTimeLayout = _cbBanque_ListeEtablissements_DesignTimeLayout;
            this._cbBanque_ListeEtablissements.DisplayMember = "Label";
            this._cbBanque_ListeEtablissements.Enabled = false;
            this._cbBanque_ListeEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbBanque_ListeEtablissements.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._cbBanque_ListeEtablissements.Location = new System.Drawing.Point(32, 122);
            this._cbBanque_ListeEtablissements.Name = "_cbBanque_ListeEtablissements";
            this._cbBanque_ListeEtablissements.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbBanque_ListeEtablissements.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbBanque_ListeEtablissements.SelectedIndex = -1;
            this._cbBanque_ListeEtablissements.SelectedItem = null;
            this._cbBanque_ListeEtablissements.SelectInDataSource = true;
            this._cbBanque_ListeEtablissements.Size = new System.Drawing.Size(83, 22);
            this._cbBanque_ListeEtablissements.TabIndex = 22;
            this._cbBanque_ListeEtablissements.ValueMember = "InstanceId";
            this._cbBanque_ListeEtablissements.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbBanque_ListeEtablissements.ValueChanged += new System.EventHandler(this._cbBanque_ListeEtablissements_ValueChanged);
            // 
            // IdentiteBancaire
            // 
            this.IdentiteBancaire.AutreBanque = null;
            this.IdentiteBancaire.Location = new System.Drawing.Point(408, 34);
            this.IdentiteBancaire.Name = "IdentiteBancaire";
            this.IdentiteBancaire.Size = new System.Drawing.Size(270, 144);
            this.IdentiteBancaire.TabIndex = 21;
            // 
            // _rbBanque_AutreBanque
            // 
            this._rbBanque_AutreBanque.AutoSize = true;
            this._rbBanque_AutreBanque.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbBanque_AutreBanque.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._rbBanque_AutreBanque.Location = new System.Drawing.Point(15, 151);
            this._rbBanque_AutreBanque.Name = "_rbBanque_AutreBanque";
            this._rbBanque_AutreBanque.Size = new System.Drawing.Size(151, 18);
            this._rbBanque_AutreBanque.TabIndex = 19;
            this._rbBanque_AutreBanque.TabStop = true;
            this._rbBanque_AutreBanque.Text = "Autre identité bancaire";
            this._rbBanque_AutreBanque.UseVisualStyleBackColor = true;
            this._rbBanque_AutreBanque.CheckedChanged += new System.EventHandler(this._rbBanque_AutreBanque_CheckedChanged);
            // 
            // _rbBanque_AutreEtablissement
            // 
            this._rbBanque_AutreEtablissement.AutoSize = true;
            this._rbBanque_AutreEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbBanque_AutreEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._rbBanque_AutreEtablissement.Location = new System.Drawing.Point(15, 101);
            this._rbBanque_AutreEtablissement.Name = "_rbBanque_AutreEtablissement";
            this._rbBanque_AutreEtablissement.Size = new System.Drawing.Size(160, 18);
            this._rbBanque_AutreEtablissement.TabIndex = 18;
            this._rbBanque_AutreEtablissement.TabStop = true;
            this._rbBanque_AutreEtablissement.Text = "Un autre établissement :";
            this._rbBanque_AutreEtablissement.UseVisualStyleBackColor = true;
            this._rbBanque_AutreEtablissement.BindingComplete += new System.EventHandler(this._rbBanque_AutreEtablissement_BindingComplete);
            this._rbBanque_AutreEtablissement.CheckedChanged += new System.EventHandler(this._rbBanque_AutreEtablissement_CheckedChanged);
            // 
            // _rbBanque_EtablissementSalarie
            // 
            this._rbBanque_EtablissementSalarie.AutoSize = true;
            this._rbBanque_EtablissementSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbBanque_EtablissementSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._rbBanque_EtablissementSalarie.Location = new System.Drawing.Point(15, 77);
            this._rbBanque_EtablissementSalarie.Name = "_rbBanque_EtablissementSalarie";
            this._rbBanque_EtablissementSalarie.Size = new System.Drawing.Size(324, 18);
            this._rbBanque_EtablissementSalarie.TabIndex = 17;
            this._rbBanque_EtablissementSalarie.TabStop = true;
            this._rbBanque_EtablissementSalarie.Text = "L\'établissement auquel est rattaché le salarié concerné";
            this._rbBanque_EtablissementSalarie.UseVisualStyleBackColor = true;
            this._rbBanque_EtablissementSalarie.CheckedChanged += new System.EventHandler(this._rbBanque_EtablissementSalarie_CheckedChanged);
            // 
            // _rbBanque_EtablissementPrincipal
            // 
            this._rbBanque_EtablissementPrincipal.AutoSize = true;
            this._rbBanque_EtablissementPrincipal.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbBanque_EtablissementPrincipal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._rbBanque_EtablissementPrincipal.Location = new System.Drawing.Point(15, 53);
            this._rbBanque_EtablissementPrincipal.Name = "_rbBanque_EtablissementPrincipal";
            this._rbBanque_EtablissementPrincipal.Size = new System.Drawing.Size(156, 18);
            this._rbBanque_EtablissementPrincipal.TabIndex = 16;
            this._rbBanque_EtablissementPrincipal.TabStop = true;
            this._rbBanque_EtablissementPrincipal.Text = "L\'établissement principal";
            this._rbBanque_EtablissementPrincipal.UseVisualStyleBackColor = true;
            this._rbBanque_EtablissementPrincipal.CheckedChanged += new System.EventHandler(this._rbBanque_EtablissementPrincipal_CheckedChanged);
            // 
            // paieLabelNew1
            // 
            this.paieLabelNew1.AutoEllipsis = true;
            this.paieLabelNew1.AutoSize = true;
            this.paieLabelNew1.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.paieLabelNew1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.paieLabelNew1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this.paieLabelNew1.Location = new System.Drawing.Point(12, 22);
            this.paieLabelNew1.Name = "paieLabelNew1";
            this.paieLabelNew1.Size = new System.Drawing.Size(140, 14);
            this.paieLabelNew1.TabIndex = 24;
            this.paieLabelNew1.Text = "Type d\'identité bancaire";
            // 
            // _cbTypeIdentification
            // 
            this._cbTypeIdentification.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbTypeIdentification.EnumDatasource = null;
            this._cbTypeIdentification.FilterEnumDataSource = null;
            this._cbTypeIdentification.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbTypeIdentification.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbTypeIdentification.Location = new System.Drawing.Point(167, 17);
            this._cbTypeIdentification.Name = "_cbTypeIdentification";
            this._cbTypeIdentification.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this._cbTypeIdentification.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbTypeIdentification.SelectInDataSource = true;
            this._cbTypeIdentification.Size = new System.Drawing.Size(232, 22);
            this._cbTypeIdentification.TabIndex = 10;
            this._cbTypeIdentification.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._cbTypeIdentification.SelectedIndexChanged += new System.EventHandler(this._cbTypeIdentification_SelectedIndexChanged);
            // 
            // FicheIdentiteBancaireMultiple_Saisie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 299);
            this.Name = "FicheIdentiteBancaireMultiple_Saisie";
            this.Text = "Identité bancaire";
            this.PnFicheContainer.ResumeLayout(false);
            this.PnFicheContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbBanque_ListeEtablissements)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
