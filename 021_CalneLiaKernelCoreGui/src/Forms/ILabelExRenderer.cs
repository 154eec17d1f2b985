/*
 * Renderer contract that styles a LabelEx as plain, title, header or footer and paints its
 * background.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface ILabelExRenderer : IRenderer
    {
        void InitLabel(LabelEx label);
        void InitTitleLabel(LabelEx label);
        void InitHeaderLabel(LabelEx label);
        void InitFooterLabel(LabelEx label);
        void DrawLabelExBackground(LabelExRenderEventArgs e, LabelEx label);
    }
}
