using System.Drawing;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Page d'accueil d'un module : un titre au-dessus des menu items qui ouvrent ses écrans.
    /// </summary>
    internal class MenuForm : PaieForm
    {
        private readonly PaieLabelNew _lbTitre;

        public MenuForm(PaieForm owner) : base(owner)
        {
            BackColor = CstColors.MenuPageBackColor;
            _lbTitre = new PaieLabelNew { Location = new Point(20, 20), AutoSize = true, CustomStyle = PaieLabelNew.PaieStyle.TitreEntete, Name = "_lbTitre" };
            Controls.Add(_lbTitre);
        }

        /// <summary>
        /// Titre du module affiché en haut de la page.
        /// </summary>
        public string TitreMenuForm
        {
            get { return _lbTitre.Text; }
            set { _lbTitre.Text = value; }
        }
    }
}
