namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>
    /// Delegate for peck add remove messages
    /// </summary>
    public delegate void AddRemoveWindowEventHandler(object sender, WindowAddRemoveEventArgs e);
}
