/*
 * A framed card that shows contact details (company name, address lines, postcode and city, SIRET,
 * responsible person, email) for either an establishment or a declaring third party. It implements
 * IFicheCoordonnees so that IFicheCoordonnees_Helper can clear and fill its labels through that
 * interface. Callers pick the mode and the source object with the static AfficheCoordonnees, or
 * clear the card with VideCoordonnees. The modify button opens a FicheCoordonnees_Saisie dialog
 * inside a transaction scope. When the dialog reports changes, the card reloads its labels, raises
 * AfterSubmit, and then the transaction is committed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal partial class FicheCoordonnees_Visu : PaieUserControl, IFicheCoordonnees
    {
        /// <summary>
        /// Added in front of the value on set and removed on get, so the label reads "SIRET : 123"
        /// while the interface returns "123"; Replace strips every occurrence of the prefix in the
        /// text.
        /// </summary>
        private readonly string _prefixeSIRET = "SIRET : ";

        /// <summary>
        /// Prefix of the responsible line, which the Nom and Prenom setters rebuild.
        /// </summary>
        private readonly string _prefixeResponsable = "Responsable : ";

        private readonly string _prefixeEmail = "Email : ";
        private PaieStyle _customStyle;
        private string _typeCoordonnees;
        /// <summary>
        /// When true, _resetInfos hides the modify button whatever mode the parent form is in.
        /// </summary>
        public bool ReadOnly;

        private string _codePostal;
        private string _ville;
        private string _nom;
        private string _prenom;
        /// <summary>
        /// Set by AfficheCoordonnees; Modifier passes it to the dialog and uses it to choose which
        /// source to reload from afterwards.
        /// </summary>
        private IFicheCoordonnees_Helper.AffichageEnum _affichage;
        private IEtablissement _etablissement;
        private IPaieTransactable _paieTransactable;

        public delegate void AfterSubmitDelegate();
        /// <summary>
        /// Invoked by Modifier only when the dialog reports changes, after the labels are refreshed
        /// and before the click handler commits.
        /// </summary>
        public AfterSubmitDelegate AfterSubmit;

        [Browsable(false)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }
        /// <summary>
        /// Returning false keeps the designer from serialising BackColor, since the constructor and
        /// _designVisu set it at run time.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeBackColor() { return false; }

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
        public new bool ShouldSerializePadding()
        {
            return false;
        }

        [Browsable(false)]
        public new Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                base.Size = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public new bool ShouldSerializeSize()
        {
            return false;
        }

        /// <summary>
        /// Runs _designVisu again after base loading, so the Transparent style is applied at load
        /// time as well as when CustomStyle is set.
        /// </summary>
        public override void LoadControls()
        {
            base.LoadControls();
            _designVisu();
        }

        public enum PaieStyle
        {
            Vignette,
            Transparent
        }

        /// <summary>
        /// Vignette is the enum's first value and the field's default; _designVisu does nothing for
        /// it, so the constructor's colours stay: a border colour around a white inner panel.
        /// </summary>
        [Category("Paie Configuration")]
        [Description("Style Paie à appliquer aux coordonnées.")]
        [DefaultValue(PaieStyle.Vignette)]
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
        /// Skipped in the designer. Only Transparent acts: the control takes its parent's
        /// background, and the inner panel copies it, so the padding border blends into the parent.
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

        [Browsable(false)]
        public string TypeCoordonnees
        {
            get { return _typeCoordonnees; }
            set
            {
                _typeCoordonnees = value;
                // Appends " : ", so "Employeur" is shown as "Employeur : ".
                _lbTypeCoordonnees.Text = _typeCoordonnees + " : ";
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeTypeCoordonnees() { return false; }

        #region coordonnées départ : implement IFicheCoordonnees
        string IFicheCoordonnees.RaisonSociale
        {
            get { return _lbRaisonSociale.Text; }
            set { _lbRaisonSociale.Text = value; }
        }

        string IFicheCoordonnees.NumeroVoie
        {
            get { return _lbNumeroVoie.Text; }
            set { _lbNumeroVoie.Text = value; }
        }

        string IFicheCoordonnees.Complement
        {
            get { return _lbComplement.Text; }
            set { _lbComplement.Text = value; }
        }

        string IFicheCoordonnees.CodePostal
        {
            get
            {
                return _codePostal;
            }
            set
            {
                _codePostal = value;
                // Postcode and city share one label, which either setter rebuilds from both
                // fields; setting "75001" while Ville is null shows "75001 ", then setting Ville
                // to "Paris" shows "75001 Paris".
                _lbCPVille.Text = ((IFicheCoordonnees)this).CodePostal + " " + ((IFicheCoordonnees)this).Ville;
            }
        }

        string IFicheCoordonnees.Ville
        {
            get
            {
                return _ville;
            }
            set
            {
                _ville = value;
                _lbCPVille.Text = ((IFicheCoordonnees)this).CodePostal + " " + ((IFicheCoordonnees)this).Ville;
            }
        }

        /// <summary>
        /// Stored for the helper but not displayed by this card.
        /// </summary>
        string IFicheCoordonnees.BureauDistributeur { get; set; }

        /// <summary>
        /// Always returns null and ignores assignment; CodeDistributionEtranger below behaves the
        /// same way.
        /// </summary>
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
            get { return _lbSiret.Text.Replace(_prefixeSIRET, ""); }
            set { _lbSiret.Text = _prefixeSIRET + value; }
        }

        #endregion

        #region responsable : implement IFicheCoordonnees
        CiviliteEnum IFicheCoordonnees.Civilite { get; set; }

        string IFicheCoordonnees.Nom
        {
            get
            {
                return _nom;
            }
            set
            {
                _nom = value;
                // Rebuilt from both fields on each set, giving "Responsable : Prénom Nom".
                _lbResponsable.Text = _prefixeResponsable + ((IFicheCoordonnees)this).Prenom + " " + ((IFicheCoordonnees)this).Nom;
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
                _lbResponsable.Text = _prefixeResponsable + ((IFicheCoordonnees)this).Prenom + " " + ((IFicheCoordonnees)this).Nom;
            }
        }

        string IFicheCoordonnees.Qualite { get; set; }

        string IFicheCoordonnees.DomaineIntervention { get; set; }

        string IFicheCoordonnees.Email
        {
            // Like SIRET, the prefix is stripped on read and added on write.
            get { return _lbEmail.Text.Replace(_prefixeEmail, ""); }
            set { _lbEmail.Text = _prefixeEmail + value; }
        }

        string IFicheCoordonnees.Telephone { get; set; }
        string IFicheCoordonnees.Fax { get; set; }
        #endregion

        #region options : implement IFicheCoordonnees
        /// <summary>
        /// These options are only stored; nothing in this card displays them.
        /// </summary>
        bool IFicheCoordonnees.ToutEtablissement { get; set; }
        UbiList<IEtablissement> IFicheCoordonnees.Etablissements { get; set; }
        bool IFicheCoordonnees.ToutTypeContactDeclare { get; set; }
        string IFicheCoordonnees.TypesContactsDeclares { get; set; }
        bool IFicheCoordonnees.Active { get; set; }
        #endregion

        /// <summary>
        /// DADSU here; it is passed to the dialog and to the helper when filling establishment
        /// details, and subclasses may override it.
        /// </summary>
        protected virtual TypeDeclarationEnum TypeDeclaration { get { return TypeDeclarationEnum.DADSU; } }

        /// <summary>
        /// Read from the manager on each access, so it returns the current third party and not a
        /// cached one.
        /// </summary>
        private ITiersDeclarant _tiersDeclarant { get { return CurrentPaieMainManager.DeclarationsManager.TiersDeclarant; } }

        public FicheCoordonnees_Visu()
        {
            InitializeComponent();

            // The outer colour shows through the 1, 1, 2, 2 padding as a border around the white
            // inner panel.
            BackColor = CstColors.BordureZonesConteneur;
            _pnInner.BackColor = Color.White;
        }

        private void _remplitEtablissement(FicheCoordonnees_Saisie saisie)
        {
            // Takes the establishment held by the dialog rather than the one first displayed.
            _etablissement = saisie.Etablissement;
            _remplitInfos(_etablissement);
        }

        private void _remplitTiersDeclarant(FicheCoordonnees_Saisie saisie)
        {
            // Ignores the dialog and reloads the third party from the manager.
            _remplitInfos(_tiersDeclarant);
        }

        /// <summary>
        /// Ouvre la popup de modification des coordonnées
        /// </summary>
        /// <returns></returns>
        private bool Modifier()
        {
            // Returns the dialog's DonneesModifiees flag. The labels are refreshed only for the
            // Etablissement and Tiers modes; in EtablissementSalarie mode the button is hidden, so
            // this path is not reached from the button.
            bool retour = false;

            using (FicheCoordonnees_Saisie popup = new FicheCoordonnees_Saisie(PaieParentForm, TypeDeclaration, _affichage, _paieTransactable, GetType(), false, null))
            {
                popup.ShowDialog();
                retour = popup.DonneesModifiees;
                if (retour)
                {
                    if (_affichage == IFicheCoordonnees_Helper.AffichageEnum.Etablissement)
                        _remplitEtablissement(popup);
                    if (_affichage == IFicheCoordonnees_Helper.AffichageEnum.Tiers)
                        _remplitTiersDeclarant(popup);

                    if (AfterSubmit != null)
                        AfterSubmit();
                }
            }
            return retour;
        }

        /// <summary>
        /// Appel de la popup de modification des coordonnées
        /// </summary>
        private void _btModifier_Click(object sender, System.EventArgs e)
        {
            // The scope is opened before the dialog so that its edits happen inside it. Commit is
            // called only when Modifier returns true; otherwise the scope is disposed without a
            // commit.
            using (UbiTransactionScope ts = new UbiTransactionScope(CurrentPaieMainManager, true))
            {
                UbiErrorContainer errors = new UbiErrorContainer();
                if (Modifier()) ts.Commit(errors, true);
            }
        }

        /// <summary>
        /// réinitialise les coordonnées
        /// </summary>
        private void _resetInfos()
        {
            // Cleared first; the establishment overload of _remplitInfos sets it again after this
            // reset.
            _etablissement = null;
            // The button is shown only when ReadOnly is false, a parent form exists, and that form
            // is not in ReadOnly mode. The text is reset because the third-party path may have
            // changed it to "Créer ...".
            if (!ReadOnly && PaieParentForm != null && PaieParentForm.OpenMode != UbiDataBindingManager.EditMode.ReadOnly)
            {
                _btModifier.Visible = true;
                _btModifier.Text = "Modifier ...";
            }
            else
                _btModifier.Visible = false;

            IFicheCoordonnees_Helper.ResetInfos(this);
        }

        private void _remplitInfos(IEtablissement etablissement)
        {
            _resetInfos();
            _etablissement = etablissement;
            // Clears every label before filling them, so fields absent from the new source do not
            // keep earlier values.
            IFicheCoordonnees_Helper.RemplitInfosEtablissement(etablissement, this, TypeDeclaration);
        }

        private void _remplitInfos(ITiersDeclarant tiersDeclarant)
        {
            _resetInfos();
            IFicheCoordonnees_Helper.RemplitInfosTiersDeclarant(tiersDeclarant, this);
            // With no third party, a placeholder replaces the company name and the button offers
            // creation instead of modification.
            if (tiersDeclarant == null)
            {
                ((IFicheCoordonnees)this).RaisonSociale = "Tiers à créer ...";
                _btModifier.Text = "Créer ...";
            }
        }

        private void _remplitInfos(string libelle)
        {
            _resetInfos();
            ((IFicheCoordonnees)this).RaisonSociale = libelle;
            // Used for placeholder text only, so the button is hidden even when editing would be
            // allowed.
            _btModifier.Visible = false;
        }

        /// <summary>
        /// efface les coordonnées de la fiche coordonnées
        /// </summary>
        /// <param name="coordonnees"></param>
        public static void VideCoordonnees(FicheCoordonnees_Visu coordonnees)
        {
            // Shows "Non sélectionné ..." with no button.
            coordonnees._remplitInfos("Non sélectionné ...");
        }

        /// <summary>
        /// affiche les coordonnées de la fiche coordonnées
        /// </summary>
        /// <param name="coordonnees"></param>
        /// <param name="affichage"></param>
        public static void AfficheCoordonnees(FicheCoordonnees_Visu coordonnees, IFicheCoordonnees_Helper.AffichageEnum affichage, IPaieTransactable paieTransactable)
        {
            // Stored before filling so that a later Modifier reopens the dialog on the same source
            // and in the same mode.
            coordonnees._affichage = affichage;
            coordonnees._paieTransactable = paieTransactable;

            // The cast must match the mode: a transactable of another type throws
            // InvalidCastException, while null passes through. Any other mode value leaves the
            // labels unchanged.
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
            }
        }
    }
}
