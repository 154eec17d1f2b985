using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Check box base of the widget check boxes.
    /// </summary>
    public class CheckBoxEx : CheckBox
    {
    }
}
