/*
 * Renderer contract that sets up an ErrorProviderEx and shows or clears the error attached to a
 * control.
 */
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.ErrorProviderExt;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IErrorProviderExRenderer : IRenderer
    {
        void InitErrorProvider(ErrorProviderEx errorProvider);
        void InitErrorForControl(Control control, string error);
        void ClearErrorForControl(Control control);
    }
}
