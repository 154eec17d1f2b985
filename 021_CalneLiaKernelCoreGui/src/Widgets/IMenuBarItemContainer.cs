namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// A menu or menu item holding WMenuBarItem entries found by name or caption.
    /// </summary>
    public interface IMenuBarItemContainer
    {
        WMenuBarItem AddMenuItem(string text);
        WMenuBarItem GetMenuItem(string name);
        WMenuBarItem GetMenuItemByText(string text, bool recursive = true);
    }
}
