namespace CalneLia.Kernel.Gui.Forms.Administration
{
    using CalneLia.Kernel.Core.Gui;

    /// <summary>
    /// The administration view of the site; its presenter only answers it.
    /// </summary>
    public interface IAdministrationView : IView
    {
    }
}
