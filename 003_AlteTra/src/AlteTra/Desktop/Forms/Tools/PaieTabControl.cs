namespace AlteTra.Desktop.Forms.Tools
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Le PaieTabControl possède des propriétés graphiques propres à Paie.
    /// </summary>
    internal class PaieTabControl : TabControl
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public PaieTabControl()
            : base()
        {
        }

        /// <summary>
        /// Marges du composant
        /// </summary>
        protected override Padding DefaultMargin
        {
            // Zero margin and padding by default, so the tabs sit flush against their container.
            get { return new Padding(0); }
        }

        /// <summary>
        /// Marges internes du composant
        /// </summary>
        protected override Padding DefaultPadding
        {
            get { return new Padding(0); }
        }

        /// <summary>
        /// Couleur de fond du composant
        /// </summary>
        public override Color BackColor { get; set; } = Color.White;
    }
}
