using System.Collections;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// A widget part carrying a table of named properties.
    /// </summary>
    public interface IWidgetComponent
    {
        Hashtable Properties { get; }
    }
}
