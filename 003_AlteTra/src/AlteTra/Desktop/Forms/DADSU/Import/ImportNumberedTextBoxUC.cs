using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DADSU.Import
{
    /// <summary>
    /// Texte du fichier à importer, chaque ligne précédée de son numéro dans une marge à gauche qui
    /// défile avec le texte.
    /// </summary>
    internal class ImportNumberedTextBoxUC : UserControl
    {
        private readonly RichTextBox _texte = new RichTextBox { Dock = DockStyle.Fill, WordWrap = false, BorderStyle = BorderStyle.None, Font = new Font(FontFamily.GenericMonospace, 9f) };
        private readonly RichTextBox _numeros = new RichTextBox { Dock = DockStyle.Left, Width = 50, ReadOnly = true, ScrollBars = RichTextBoxScrollBars.None, BorderStyle = BorderStyle.None, Font = new Font(FontFamily.GenericMonospace, 9f), BackColor = SystemColors.Control };

        public ImportNumberedTextBoxUC()
        {
            Controls.Add(_texte);
            Controls.Add(_numeros);
            _texte.TextChanged += (s, e) => _numerote();
            _texte.VScroll += (s, e) => _aligneNumeros();
        }

        public override string Text
        {
            get { return _texte.Text; }
            set { _texte.Text = value; }
        }

        public bool ReadOnly
        {
            get { return _texte.ReadOnly; }
            set { _texte.ReadOnly = value; }
        }

        private void _numerote()
        {
            StringBuilder numeros = new StringBuilder();
            for (int i = 1; i <= _texte.Lines.Length; i++)
                numeros.AppendLine(i.ToString());
            _numeros.Text = numeros.ToString();
            _aligneNumeros();
        }

        /// <summary>
        /// La marge affiche en haut le numéro de la première ligne visible du texte.
        /// </summary>
        private void _aligneNumeros()
        {
            int premiereLigne = _texte.GetLineFromCharIndex(_texte.GetCharIndexFromPosition(new Point(0, 0)));
            if (premiereLigne >= _numeros.Lines.Length) return;
            _numeros.SelectionStart = _numeros.GetFirstCharIndexFromLine(premiereLigne);
            _numeros.ScrollToCaret();
        }
    }
}
