/*
 * Wizard page whose layout, a page title over three titled sections, comes entirely from
 * InitializeComponent.
 */
namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal partial class NouvelleDADSU_Salarie : AlteTra.Desktop.Forms.Tools.PaieWizardPageContenu
    {
        public NouvelleDADSU_Salarie()
        {
            InitializeComponent();
        }
    }
}
