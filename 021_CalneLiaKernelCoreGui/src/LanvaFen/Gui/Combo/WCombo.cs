using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Core.Gui.LanvaFen.Gui.Combo
{
    /// <summary>
    /// Combo box styled by the active IComboRenderer; a caption combo heads a grid column.
    /// </summary>
    public class WCombo : ComboBox, IWDropDownList
    {
        public WCombo()
        {
            IComboRenderer renderer = RendererManager.Renderer as IComboRenderer;
            if (renderer != null)
                renderer.SetComboCaptionStyle(this);
        }

        /// <summary>
        /// True when the combo stands as a column caption.
        /// </summary>
        public bool IsCaption { get; set; }

        /// <summary>
        /// Selects the item whose value (its ValueMember) is the one given.
        /// </summary>
        public void SetSelectedValue(object value)
        {
            SelectedValue = value;
        }

        /// <summary>
        /// Owner-draw handler of drop-down list combos: the item text over the standard background,
        /// in the highlight colour when selected.
        /// </summary>
        public void Combo_OnDrawItem_DropDownList(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
        }
    }
}
