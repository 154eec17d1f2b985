namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// A renderer; each control asks it for the renderer interface of its own kind
    /// (IGroupBoxExRenderer, ILabelExRenderer...).
    /// </summary>
    public interface IRenderer
    {
    }
}
