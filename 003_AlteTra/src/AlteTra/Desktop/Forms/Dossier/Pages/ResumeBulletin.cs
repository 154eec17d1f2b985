using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    /// <summary>
    /// Affiche le résume du bulletin
    /// </summary>
    partial class ResumeBulletin : ResumeControl
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ResumeBulletin()
        {
            InitializeComponent();

            // Summary opens the same FicheBulletin form as the payslip list, so both views lead to
            // one detail screen.
            this.Ecran = typeof(FicheBulletin);
        }
    }
}
