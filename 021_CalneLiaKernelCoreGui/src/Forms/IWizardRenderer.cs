/*
 * Renderer contract that styles a Wizard and its pages and supplies the banner image, fonts and
 * colours they use.
 */
using System.Drawing;
using CalneLia.Kernel.Core.Gui.Widgets.Wizard;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IWizardRenderer : IRenderer
    {
        void InitWizard(Wizard wizard);
        void InitWizardPage(WizardPage page);
        Image GetBannerImage();
        Font GetTitleFont();
        Color GetTitleForeColor();
        Font GetFont();
        Color GetForeColor();
        Color GetBackColor();
    }
}
