/*
 * Read-only control that shows the full IBAN and the BIC of an establishment's main bank or of
 * another bank, with a link button that opens the entry form. AfficheIdentiteBancaire stores a
 * display mode and a source object, then calls one of three _remplitInfos overloads. Each overload
 * starts with _resetInfos, which clears the fields and shows or hides the button according to the
 * parent form's open mode. _modifier reuses the stored mode and object, plus the values from
 * SetIdentiteBancaireSpecifique, so those calls must come before the button is clicked. After an
 * edit that changed data, _modifier redisplays the result and raises AfterSubmit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    /// <summary>
    /// Fiche identité bancaire visualisation.
    /// </summary>
    internal partial class FicheIdentiteBancaire_Visu : PaieUserControl, IFicheIdentiteBancaire
    {
        #region Constantes, variables locales

        /// <summary>
        /// Style associé au contrôle.
        /// </summary>
        public enum PaieStyle
        {
            /// <summary>
            /// Keeps the colours set by the constructor: the border colour on the control and a
            /// white inner panel.
            /// </summary>
            Vignette,

            /// <summary>
            /// _designVisu copies the parent's background onto both the control and _pnInner, so no
            /// border shows.
            /// </summary>
            Transparent
        }
        private PaieStyle _customStyle = PaieStyle.Vignette;

        /// <summary>
        /// Mode d'affichage : Establissement / AutreBanque
        /// </summary>
        private IFicheIdentiteBancaire_Helper.AffichageEnum _affichage;

        /// <summary>
        /// Reset to null by _resetInfos, then set again by _remplitInfos(IEtablissement) or taken
        /// from the entry form after an edit.
        /// </summary>
        IEtablissement _etablissement = null;
        /// <summary>
        /// Object given to AfficheIdentiteBancaire; cast to IEtablissement or IBanque by mode and
        /// passed to the entry form.
        /// </summary>
        IPaieTransactable _paieTransactable;

        public delegate void AfterSubmitDelegate();
        /// <summary>
        /// Called by _modifier only after the form reports changes and the display has been
        /// refreshed.
        /// </summary>
        public AfterSubmitDelegate AfterSubmit = null;

        #endregion
        #region Overrides des propriétés de visuel

        /// <summary>
        /// Hidden from the property grid and never serialized, because the constructor and
        /// _designVisu set this colour at run time.
        /// </summary>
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

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeBackColor()
        {
            return false;
        }

        /// <summary>
        /// Not serialized, so the designer's Padding of (1,1,2,2) stays in force; through it the
        /// border colour shows as a frame around the docked _pnInner.
        /// </summary>
        [Browsable(false)]
        public new System.Windows.Forms.Padding Padding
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
        public bool ShouldSerializeSize()
        {
            return false;
        }

        /// <summary>
        /// Applies the style once the controls are loaded; the CustomStyle setter applies it again
        /// on later changes.
        /// </summary>
        public override void LoadControls()
        {
            base.LoadControls();

            _designVisu();
        }

        #endregion

        #region Propriétés paramètres contrôle

        /// <summary>
        /// Style paie sur les bordures (Default : Vignette)
        /// </summary>
        [Category("Paie Configuration")]
        [Description("Style Paie à appliquer aux coordonnées.")]
        [DefaultValue(PaieStyle.Vignette)]
        public PaieStyle CustomStyle
        {
            get
            {
                return _customStyle;
            }
            set
            {
                _customStyle = value;
                // Reapplied at once so that a change made at run time shows immediately.
                _designVisu();
            }
        }

        /// <summary>
        /// Design de la présentation.
        /// </summary>
        void _designVisu()
        {
            // In the designer the constructor colours are kept.
            if (DesignMode)
            {
                return;
            }

            // Only Transparent changes colours here; choosing Vignette later leaves whatever
            // colours are already set.
            if (CustomStyle == PaieStyle.Transparent)
            {
                // Fond utilisé en general sur tous les pannels
                this.BackColor = CstColors.GetParentBackColor(this);
                this._pnInner.BackColor = this.BackColor;
            }

        }

        #endregion

        #region Contrôles: IFicheIdentiteBancaire

        /// <summary>
        /// Backed by a label, which shows the value as given: the stored IBAN or a placeholder
        /// message.
        /// </summary>
        string IFicheIdentiteBancaire.IBANComplet
        {
            get
            {
                return _lbIban.Text;
            }
            set
            {
                _lbIban.Text = value;
            }
        }

        /// <summary>
        /// The IBAN groups have no control here: getters return null and setters ignore the value,
        /// so the helper's group writes have no effect on this view.
        /// </summary>
        string IFicheIdentiteBancaire.IBANPaysChk
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        string IFicheIdentiteBancaire.IBAN1
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        string IFicheIdentiteBancaire.IBAN2
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        string IFicheIdentiteBancaire.IBAN3
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        string IFicheIdentiteBancaire.IBAN4
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        string IFicheIdentiteBancaire.IBAN5
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        string IFicheIdentiteBancaire.IBAN6
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        string IFicheIdentiteBancaire.IBAN7
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        string IFicheIdentiteBancaire.IBAN8
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Backed by the BIC label; set to null by each reset.
        /// </summary>
        string IFicheIdentiteBancaire.CodeBIC
        {
            get
            {
                return _lbCodeBic.Text;
            }
            set
            {
                _lbCodeBic.Text = value;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Bank shown in AutreBanque mode. It is set by SetIdentiteBancaireSpecifique or replaced
        /// by the form's AutreBanqueDSN after an edit.
        /// </summary>
        public IAutreBanqueDSN AutreBanque { get; set; }

        /// <summary>
        /// Passed unchanged to the entry form by _modifier.
        /// </summary>
        private IParametrageDSNIdentiteBancaireSpecifique _identiteBancaire { get; set; }
        #endregion

        public FicheIdentiteBancaire_Visu()
        {
            InitializeComponent();
            // This colour shows only through the padding, because _pnInner fills the rest and is
            // painted white.
            this.BackColor = CstColors.BordureZonesConteneur;
            this._pnInner.BackColor = Color.White;
        }
        #region Edition

        /// <summary>
        /// Stores the establishment returned by the form, then displays its main bank.
        /// </summary>
        void _remplitEtablissement(FicheIdentiteBancaire_Saisie saisie)
        {
            _etablissement = saisie.Etablissement;

            this._remplitInfos(_etablissement);
        }

        /// <summary>
        /// Displays the AutreBanque property, which _modifier has just replaced with the form's
        /// result.
        /// </summary>
        void _remplitAutreBanque(FicheIdentiteBancaire_Saisie saisie)
        {
            this._remplitInfos(AutreBanque);
        }

        public void SetIdentiteBancaireSpecifique(IParametrageDSNIdentiteBancaireSpecifique identiteBancaire)
        {
            _identiteBancaire = identiteBancaire;

            // Without an IdAutreBanque, AutreBanque keeps its previous value.
            if (_identiteBancaire.IdAutreBanque.HasValue)
            {
                AutreBanque = CurrentPaieMainManager.DeclarationDSNManager.GetAutreBanqueDSN(identiteBancaire.IdAutreBanque.Value);
            }
        }

        void _modifier()
        {
            // The form is disposed when the block ends, after its results have been read.
            using (FicheIdentiteBancaire_Saisie saisie = new FicheIdentiteBancaire_Saisie(PaieParentForm, this._affichage, this._paieTransactable, _identiteBancaire, AutreBanque))
            {
                saisie.ShowDialog();

                // With no change, nothing is redisplayed and AfterSubmit is not raised.
                if (saisie.DonneesModifiees)
                {
                    // The two establishment-label modes match neither branch; in those modes
                    // _remplitInfos(string) has hidden the button.
                    if (this._affichage == IFicheIdentiteBancaire_Helper.AffichageEnum.Etablissement)
                    {
                        _remplitEtablissement(saisie);
                    }

                    if (this._affichage == IFicheIdentiteBancaire_Helper.AffichageEnum.AutreBanque)
                    {
                        AutreBanque = saisie.AutreBanqueDSN;
                        _remplitAutreBanque(saisie);
                    }

                    if (AfterSubmit != null)
                    {
                        AfterSubmit();
                    }
                }
            }
        }
        #endregion
        #region Menu contextuel

        private void _btModifier_Click(object sender, EventArgs e)
        {
            _modifier();
        }

        #endregion
        #region Refresh d'écran

        void _resetInfos()
        {
            _etablissement = null;

            // The button shows only with a parent form that is not open read-only, for example
            // hidden when viewing a closed record.
            if (this.PaieParentForm != null && this.PaieParentForm.OpenMode != Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.ReadOnlyMode)
            {
                this._btModifier.Visible = true;
                this._btModifier.Text = "Modifier ...";
            }
            else
            {
                this._btModifier.Visible = false;
            }

            // Vide des zones
            IFicheIdentiteBancaire_Helper.ResetInfos(this);
        }

        void _remplitInfos(IEtablissement etablissement)
        {
            // Clearing first removes values from an earlier display. With a null establishment the
            // helper does nothing, so the fields stay empty.
            _resetInfos();

            // Set after the reset, because _resetInfos sets this field back to null.
            _etablissement = etablissement;

            // remplit bloc infos
            IFicheIdentiteBancaire_Helper.RemplitIdentiteBancaireFromEtablissement(etablissement, this);
        }

        /// <summary>
        /// A null bank means creation mode, handled below.
        /// </summary>
        void _remplitInfos(IBanque banque)
        {
            _resetInfos();

            // remplit bloc infos
            IFicheIdentiteBancaire_Helper.RemplitIdentiteBancaireFromBanque(banque, this);

            // En mode création, on afiiche un libellé par defaut
            if (banque == null)
            {
                (this as IFicheIdentiteBancaire).IBANComplet = "Identité bancaire à créer ...";
                // Only the caption changes; visibility was already decided by _resetInfos.
                this._btModifier.Text = "Créer ...";
            }
        }

        /// <summary>
        /// Message-only display used for modes with no bank data to show.
        /// </summary>
        void _remplitInfos(string libelle)
        {
            _resetInfos();

            (this as IFicheIdentiteBancaire).IBANComplet = libelle;

            // Hidden whatever the open mode, overriding the choice made by _resetInfos.
            this._btModifier.Visible = false;
        }
        #endregion

        #region Visualisation des données

        /// <summary>
        /// Établissement non sélectionné.
        /// </summary>
        public static void VideIdentiteBancaire(FicheIdentiteBancaire_Visu coordonnees)
        {
            // Shows the placeholder and hides the button.
            coordonnees._remplitInfos("Non sélectionné ...");
        }

        /// <summary>
        /// Fixe les informatiosn à afficher.
        /// </summary>
        public static void AfficheIdentiteBancaire(FicheIdentiteBancaire_Visu coordonnees, IFicheIdentiteBancaire_Helper.AffichageEnum affichage, IPaieTransactable paieTransactable)
        {
            // Kept for _modifier, which passes both to the entry form.
            coordonnees._affichage = affichage;
            coordonnees._paieTransactable = paieTransactable;

            // A null source passes the cast. In Etablissement mode it gives empty fields, and in
            // AutreBanque mode it gives the "à créer" message with a "Créer ..." button. A source
            // object of the wrong type throws InvalidCastException.
            switch (affichage)
            {
                case IFicheIdentiteBancaire_Helper.AffichageEnum.Etablissement:
                    coordonnees._remplitInfos((IEtablissement)paieTransactable);
                    break;
                case IFicheIdentiteBancaire_Helper.AffichageEnum.AutreBanque:
                    coordonnees._remplitInfos((IBanque)paieTransactable);
                    break;
                case IFicheIdentiteBancaire_Helper.AffichageEnum.EtablissementSalarie:
                    coordonnees._remplitInfos("Etablissement du salarié");
                    break;
                case IFicheIdentiteBancaire_Helper.AffichageEnum.EtablissementDeclarant:
                    coordonnees._remplitInfos("Etablissement déclaré");
                    break;
            }
        }

        #endregion
    }
}
