/*
 * A clickable menu tile: Titre, Contenu and Image read and write straight through to the
 * designer-built title label, content label and picture box, while Ecran, Modal and Args describe
 * a screen to open. The constructor recolours the rounded main panel and hands this control and
 * _actionMenu to the panel's AssignMouseClickEvent. On a click, _actionMenu passes those three
 * values and the hosting form to MDIParentForm.Navigate.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools
{
    internal partial class PaieMenuItem : UserControl
    {
        /// <summary>
        /// Titre du menu item
        /// </summary>
        [Category("Paie Configuration")]
        [Browsable(true)]
        [Description("Titre du menu item")]
        [Localizable(true)]
        protected internal string Titre
        {
            get
            {
                // There is no backing field; labelTitre's text is the only storage, so designer
                // and localized values end up on the label itself.
                return labelTitre.Text;
            }

            set
            {
                labelTitre.Text = value;
            }
        }

        /// <summary>
        /// Contenu du menu item
        /// </summary>
        [Category("Paie Configuration")]
        [Browsable(true)]
        [Description("Contenu du menu item")]
        [Localizable(true)]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        protected internal string Contenu
        {
            get
            {
                return labelContenu.Text;
            }

            set
            {
                labelContenu.Text = value;
            }
        }

        /// <summary>
        /// Image du menu item
        /// </summary>
        [Category("Paie Configuration")]
        [Browsable(true)]
        [Description("Image du menu item")]
        protected internal Image Image
        {
            get
            {
                return pictureBox.Image;
            }

            set
            {
                pictureBox.Image = value;
            }
        }

        /// <summary>
        /// Ecran à lancer
        /// </summary>
        [Category("Paie Configuration")]
        [Browsable(true)]
        [Description("Ecran à lancer")]
        protected internal System.Type Ecran
        {
            // A System.Type that is null by default; while it stays null, clicking the tile does
            // nothing.
            get;
            set;
        }

        /// <summary>
        /// Ecran à ouvrir en mode modal
        /// </summary>
        [Category("Paie Configuration")]
        [Browsable(true)]
        [Description("Ecran à ouvrir en mode modal")]
        protected internal bool Modal
        {
            get;
            set;
        }

        /// <summary>
        /// Arguments
        /// </summary>
        [Category("Paie Configuration")]
        [Browsable(true)]
        [Description("Arguments")]
        protected internal object[] Args
        {
            get;
            set;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public PaieMenuItem()
        {
            // InitializeComponent must run first because it creates _mainPanel; the lines below
            // then overwrite the white border and gradient colours set in the designer.
            InitializeComponent();
            _mainPanel.ShadowSize = 0;
            _mainPanel.BorderColor = CstColors.MenuPageBackColor;
            _mainPanel.GradientStartColor = CstColors.MenuPageBackColor;
            _mainPanel.GradientEndColor = CstColors.MenuPageBackColor;
            // The same colour is given for both hover arguments, so hovering shows one flat
            // colour.
            _mainPanel.SetHoverMode(CstColors.BackColorPanelTabsDLS, CstColors.BackColorPanelTabsDLS, Cursors.Hand);
            _mainPanel.AssignMouseClickEvent(
                this,
                _actionMenu);
        }

        /// <summary>
        /// Lancement d'une action du MenuItem
        /// </summary>
        /// <param name="sender">Objet à l'origine l'événement.</param>
        /// <param name="e">Argument de l'événement MouseEventArgs.</param>
        private void _actionMenu(object sender, MouseEventArgs e)
        {
            // Without a target screen the click is ignored and no navigation happens.
            if (Ecran != null)
            {
                // ParentForm as PaieForm gives null when the tile has no parent form or the form
                // is not a PaieForm; null is then passed on as it is.
                MDIParentForm.Navigate(
                    this,
                    Ecran,
                    Modal,
                    Args,
                    this.ParentForm as PaieForm);
            }
        }
    }
}
