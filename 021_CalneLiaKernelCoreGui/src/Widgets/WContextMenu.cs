/*
 * A context menu strip with helpers to build it: one appends a WMenuBarItem with the given text,
 * another appends a WToolBarSeparator, each at the end of Items and returned for further setup. A
 * third helper empties the menu.
 */
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Context menu built from WMenuBarItem entries.
    /// </summary>
    public class WContextMenu : ContextMenuStrip
    {
        public void ClearItems()
        {
            Items.Clear();
        }

        public WMenuBarItem AddMenuItem(string text)
        {
            var item = new WMenuBarItem { Text = text };
            Items.Add(item);
            return item;
        }

        public WToolBarSeparator AddSeparator()
        {
            var separator = new WToolBarSeparator();
            Items.Add(separator);
            return separator;
        }
    }
}
