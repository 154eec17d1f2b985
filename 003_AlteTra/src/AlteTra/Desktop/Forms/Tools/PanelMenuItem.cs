using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Représente un item du menu. Cet item lance un écran lorsque l'utilisateur clique dessus.
    /// </summary>
    internal partial class PanelMenuItem : UserControl
    {
        #region Private
        /// <summary>
        /// Couleur de fond précédente.
        /// </summary>
        private Color _previousBackColor;
        /// <summary>
        /// Méthode d'assignation de l'event MouseEnter.
        /// </summary>
        /// <param name="control">Le contrôle auquel affecter l'event.</param>
        /// <param name="method">L'event à associer.</param>
        protected void AssignMouseEnterEvent(Control control, EventHandler method)
        {
            // Recursively binds the handler to the control and every descendant present at call
            // time; children added later are not bound.
            control.MouseEnter += method;
            foreach (Control childControl in control.Controls)
                this.AssignMouseEnterEvent(childControl, method);
        }
        /// <summary>
        /// Méthode d'assignation de l'event MouseLeave.
        /// </summary>
        /// <param name="control">Le contrôle auquel affecter l'event.</param>
        /// <param name="method">L'event à associer.</param>
        protected void AssignMouseLeaveEvent(Control control, EventHandler method)
        {
            control.MouseLeave += method;
            foreach (Control childControl in control.Controls)
                this.AssignMouseLeaveEvent(childControl, method);
        }
        /// <summary>
        /// Méthode d'assignation de l'event MouseClick.
        /// </summary>
        /// <param name="control">Le contrôle auquel affecter l'event.</param>
        /// <param name="method">L'event à associer.</param>
        protected void AssignMouseClickEvent(Control control, MouseEventHandler method)
        {
            control.MouseClick += method;
            foreach (Control childControl in control.Controls)
                this.AssignMouseClickEvent(childControl, method);
        }
        #endregion

        #region Intellisense
        /// <summary>Obtient ou définit le Titre.</summary>
        /// <returns>Le Titre.</returns>
        [Browsable(true), Category("Paie Configuration"), Localizable(true), Description("Titre du menu item")]
        protected internal string Titre
        {
            get
            {
                // The text is stored only in the label, so the designer value and the runtime
                // value are both the label's Text.
                return this.labelTitre.Text;
            }
            set
            {
                this.labelTitre.Text = value;
            }
        }
        /// <summary>Obtient ou définit le Contenu.</summary>
        /// <returns>Le Contenu.</returns>
        [Browsable(true), Category("Paie Configuration"), Localizable(true), Description("Contenu du menu item")]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        protected internal string Contenu
        {
            get
            {
                return this.labelContenu.Text;
            }
            set
            {
                this.labelContenu.Text = value;
            }
        }
        /// <summary>Obtient ou définit l'image de PictureBox.</summary>
        /// <returns>L'image.</returns>
        [Browsable(true), Category("Paie Configuration"), Description("Image du menu item")]
        protected internal Image Image
        {
            get
            {
                return this.pictureBox.Image;
            }
            set
            {
                this.pictureBox.Image = value;
            }
        }
        /// <summary>Obtient ou définit l'Ecran.</summary>
        /// <returns>L'Ecran.</returns>
        [Browsable(true), Category("Paie Configuration"), Description("Ecran à lancer")]
        protected internal System.Type Ecran { get; set; }
        /// <summary>Obtient ou définit Modal</summary>
        /// <returns>Modal.</returns>
        [Browsable(true), Category("Paie Configuration"), Description("Ecran à ouvrir en mode modal")]
        protected internal Boolean Modal { get; set; }
        #endregion Intellisense

        #region Contructeurs
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public PanelMenuItem()
        {
            // Handlers are bound after InitializeComponent so they reach the picture box, the
            // labels and their panels. A click or hover anywhere on the tile then acts on the
            // whole tile.
            InitializeComponent();
            this.AssignMouseClickEvent(this, new MouseEventHandler(this._actionMenu));
            this.AssignMouseEnterEvent(this, new EventHandler(this._beginHover));
            this.AssignMouseLeaveEvent(this, new EventHandler(this._endHover));
        }
        #endregion

        #region Evenements
        private void _beginHover(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            // The child panels do not set BackColor and inherit the tile's color, so the whole
            // tile turns to the hover color. The color is saved again on every enter, including
            // when the pointer enters a child.
            this._previousBackColor = this.BackColor;
            this.BackColor = AlteTra.Desktop.Forms.Tools.CstColors.MenuItemHoverBackColor;
        }
        private void _endHover(object sender, EventArgs e)
        {
            // The cursor goes back to Default, not to a saved cursor.
            this.Cursor = Cursors.Default;
            this.BackColor = this._previousBackColor;
        }
        private void _actionMenu(object sender, MouseEventArgs e)
        {
            // Without an Ecran, clicks do nothing. The host form is passed as a PaieForm, and the
            // cast gives null when the tile sits on another type of form.
            if (Ecran != null)
            {
                MDIParentForm.Navigate(this, Ecran, Modal, this.ParentForm as AlteTra.Desktop.Forms.Tools.Controls.PaieForm);
            }
        }
        #endregion
    }
}
