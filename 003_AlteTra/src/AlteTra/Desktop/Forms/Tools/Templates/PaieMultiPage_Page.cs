using System;
using AlteTra.Desktop.Forms.Tools.Controls;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
    /// <summary>
    /// Chaque page disponible dans le gestionnaire <see cref="PaieMultiPage"/>
    /// </summary>
    internal partial class PaieMultiPage_Page : PaieUserControl
    {
        /// <summary>
        /// Représente la méthode à appeler lorsque la page est entièrement conçue
        /// </summary>
        internal delegate void AfterDesignPageDelegate();

        /// <summary>
        /// PaieMultiPage calls this each time this page becomes current, after its layout is
        /// rebuilt. It may stay null.
        /// </summary>
        internal AfterDesignPageDelegate AfterDesignPage;

        /// <summary>
        /// Chaque page disponible dans le gestionnaire <see cref="PaieMultiPage"/>
        /// </summary>
        public PaieMultiPage_Page()
        {
            InitializeComponent();
            _pnTitre.BackColor = CstColors.BordureZonesConteneur; //couleur de bord du titre

            _pnTitre.Padding = new Padding(10, 5, 5, 5); //padding du titre

            _lbTitre.CustomStyle = PaieLabelNew.PaieStyle.TitreEntete; //titre

            PnPages.BackColor = CstColors.PaieMultiPagePanelEnteteBackColor;
            PnPages.BorderColor = Color.FromArgb(234, 234, 234);
            PnPages.BorderWidth = new Padding(0, 0, 0, 1);
            PnPages.Padding = new Padding(1);
            PnPages.Height = 32;
            // ShowPages is virtual and read in this constructor, so an override runs before the
            // derived constructor body and must not rely on fields set there.
            PnPages.Visible = ShowPages;
        }

        /// <summary>
        /// Permet de donner un titre à la page en cours
        /// </summary>
        public string HeaderTitle
        {
            get
            {
                return _lbTitre.Text;
            }
            set
            {
                _lbTitre.Text = value;
                // The tooltip is set only when a parent form is found, so a title set before then
                // gets none.
                if (PaieParentForm != null)
                {
                    UbiToolTipHelper.SetControlToolTip(PaieParentForm.FormToolTip, _lbTitre, null, value, ToolTipIcon.None, false);
                }
            }
        }

        /// <summary>
        /// Cache le titre
        /// </summary>
        internal void HideHeaderTitle()
        {
            _pnTitre.Visible = false;
        }

        /// <summary>
        /// Cache la barre de bouton
        /// </summary>
        internal void HideHeaderToolbar()
        {
            PnTools.Visible = false;
        }

        /// <summary>
        /// Vrai si la présence d'onglets est affichée
        /// </summary>
        protected virtual bool ShowPages
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Définit l'identifiant réel en base de données de la page en cours
        /// </summary>
        public Guid Id { get; set; } = Guid.Empty;

        /// <summary>
        /// Définit le titre de la page
        /// </summary>
        public virtual string Titre
        {
            get
            {
                // This is null by default, which gives a title button with no text. Subclasses
                // override it to name their step.
                return null;
            }
        }

        #region Gestion binding
        private void BindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
        }

        /// <summary>
        /// Vrai pour considérer la page comme correctement remplie
        /// </summary>
        /// <returns></returns>
        public virtual bool SaisieValide()
        {
            // The default is true, so a page without its own checks never blocks
            // PaieMultiPage.SaisieValide.
            return true;
        }

        /// <summary>
        /// Sera implémenté dans les classes filles pour assurer le chargement initial des plages de données contenues
        /// dans les composants.
        /// </summary>
        public virtual void LoadDataSources()
        {
            return;
        }

        #endregion
    }
}
