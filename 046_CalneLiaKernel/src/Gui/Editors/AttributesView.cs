using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors;

/// <summary>
/// A view of the attributes of an object: the values shown (an object or a dictionary) and the
/// editor it belongs to.
/// </summary>
public class AttributesView : UserControl
{
    public object ValuesDict { get; set; }

    public EditeurGOO Model { get; set; }
}
