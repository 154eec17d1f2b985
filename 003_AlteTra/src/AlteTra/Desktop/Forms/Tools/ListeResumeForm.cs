/*
 * Builds a list-and-detail form with a 60-pixel header above a split container. The header holds
 * an image, a title and a text. At load, every list or summary control placed directly in either
 * split panel is chained to one shared binding source, so they all follow the same current row.
 * Titre, Texte and Image only pass their values through to the header controls.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Summary list of a company file's data: a heading (Titre, Texte, Image) above the split
    /// between the list bound to ListeResumeBindingSource and its detail.
    /// </summary>
    internal class ListeResumeForm : PaieForm
    {
        protected internal SplitContainer splitContainerListeFiche;
        /// <summary>
        /// Shared source that OnLoad points every child ListeBindingSource or ResumeBindingSource
        /// at.
        /// </summary>
        protected internal Valdera.Winforms.Binding.UbiBindingSource ListeResumeBindingSource;
        private readonly PaieLabelNew _lbTitre;
        private readonly PaieLabelNew _lbTexte;
        private readonly PictureBox _pbImage;

        /// <summary>
        /// Passes a null owner to the base constructor.
        /// </summary>
        private ListeResumeForm() : this(null)
        {
        }

        public ListeResumeForm(PaieForm owner) : base(owner)
        {
            ListeResumeBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(new System.ComponentModel.Container());
            splitContainerListeFiche = new SplitContainer { Dock = DockStyle.Fill, Name = "splitContainerListeFiche" };
            _pbImage = new PictureBox { Dock = DockStyle.Left, Width = 48, SizeMode = PictureBoxSizeMode.CenterImage };
            _lbTitre = new PaieLabelNew { Dock = DockStyle.Top, AutoSize = true, CustomStyle = PaieLabelNew.PaieStyle.TitreEntete };
            _lbTexte = new PaieLabelNew { Dock = DockStyle.Top, AutoSize = true, CustomStyle = PaieLabelNew.PaieStyle.Label };
            var entete = new PaiePanelNew { Dock = DockStyle.Top, Height = 60 };
            entete.Controls.Add(_lbTexte);
            entete.Controls.Add(_lbTitre);
            // WinForms docks the last-added control first, so the image takes the left edge of the
            // header. The title, added after the text, then docks above the text in the remaining
            // width.
            entete.Controls.Add(_pbImage);
            // The Fill split is added before the header, so the header docks first and claims the
            // top 60 pixels, and the split fills what is left.
            Controls.Add(splitContainerListeFiche);
            Controls.Add(entete);
        }

        /// <summary>
        /// The company's rows are read once the form loads; the list and its summary show them and share their current row.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Only direct children of the two panels are scanned, so a list or summary nested
            // inside another container is not rebound.
            foreach (Control control in splitContainerListeFiche.Panel1.Controls.Cast<Control>().Concat(splitContainerListeFiche.Panel2.Controls.Cast<Control>()))
            {
                BindingSource source = control is ListeControl liste ? liste.ListeBindingSource : (control as ResumeControl)?.ResumeBindingSource;
                if (source != null)
                    source.DataSource = ListeResumeBindingSource;
            }
            // SelectAll runs only after every child source points at the shared one.
            ListeResumeBindingSource.SelectAll();
        }

        public string Titre
        {
            get { return _lbTitre.Text; }
            set { _lbTitre.Text = value; }
        }

        public string Texte
        {
            get { return _lbTexte.Text; }
            set { _lbTexte.Text = value; }
        }

        public Image Image
        {
            get { return _pbImage.Image; }
            set { _pbImage.Image = value; }
        }
    }
}
