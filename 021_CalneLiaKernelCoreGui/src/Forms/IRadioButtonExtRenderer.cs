/*
 * Renderer contract that prepares a RadioButtonExt for its look.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IRadioButtonExtRenderer : IRenderer
    {
        void InitRadioButton(RadioButtonExt radioButton);
    }
}
