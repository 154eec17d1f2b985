/*
 * Contract for painting WCombo controls: styling a combo's caption, painting and drawing its items
 * as event handlers, and creating the drop-down list it opens.
 */
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Core.Gui.LanvaFen.Gui.Combo
{
    /// <summary>
    /// Renderer of WCombo controls.
    /// </summary>
    public interface IComboRenderer
    {
        void SetComboCaptionStyle(WCombo combo);
        void onPaintComboBoxItem(object sender, PaintEventArgs args);
        void DrawItem(object sender, DrawItemEventArgs e);
        IWDropDownList CreateDropDown();
    }
}
