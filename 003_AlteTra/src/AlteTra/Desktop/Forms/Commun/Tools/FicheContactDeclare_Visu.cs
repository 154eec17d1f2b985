/*
 * A WinForms control that shows one declared contact (name, email, phone, fax) and opens the
 * FicheCoordonnees_Saisie dialog to create or edit it. Callers bind it through the static
 * AfficheCoordonnees, which picks a fill method from the display kind. Each fill method resets the
 * state through _resetInfos, then hands the control, as an IFicheCoordonnees, to
 * IFicheCoordonnees_Helper. The explicit interface setters store each value and call
 * _remplitLabels, so any value written through them redraws the labels at once. A non-empty
 * _message replaces the contact fields in the labels. The static caller form is shared by every
 * instance and is refreshed after the edit button's dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model;
using AlteTra.Model.Dossier;
using AlteTra.Model.Outils;
using AlteTra.Model.Declarations;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    /// <summary>
    /// Implements IFicheCoordonnees so the shared helper can read and fill it; only the contact
    /// members keep data, and the address members are inert.
    /// </summary>
    internal class FicheContactDeclare_Visu : PaieUserControl, IFicheCoordonnees
    {
        #region Constantes
        /// <summary>
        /// Vignette keeps the constructor colours: the border colour outside and white inside.
        /// Transparent makes both take the parent's background in _designVisu.
        /// </summary>
        public enum PaieStyle
        {
            Vignette = 0,
            Transparent = 1
        }
        #endregion

        #region Fields

        /// <summary>
        /// Static, so it is shared by every instance. The last AfficheCoordonnees call on any
        /// instance sets it, and a click on any instance's edit button refreshes that form.
        /// </summary>
        private static ParametrageDSN_Declaration parametrageDSN_DeclarationForm;
        PaieStyle _customStyle = PaieStyle.Vignette;

        /// <summary>
        /// When true, _resetInfos hides the edit button whatever the parent form's open mode.
        /// </summary>
        public Boolean ReadOnly = false;
        /// <summary>
        /// When null or empty, _remplitLabels shows the contact fields; otherwise this text goes in
        /// the name label and the other labels are blanked.
        /// </summary>
        private String _message;
        private String _codePostal;
        private String _ville;
        private CiviliteEnum _civilite;
        private String _nom;
        private String _prenom;
        private String _email;
        private String _telephone;
        private String _fax;
        private bool _toutEtablissement;
        private UbiList<IEtablissement> _etablissements;
        private bool _actif;
        private IFicheCoordonnees_Helper.AffichageEnum _affichage;
        private bool _toutTypeContactDeclare;
        private string _typesContactsDeclarer;
        /// <summary>
        /// Set only by the establishment overload of _remplitInfos.
        /// </summary>
        private IEtablissement _etablissement;
        /// <summary>
        /// Object last bound by AfficheCoordonnees; Modifier passes it to the dialog.
        /// </summary>
        private IPaieTransactable _paieTransactable;

        /// <summary>
        /// Invoked by Modifier and Creer only when the dialog reports modified data, and only if a
        /// handler is assigned.
        /// </summary>
        public AfterSubmitDelegate AfterSubmit;

        private IContainer components;
        private PaiePanelNew _pnInner;
        public PaiePanelNew pnMain;
        private PaieButton _btModifier;
        private PaieLabelNew _lbFax;
        private PaieLabelNew _lbTelephone;
        private PaieLabelNew _lbEmail;
        private PaieLabelNew _lbNom;
        public PaiePanelNew pnTypePanel;
        private PaieLabelNew _lbTypeCoordonnees;
        #endregion

        #region Properties
        /// <summary>
        /// Cache le background du controle. Obligatoire pour un controle UserControl.
        /// </summary>
        ///
        [Browsable(false)]
        public override Color BackColor
        {
            // Hidden from the property grid, and ShouldSerializeBackColor returns false so the
            // designer never writes it; colours come only from the constructor and _designVisu at
            // run time.
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        /// <summary>
        /// Méthode appelée par la VS.net pour savoir si la propriété BackColor doit être serialisé.
        /// </summary>
        /// <returns>False afin que le serialize ne s'applique pas pour cette propriété.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeBackColor()
        {
            return false;
        }

        [Browsable(false)]
        public new Padding Padding
        {
            get
            {
                return base.Padding;
            }
            set
            {
                base.Padding = value;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializePadding()
        {
            // Touts les designers sont cassés avec cette propriété Padding.
            return false;
        }

        [Browsable(false)]
        public new Size Size
        {
            // Le control UserControl a une propriété Size non overridable et on ne veut pas que celle-ci s'applique.
            get { return base.Size; }
            set { base.Size = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeSize()
        {
            // La propriété Padding est cassée avec cette propriété.
            return false;
        }
        #endregion

        /// <summary>
        /// Reapplies the style once the controls are loaded, so a Transparent control takes the
        /// parent's colour as it is at that point.
        /// </summary>
        public override void LoadControls()
        {
            base.LoadControls();
            _designVisu();
        }

        /// <summary>
        /// Récupère ou modifie le style à appliquer à la couleur par défaut de l'arrière plan des coordonnees.
        /// </summary>
        /// <value>
        /// Le style à appliquer à la couleur par défaut de l'arrière plan des coordonnees
        /// </value>
        [Category("Paie Configuration")]
        [DefaultValue(PaieStyle.Vignette)]
        [Description("Style Paie à appliquer aux coordonnées.")]
        public PaieStyle CustomStyle
        {
            get { return _customStyle; }
            set
            {
                _customStyle = value;
                _designVisu();
            }
        }

        /// <summary>
        /// Does nothing in the designer. Only Transparent changes colours, so setting Vignette
        /// after Transparent leaves the current colours in place.
        /// </summary>
        private void _designVisu()
        {
            if (DesignMode)
                return;

            if (CustomStyle == PaieStyle.Transparent)
            {
                BackColor = CstColors.GetParentBackColor(this);
                _pnInner.BackColor = BackColor;
            }
        }

        #region Membres de IFicheCoordonnees

        /// <summary>
        /// The address members return null and ignore writes, so whatever the helper writes to them
        /// is dropped.
        /// </summary>
        string IFicheCoordonnees.RaisonSociale
        {
            get { return null; }
            set { }
        }

        string IFicheCoordonnees.NumeroVoie
        {
            get { return null; }
            set { }
        }

        string IFicheCoordonnees.Complement
        {
            get { return null; }
            set { }
        }

        string IFicheCoordonnees.CodePostal
        {
            get { return null; }
            set { }
        }

        string IFicheCoordonnees.Ville
        {
            get { return null; }
            set { }
        }

        string IFicheCoordonnees.BureauDistributeur
        {
            get { return null; }
            set { }
        }

        Guid? IFicheCoordonnees.IdPays
        {
            get { return null; }
            set { }
        }

        string IFicheCoordonnees.CodeDistributionEtranger
        {
            get { return null; }
            set { }
        }


        string IFicheCoordonnees.SIRET
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Unlike the other contact setters, this one does not call _remplitLabels; a new civility
        /// shows only at the next label refresh.
        /// </summary>
        CiviliteEnum IFicheCoordonnees.Civilite
        {
            get
            {
                return _civilite;
            }
            set
            {
                _civilite = value;
            }
        }

        /// <summary>
        /// Each contact setter stores its value, then redraws all four labels. Filling n fields
        /// redraws n times, and the last redraw leaves the final text.
        /// </summary>
        string IFicheCoordonnees.Nom
        {
            get
            {
                return _nom;
            }
            set
            {
                _nom = value;
                _remplitLabels();
            }
        }

        string IFicheCoordonnees.Prenom
        {
            get
            {
                return _prenom;
            }
            set
            {
                _prenom = value;
                _remplitLabels();
            }
        }

        string IFicheCoordonnees.Qualite
        {
            get { return null; }
            set { }
        }

        string IFicheCoordonnees.DomaineIntervention
        {
            get { return null; }
            set { }
        }

        string IFicheCoordonnees.Email
        {
            get
            {
                return _email;
            }
            set
            {
                _email = value;
                _remplitLabels();
            }
        }

        string IFicheCoordonnees.Telephone
        {
            get
            {
                return _telephone;
            }
            set
            {
                _telephone = value;
                _remplitLabels();
            }
        }

        string IFicheCoordonnees.Fax
        {
            get
            {
                return _fax;
            }
            set
            {
                _fax = value;
                _remplitLabels();
            }
        }

        /// <summary>
        /// These flags and lists are never shown, but setting them still redraws the labels.
        /// </summary>
        bool IFicheCoordonnees.ToutEtablissement
        {
            get
            {
                return _toutEtablissement;
            }
            set
            {
                _toutEtablissement = value;
                _remplitLabels();
            }
        }

        Valdera.Kernel.Collections.UbiList<AlteTra.Model.Dossier.IEtablissement> IFicheCoordonnees.Etablissements
        {
            get
            {
                return _etablissements;
            }
            set
            {
                _etablissements = value;
                _remplitLabels();
            }
        }

        bool IFicheCoordonnees.Active
        {
            get
            {
                return _actif;
            }
            set
            {
                _actif = value;
                _remplitLabels();
            }
        }

        /// <summary>
        /// Defaults to DADS, which is not AutreContactDeclare, so the labels include civility and
        /// fax. A subclass returning AutreContactDeclare drops both. The value is also passed to
        /// the helper when filling from an establishment.
        /// </summary>
        protected virtual TypeDeclarationEnum TypeDeclaration
        {
            get { return TypeDeclarationEnum.DADS; }
        }

        bool IFicheCoordonnees.ToutTypeContactDeclare
        {
            get { return _toutTypeContactDeclare; }
            set
            {
                _toutTypeContactDeclare = value;
                _remplitLabels();
            }
        }

        string IFicheCoordonnees.TypesContactsDeclares
        {
            get { return _typesContactsDeclarer; }
            set
            {
                _typesContactsDeclarer = value;
                _remplitLabels();
            }
        }

        /// <summary>
        /// Queries the main manager on every read. The as cast gives null when the query returns
        /// null or an object of another type.
        /// </summary>
        private ITiersDeclarant _tiersDeclarant
        {
            get
            {
                return CurrentPaieMainManager.GetFirstQuery(CstTiersDeclarant.InstanceName) as ITiersDeclarant;
            }
        }

        private IAutreContactDeclareCRM _autreContactDeclareCRM
        {
            get
            {
                return CurrentPaieMainManager.GetFirstQuery(CstAutreContactDeclareCRM.InstanceName) as IAutreContactDeclareCRM;
            }
        }

        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        public FicheContactDeclare_Visu()
        {
            // The outer colour plus the 1,1,2,2 padding set in InitializeComponent leaves a thin
            // border around the white inner panel.
            InitializeComponent();

            this.BackColor = CstColors.BordureZonesConteneur;
            this._pnInner.BackColor = Color.White;
        }


        /// <summary>
        /// Reloads the display from the contact returned by the _autreContactDeclareCRM query at
        /// call time.
        /// </summary>
        private void RemplitAutreContactDeclareCRM(FicheCoordonnees_Saisie saisie)
        {
            RemplitInfos(_autreContactDeclareCRM);
        }

        /// <summary>
        /// Permet d'afficher la boîte de dialogue sous forme de dialogue modal
        /// </summary>
        public bool Modifier(IPaieTransactable itemModifier = null, bool creerNouveauItem = false)
        {
            // Opens the dialog in AutreContactDeclare / ContactDeclare mode with the bound object,
            // this control's runtime type, the creation flag and the item to edit. ShowDialog
            // blocks until the dialog closes, and using disposes the dialog before the result is
            // returned.
            using (FicheCoordonnees_Saisie saisie = new FicheCoordonnees_Saisie(PaieParentForm, TypeDeclarationEnum.AutreContactDeclare, IFicheCoordonnees_Helper.AffichageEnum.ContactDeclare, _paieTransactable, GetType(), creerNouveauItem, itemModifier))
            {
                saisie.ShowDialog();

                if (saisie.DonneesModifiees && AfterSubmit != null)
                    this.AfterSubmit.Invoke();

                return saisie.DonneesModifiees;
            }
        }

        public bool Creer(IFicheCoordonnees_Helper.AffichageEnum typeAffichage)
        {
            // Only ContactDeclare opens a dialog; any other kind returns false without doing
            // anything.
            bool retour = false;
            if (typeAffichage == IFicheCoordonnees_Helper.AffichageEnum.ContactDeclare)
            {
                // Clears the fields first. The dialog then gets no bound object and the creation
                // flag set to true.
                IFicheCoordonnees_Helper.ResetInfos(this);
                using (FicheCoordonnees_Saisie saisie = new FicheCoordonnees_Saisie(PaieParentForm, TypeDeclarationEnum.AutreContactDeclare, typeAffichage, null, GetType(), true, null))
                {
                    saisie.ShowDialog();

                    if (saisie.DonneesModifiees && AfterSubmit != null)
                        this.AfterSubmit.Invoke();

                    retour = saisie.DonneesModifiees;
                }
            }
            return retour;
        }

        /// <summary>
        /// Permet d'afficher la boîte de dialogue. Il faut surcharger cette méthode pour permettre l'édition.
        /// </summary>
        private void _btModifier_Click(object sender, EventArgs e)
        {
            // Runs after the modal dialog closes and refreshes the caller form's contact list
            // whether or not anything changed.
            Modifier();
            if (parametrageDSN_DeclarationForm != null)
            {
                parametrageDSN_DeclarationForm.RafraichirListeContactsDeclares();
            }
        }

        private void _resetInfos()
        {
            // The button is shown only when the control is not ReadOnly, has a parent form, and
            // that form is not in consultation mode. The text is set back to "Modifier ..."
            // because a previous fill may have changed it to "Créer ...".
            if (!ReadOnly && PaieParentForm != null && PaieParentForm.OpenMode != Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.CONSULTATION)
            {
                _btModifier.Visible = true;
                _btModifier.Text = @"Modifier ...";
            }
            else
            {
                _btModifier.Visible = false;
            }

            // Cleared before the helper reset, so any label redraw it causes shows the fields and
            // not an old message.
            _message = null;

            IFicheCoordonnees_Helper.ResetInfos(this);
        }

        private void _remplitInfos(IEtablissement etablissement)
        {
            _resetInfos();
            _etablissement = etablissement;
            IFicheCoordonnees_Helper.RemplitInfosEtablissement(etablissement, this, TypeDeclaration);
        }

        private void _remplitInfos(ITiersDeclarant tiersDeclarant)
        {
            _resetInfos();

            IFicheCoordonnees_Helper.RemplitInfosTiersDeclarant(tiersDeclarant, this);

            // With no declaring third party, the message and the "Créer ..." text are set after
            // the helper has run, so the labels are redrawn explicitly to show the message.
            if (tiersDeclarant == null)
            {
                _message = "Tiers à créer ...";
                _btModifier.Text = "Créer ...";
                _remplitLabels();
            }
        }

        private void RemplitInfos(IAutreContactDeclareCRM autreContactDeclareCRM)
        {
            _resetInfos();

            IFicheCoordonnees_Helper.RemplitInfosAutreContactDeclareCRM(autreContactDeclareCRM, this);

            // Same pattern as the third-party case: a null contact shows "Contact à créer ..." and
            // the button offers creation, if _resetInfos left it visible.
            if (autreContactDeclareCRM == null)
            {
                _message = "Contact à créer ...";
                _btModifier.Text = "Créer ...";
                _remplitLabels();
            }
        }

        /// <summary>
        /// Shows a fixed text. The button is hidden even when _resetInfos made it visible.
        /// </summary>
        private void _remplitInfos(string libelle)
        {
            _resetInfos();
            _message = libelle;
            _btModifier.Visible = false;
            _remplitLabels();
        }

        /// <summary>
        /// Skips _resetInfos, so the ReadOnly and open-mode checks do not apply. _message is empty,
        /// which would make _remplitLabels show the fields, so RemplitLabelsInactif blanks all four
        /// labels instead.
        /// </summary>
        private void RemplitInfosInactif()
        {
            IFicheCoordonnees_Helper.ResetInfos(this);
            _message = string.Empty;
            _btModifier.Visible = false;
            RemplitLabelsInactif();
        }

        /// <summary>
        /// Vide un controle FicheCoordonnees_Visu
        /// </summary>
        public static void VideCoordonnees(FicheContactDeclare_Visu coordonnees)
        {
            // Shows "Non sélectionné ..." with the edit button hidden.
            coordonnees._remplitInfos("Non sélectionné ...");
        }

        public static void VideCoordonneesInactif(FicheContactDeclare_Visu coordonnees)
        {
            coordonnees.RemplitInfosInactif();
        }
        #region Remplissage des labels

        private void _remplitLabels()
        {
            // Example: with _nom "A" and _prenom "B", the DADS default gives the civility enum
            // name followed by "A B", and AutreContactDeclare gives "A B". A null value formats as
            // empty, so a missing first name leaves a trailing space.
            if (string.IsNullOrEmpty(_message))
            {
                if (this.TypeDeclaration != TypeDeclarationEnum.AutreContactDeclare)
                    _lbNom.Text = string.Format("{0} {1} {2}", _civilite.ToString(), _nom, _prenom);
                else
                    _lbNom.Text = string.Format("{0} {1}", _nom, _prenom);
                _lbEmail.Text = _email;
                // The prefix is always shown, so a null phone gives "Téléphone : " with nothing
                // after it; fax behaves the same outside AutreContactDeclare.
                _lbTelephone.Text = string.Format("Téléphone : {0}", _telephone);
                if (this.TypeDeclaration != TypeDeclarationEnum.AutreContactDeclare)
                    _lbFax.Text = string.Format("Fax : {0}", _fax);
                else
                    _lbFax.Text = string.Empty;
            }
            else
            {
                // Message mode: only the name label carries text.
                _lbNom.Text = _message;
                _lbEmail.Text = string.Empty;
                _lbTelephone.Text = string.Empty;
                _lbFax.Text = string.Empty;
            }
        }

        private void RemplitLabelsInactif()
        {
            _lbNom.Text = _message;
            _lbEmail.Text = string.Empty;
            _lbTelephone.Text = string.Empty;
            _lbFax.Text = string.Empty;
        }

        #endregion
        /// <summary>
        /// Affiche les informations d'un objet business dans un controle FicheCoordonnees_Visu
        /// </summary>
        /// <param name="coordonnees"></param>
        /// <param name="affichage"></param>
        /// <param name="paieTransactable"></param>
        public static void AfficheCoordonnees(FicheContactDeclare_Visu coordonnees, IFicheCoordonnees_Helper.AffichageEnum affichage,
                                               IPaieTransactable paieTransactable, ParametrageDSN_Declaration callerForm)
        {
            // Replaces the static caller form for every instance before the display kind is
            // checked.
            parametrageDSN_DeclarationForm = callerForm;
            coordonnees._paieTransactable = paieTransactable;
            // The casts pass null through unchanged, but a non-null object that does not implement
            // the expected interface throws InvalidCastException. The DSIJ kinds leave the labels
            // unchanged even though the bound object and caller form were already replaced.
            switch (affichage)
            {
                case IFicheCoordonnees_Helper.AffichageEnum.Etablissement:
                    coordonnees._remplitInfos((IEtablissement)paieTransactable);
                    break;
                case IFicheCoordonnees_Helper.AffichageEnum.Tiers:
                    coordonnees._remplitInfos((ITiersDeclarant)paieTransactable);
                    break;
                case IFicheCoordonnees_Helper.AffichageEnum.EtablissementSalarie:
                    coordonnees._remplitInfos("Etablissement du salarié");
                    break;
                case IFicheCoordonnees_Helper.AffichageEnum.ContactDeclare:
                    coordonnees.RemplitInfos((IAutreContactDeclareCRM)paieTransactable);
                    break;
                case IFicheCoordonnees_Helper.AffichageEnum.DSIJEmetteur:
                case IFicheCoordonnees_Helper.AffichageEnum.DSIJEmployeur:
                    break;
            }
        }

        /// <summary>
        /// Disposes the component container when one exists, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// pnMain is docked to the bottom of _pnInner with a height of 100, and pnTypePanel fills
        /// the rest (21 px at design size) with the "Contact :" header. The placeholder label texts
        /// stay until the first fill. The edit button is anchored bottom-right.
        /// </summary>
        private void InitializeComponent()
        {
            this._pnInner = new PaiePanelNew();
            this.pnTypePanel = new PaiePanelNew();
            this._lbTypeCoordonnees = new PaieLabelNew();
            this.pnMain = new PaiePanelNew();
            this._btModifier = new PaieButton();
            this._lbFax = new PaieLabelNew();
            this._lbTelephone = new PaieLabelNew();
            this._lbEmail = new PaieLabelNew();
            this._lbNom = new PaieLabelNew();
            this._pnInner.SuspendLayout();
            this.pnTypePanel.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.SuspendLayout();
            //
            // _pnInner
            //
            this._pnInner.Controls.Add(this.pnTypePanel);
            this._pnInner.Controls.Add(this.pnMain);
            this._pnInner.Dock = DockStyle.Fill;
            this._pnInner.Location = new Point(1, 1);
            this._pnInner.Name = "_pnInner";
            this._pnInner.Size = new Size(278, 121);
            this._pnInner.TabIndex = 0;
            //
            // pnTypePanel
            //
            this.pnTypePanel.Controls.Add(this._lbTypeCoordonnees);
            this.pnTypePanel.Dock = DockStyle.Fill;
            this.pnTypePanel.Location = new Point(0, 0);
            this.pnTypePanel.Name = "pnTypePanel";
            this.pnTypePanel.Size = new Size(278, 21);
            this.pnTypePanel.TabIndex = 2;
            //
            // _lbTypeCoordonnees
            //
            this._lbTypeCoordonnees.AutoEllipsis = true;
            this._lbTypeCoordonnees.AutoSize = true;
            this._lbTypeCoordonnees.BackColor = Color.Transparent;
            this._lbTypeCoordonnees.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbTypeCoordonnees.Font = new Font("Tahoma", 9F);
            this._lbTypeCoordonnees.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbTypeCoordonnees.Location = new Point(3, 4);
            this._lbTypeCoordonnees.Name = "_lbTypeCoordonnees";
            this._lbTypeCoordonnees.Size = new Size(58, 14);
            this._lbTypeCoordonnees.TabIndex = 1;
            this._lbTypeCoordonnees.Text = "Contact :";
            //
            // pnMain
            //
            this.pnMain.Controls.Add(this._btModifier);
            this.pnMain.Controls.Add(this._lbFax);
            this.pnMain.Controls.Add(this._lbTelephone);
            this.pnMain.Controls.Add(this._lbEmail);
            this.pnMain.Controls.Add(this._lbNom);
            this.pnMain.Dock = DockStyle.Bottom;
            this.pnMain.Location = new Point(0, 21);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new Size(278, 100);
            this.pnMain.TabIndex = 1;
            //
            // _btModifier
            //
            this._btModifier.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._btModifier.CustomStyle = PaieButton.PaieStyle.Link;
            this._btModifier.Location = new Point(183, 60);
            this._btModifier.Name = "_btModifier";
            this._btModifier.Size = new Size(75, 23);
            this._btModifier.TabIndex = 10;
            this._btModifier.Text = "Modifier ...";
            this._btModifier.Click += new EventHandler(this._btModifier_Click);
            //
            // _lbFax
            //
            this._lbFax.AutoEllipsis = true;
            this._lbFax.BackColor = Color.Transparent;
            this._lbFax.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbFax.Font = new Font("Tahoma", 9F);
            this._lbFax.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbFax.Location = new Point(50, 50);
            this._lbFax.Name = "_lbFax";
            this._lbFax.Size = new Size(192, 14);
            this._lbFax.TabIndex = 9;
            this._lbFax.Text = "paieLabelNew6";
            //
            // _lbTelephone
            //
            this._lbTelephone.AutoEllipsis = true;
            this._lbTelephone.BackColor = Color.Transparent;
            this._lbTelephone.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbTelephone.Font = new Font("Tahoma", 9F);
            this._lbTelephone.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbTelephone.Location = new Point(50, 35);
            this._lbTelephone.Name = "_lbTelephone";
            this._lbTelephone.Size = new Size(192, 14);
            this._lbTelephone.TabIndex = 5;
            this._lbTelephone.Text = "paieLabelNew5";
            //
            // _lbEmail
            //
            this._lbEmail.AutoEllipsis = true;
            this._lbEmail.BackColor = Color.Transparent;
            this._lbEmail.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbEmail.Font = new Font("Tahoma", 9F);
            this._lbEmail.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbEmail.Location = new Point(50, 20);
            this._lbEmail.Name = "_lbEmail";
            this._lbEmail.Size = new Size(192, 14);
            this._lbEmail.TabIndex = 4;
            this._lbEmail.Text = "paieLabelNew4";
            //
            // _lbNom
            //
            this._lbNom.AutoEllipsis = true;
            this._lbNom.BackColor = Color.Transparent;
            this._lbNom.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbNom.Font = new Font("Tahoma", 9F);
            this._lbNom.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbNom.Location = new Point(50, 5);
            this._lbNom.Name = "_lbNom";
            this._lbNom.Size = new Size(192, 14);
            this._lbNom.TabIndex = 2;
            this._lbNom.Text = "paieLabelNew2";
            //
            // FicheContactDeclare_Visu
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._pnInner);
            this.Name = "FicheContactDeclare_Visu";
            this.Padding = new Padding(1, 1, 2, 2);
            this.Size = new Size(281, 124);
            this._pnInner.ResumeLayout(false);
            this.pnTypePanel.ResumeLayout(false);
            this.pnTypePanel.PerformLayout();
            this.pnMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Parameterless callback type used by AfterSubmit.
        /// </summary>
        public delegate void AfterSubmitDelegate();
    }


}
