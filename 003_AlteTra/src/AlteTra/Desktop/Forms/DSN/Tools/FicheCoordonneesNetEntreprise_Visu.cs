/*
 * A WinForms user control that shows a name, a first name and a SIRET as Net-Entreprise contact
 * details, with a button that opens an editing dialog. Callers fill it through the static
 * AfficheCoordonnees or VideCoordonnees. Both route through _remplitInfos, which first clears the
 * three values through the interface setters, then either copies values through the helper or
 * stores a message, and finally refreshes the labels. Each interface setter re-renders the labels,
 * so a non-empty _message hides the three fields. The button opens the input form and raises
 * AfterSubmit only when that form reports modified data.
 */
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.Dossier;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
    internal class FicheCoordonneesNetEntreprise_Visu : PaieUserControl, IFicheCoordonneesNetEntreprise
    {
        /// <summary>
        /// Starts at the enum's first member, Vignette, which matches the DefaultValue declared on
        /// CustomStyle.
        /// </summary>
        private PaieStyle _customStyle;
        /// <summary>
        /// Set from !modifierOk by the full _remplitInfos overload and read by _resetInfos to
        /// decide whether the Modifier button is shown.
        /// </summary>
        public bool ReadOnly;
        /// <summary>
        /// Passed unchanged to the input form's constructor when the user clicks Modifier.
        /// </summary>
        public bool coordDossier;

        /// <summary>
        /// When non-empty, _remplitLabels shows this text on the name label and blanks the other
        /// two labels.
        /// </summary>
        private string _message;
        private string _siret;
        private string _nom;
        private string _prenom;
        /// <summary>
        /// May be null; it is invoked only after the dialog reports modified data.
        /// </summary>
        public AfterSubmitDelegate AfterSubmit;

        private IContainer components;
        private PaiePanelNew _pnInner;
        private PaieLabelNew _lbNom;
        private PaieLabelNew _lbPrenom;
        private PaieLabelNew _lbSiret;
        private PaieButton _btModifier;

        /// <summary>
        /// BackColor, Padding and Size are hidden from the property grid. The ShouldSerialize
        /// methods return false, so the designer writes none of these values into a host form's
        /// generated code.
        /// </summary>
        [Browsable(false)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public new bool ShouldSerializeBackColor()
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
        public new bool ShouldSerializePadding()
        {
            return false;
        }

        [Browsable(false)]
        public new global::System.Drawing.Size Size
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
        /// The style is applied again here because the transparent style reads the parent's back
        /// color.
        /// </summary>
        public override void LoadControls()
        {
            base.LoadControls();
            _designVisu();
        }

        #region Désigne la visualisation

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
        /// Does nothing in the designer, and changes nothing for Vignette. Switching back to
        /// Vignette leaves the colors that were already set.
        /// </summary>
        private void _designVisu()
        {
            if (DesignMode)
            {
                return;
            }

            if (CustomStyle == PaieStyle.Transparent)
            {
                BackColor = CstColors.GetParentBackColor(this);
                _pnInner.BackColor = BackColor;
            }
        }

        #endregion Désigne la visualisation

        #region Implémentation des interfaces

        /// <summary>
        /// Each setter refreshes the labels, so a single fill re-renders them several times.
        /// </summary>
        string IFicheCoordonneesNetEntreprise.SIRET
        {
            get { return _siret; }
            set
            {
                _siret = value;
                _remplitLabels();
            }
        }

        string IFicheCoordonneesNetEntreprise.Nom
        {
            get { return _nom; }
            set
            {
                _nom = value;
                _remplitLabels();
            }
        }

        string IFicheCoordonneesNetEntreprise.Prenom
        {
            get { return _prenom; }
            set
            {
                _prenom = value;
                _remplitLabels();
            }
        }

        #endregion Implémentation des interfaces

        /// <summary>
        /// The outer back color shows as a frame through the 1,1,2,2 padding around the white inner
        /// panel.
        /// </summary>
        public FicheCoordonneesNetEntreprise_Visu()
        {
            InitializeComponent();

            base.BackColor = CstColors.BordureZonesConteneur;
            _pnInner.BackColor = Color.White;
        }

        #region Modification de la visualisation

        private void _modifier()
        {
            // The dialog is disposed when the using block ends. The ShowDialog result is ignored;
            // only DonneesModifiees decides whether AfterSubmit runs.
            using (FicheCoordonneesNetEntreprise_Saisie saisie = new FicheCoordonneesNetEntreprise_Saisie(PaieParentForm, coordDossier))
            {
                saisie.ShowDialog();
                if (saisie.DonneesModifiees && AfterSubmit != null)
                {
                    AfterSubmit();
                }
            }
        }

        private void _btModifier_Click(object sender, EventArgs e)
        {
            _modifier();
        }

        #endregion Modification de la visualisation

        #region Modification de l'affichage

        private void _resetInfos()
        {
            // The button is shown only when all three conditions hold: the control is not
            // read-only, a parent form exists, and that form is not in Visualization mode.
            if (!this.ReadOnly && this.PaieParentForm != null && this.PaieParentForm.OpenMode != Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.Visualization)
            {
                this._btModifier.Visible = true;
                this._btModifier.Text = "Modifier ...";
            }
            else
            {
                this._btModifier.Visible = false;
            }

            // Nulls all three values; the labels are re-rendered with whatever _message currently
            // holds.
            IFicheCoordonneesNetEntreprise_Helper.ResetInfos(this);
        }

        /// <summary>
        /// ReadOnly is set before the reset so that button visibility uses the new value. _message
        /// is cleared before the values are copied, so the labels show the fields rather than an
        /// old message.
        /// </summary>
        private void _remplitInfos(ISociete societe, string nom, string prenom, string siret, bool dossier, bool modifierOk, bool coordNetEntrepriseDossier)
        {
            ReadOnly = !modifierOk;
            this._resetInfos();
            _message = null;
            IFicheCoordonneesNetEntreprise_Helper.RemplitInfos(societe, nom, prenom, siret, dossier, this);
            this.coordDossier = coordNetEntrepriseDossier;
            this._btModifier.Text = "Modifier ...";
            this._remplitLabels();
        }

        /// <summary>
        /// Leaves ReadOnly and coordDossier as the previous fill set them.
        /// </summary>
        private void _remplitInfos(string message)
        {
            _resetInfos();
            _message = message;
            _btModifier.Text = "Modifier ...";
            this._remplitLabels();
        }

        public static void VideCoordonnees(FicheCoordonneesNetEntreprise_Visu coordonnees)
        {
            coordonnees._remplitInfos("Non sélectionné ...");
        }

        /// <summary>
        /// Example: with _message null and _nom "Dupont", the name label reads "Nom : Dupont". A
        /// null value is formatted as empty, giving "Nom : ".
        /// </summary>
        private void _remplitLabels()
        {
            if (string.IsNullOrEmpty(_message))
            {
                _lbNom.Text = string.Format("Nom : {0}", _nom);
                _lbPrenom.Text = string.Format("Prénom : {0}", _prenom);
                _lbSiret.Text = string.Format("SIRET : {0}", _siret);
            }
            else
            {
                _lbNom.Text = _message;
                _lbPrenom.Text = string.Empty;
                _lbSiret.Text = string.Empty;
            }
        }

        /// <summary>
        /// Public entry point that hands every argument on to the full _remplitInfos overload.
        /// </summary>
        public static void AfficheCoordonnees(FicheCoordonneesNetEntreprise_Visu coordonnees, ISociete societe, string nom, string prenom, string siret, bool dossier, bool modifierOk, bool coordNetEntrepriseDossier)
        {
            coordonnees._remplitInfos(societe, nom, prenom, siret, dossier, modifierOk, coordNetEntrepriseDossier);
        }

        #endregion Modification de l'affichage

        #region Code généré par le Concepteur de composants

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the first-name label sits at y=23, above the name label at y=47 and the
        /// SIRET label at y=73. The button is anchored bottom-right.
        /// </summary>
        private void InitializeComponent()
        {
            this._pnInner = new PaiePanelNew();
            this._btModifier = new PaieButton();
            this._lbNom = new PaieLabelNew();
            this._lbPrenom = new PaieLabelNew();
            this._lbSiret = new PaieLabelNew();
            this._pnInner.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnInner
            // 
            this._pnInner.Controls.Add(this._btModifier);
            this._pnInner.Controls.Add(this._lbNom);
            this._pnInner.Controls.Add(this._lbPrenom);
            this._pnInner.Controls.Add(this._lbSiret);
            this._pnInner.Dock = DockStyle.Fill;
            this._pnInner.Location = new Point(1, 1);
            this._pnInner.Name = "_pnInner";
            this._pnInner.Size = new global::System.Drawing.Size(278, 141);
            this._pnInner.TabIndex = 0;
            // 
            // _btModifier
            // 
            this._btModifier.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._btModifier.CustomStyle = PaieButton.PaieStyle.Link;
            this._btModifier.Location = new Point(200, 116);
            this._btModifier.Name = "_btModifier";
            this._btModifier.Size = new global::System.Drawing.Size(75, 23);
            this._btModifier.TabIndex = 7;
            this._btModifier.Text = "Modifier ...";
            this._btModifier.Click += new EventHandler(this._btModifier_Click);
            // 
            // _lbNom
            // 
            this._lbNom.AutoEllipsis = true;
            this._lbNom.BackColor = Color.Transparent;
            this._lbNom.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbNom.Font = new Font("Tahoma", 9F);
            this._lbNom.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbNom.Location = new Point(45, 47);
            this._lbNom.Name = "_lbNom";
            this._lbNom.Size = new global::System.Drawing.Size(192, 14);
            this._lbNom.TabIndex = 1;
            this._lbNom.Text = "paieLabelNew2";
            // 
            // _lbPrenom
            // 
            this._lbPrenom.AutoEllipsis = true;
            this._lbPrenom.BackColor = Color.Transparent;
            this._lbPrenom.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbPrenom.Font = new Font("Tahoma", 9F);
            this._lbPrenom.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbPrenom.Location = new Point(45, 23);
            this._lbPrenom.Name = "_lbPrenom";
            this._lbPrenom.Size = new global::System.Drawing.Size(192, 14);
            this._lbPrenom.TabIndex = 1;
            this._lbPrenom.Text = "paieLabelNew1";
            // 
            // _lbSiret
            // 
            this._lbSiret.AutoEllipsis = true;
            this._lbSiret.BackColor = Color.Transparent;
            this._lbSiret.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbSiret.Font = new Font("Tahoma", 9F);
            this._lbSiret.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbSiret.Location = new Point(45, 73);
            this._lbSiret.Name = "_lbSiret";
            this._lbSiret.Size = new global::System.Drawing.Size(192, 14);
            this._lbSiret.TabIndex = 1;
            this._lbSiret.Text = "paieLabelNew3";
            // 
            // FicheCoordonneesNetEntreprise_Visu
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._pnInner);
            this.Name = "FicheCoordonneesNetEntreprise_Visu";
            this.Padding = new Padding(1, 1, 2, 2);
            this.Size = new global::System.Drawing.Size(281, 144);
            this._pnInner.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Code généré par le Concepteur de composants

        public enum PaieStyle
        {
            Vignette,
            Transparent
        }

        public delegate void AfterSubmitDelegate();
    }

    /// <summary>
    /// Works only through the interface, so any implementation of IFicheCoordonneesNetEntreprise
    /// can be cleared or filled with these methods.
    /// </summary>
    internal static class IFicheCoordonneesNetEntreprise_Helper
    {
        public static void ResetInfos(IFicheCoordonneesNetEntreprise coordonnees)
        {
            coordonnees.Nom = null;
            coordonnees.Prenom = null;
            coordonnees.SIRET = null;
        }

        /// <summary>
        /// A null target is ignored. The company's stored fields are used only when dossier is true
        /// and societe is non-null. In every other case, including dossier true with a null
        /// societe, the three strings passed in are used.
        /// </summary>
        public static void RemplitInfos(ISociete societe, string nom, string prenom, string siret, bool dossier, IFicheCoordonneesNetEntreprise coordonnees)
        {
            if (coordonnees != null)
            {
                if (dossier && societe != null)
                {
                    coordonnees.Nom = societe.DSNNetEntrepriseNom;
                    coordonnees.Prenom = societe.DSNNetEntreprisePrenom;
                    coordonnees.SIRET = societe.DSNNetEntrepriseSiret;
                }
                else
                {
                    coordonnees.Nom = nom;
                    coordonnees.Prenom = prenom;
                    coordonnees.SIRET = siret;
                }
            }
        }
    }
}
