/*
 * Renderer contract that styles IconButtonTextBox and SearchFileTextBox when they are built.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IIconButtonTextBoxRenderer : IRenderer
    {
        void InitIconButtonTextBox(IconButtonTextBox textBox);
        void InitSearchFileTextBox(SearchFileTextBox textBox);
    }
}
