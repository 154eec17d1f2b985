using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Menu entry of a WMenuBar or WContextMenu; sub-entries are WMenuBarItem too, found by name or
    /// caption.
    /// </summary>
    public class WMenuBarItem : ToolStripMenuItem, IMenuBarItemContainer
    {
        public WMenuBarItem()
        {
            Properties = new Hashtable();
        }

        public WMenuBarItem(string text)
            : this()
        {
            Text = text;
        }

        public Hashtable Properties { get; private set; }

        public WMenuBarItem AddMenuItem(string text)
        {
            var item = new WMenuBarItem(text);
            DropDownItems.Add(item);
            return item;
        }

        public WMenuBarItem AddMenuItem(Image image, string text)
        {
            WMenuBarItem item = AddMenuItem(text);
            item.Image = image;
            return item;
        }

        public WToolBarSeparator AddSeparator()
        {
            var separator = new WToolBarSeparator();
            DropDownItems.Add(separator);
            return separator;
        }

        /// <summary>
        /// This entry when its name matches, else the first match among the sub-entries, depth first.
        /// </summary>
        public WMenuBarItem GetMenuItem(string name)
        {
            if (Name == name)
                return this;
            foreach (ToolStripItem item in DropDownItems)
            {
                var menu = item as WMenuBarItem;
                WMenuBarItem found = menu == null ? null : menu.GetMenuItem(name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// This entry when its caption matches, else, when recursive, the first match among the
        /// sub-entries.
        /// </summary>
        public WMenuBarItem GetMenuItemByText(string text, bool recursive = true)
        {
            if (Text == text)
                return this;
            if (!recursive)
                return null;
            foreach (ToolStripItem item in DropDownItems)
            {
                var menu = item as WMenuBarItem;
                WMenuBarItem found = menu == null ? null : menu.GetMenuItemByText(text, recursive);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// The sub-entry at a 1-based index, separators not counted; null past the end.
        /// </summary>
        public ToolStripItem GetMenuItemAt(int index)
        {
            int position = 1;
            foreach (ToolStripItem item in DropDownItems)
            {
                if (item is ToolStripSeparator)
                    continue;
                if (position == index)
                    return item;
                position++;
            }
            return null;
        }

        public void CheckMenuItem(int index, bool check)
        {
            var item = GetMenuItemAt(index) as ToolStripMenuItem;
            if (item != null)
                item.Checked = check;
        }

        public void DisableMenuItem(int index, bool disable)
        {
            ToolStripItem item = GetMenuItemAt(index);
            if (item != null)
                item.Enabled = !disable;
        }
    }
}
