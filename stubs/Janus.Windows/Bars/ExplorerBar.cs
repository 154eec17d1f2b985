// Stands in for the Janus explorer bar (Janus.Windows.ExplorerBar): groups of link items shown as
// WinForms link labels; a click raises ItemClick with the item.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.ExplorerBar
{
    public class ExplorerBarFormatStyle
    {
        public Color ForeColor { get; set; } = Color.Empty;
        public Color BackColor { get; set; } = Color.Empty;
        public TriState FontBold { get; set; }
    }

    public class ExplorerBarStateStyles
    {
        public ExplorerBarFormatStyle FormatStyle { get; } = new ExplorerBarFormatStyle();
    }

    public class ExplorerBarItem
    {
        public ExplorerBarItem() : this("") { }
        public ExplorerBarItem(string text) : this(text, ItemType.Link) { }
        public ExplorerBarItem(string text, ItemType itemType) { Text = text; Key = text; ItemType = itemType; }
        public string Key { get; set; }
        public string Text { get; set; }
        public ItemType ItemType { get; set; }
        public Image Image { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public Control Control { get; set; }
        public ExplorerBarGroup Group { get; internal set; }
        public int Index { get { return Group == null ? -1 : Group.Items.IndexOf(this); } }
    }

    public class ExplorerBarItemCollection : CollectionBase
    {
        private readonly ExplorerBarGroup _group;
        internal ExplorerBarItemCollection(ExplorerBarGroup group) { _group = group; }
        public ExplorerBarItem this[int index] { get { return (ExplorerBarItem)List[index]; } }
        public ExplorerBarItem Add(ExplorerBarItem item) { List.Add(item); return item; }
        public ExplorerBarItem Add(string text) { return Add(new ExplorerBarItem(text)); }
        public void AddRange(ExplorerBarItem[] items) { foreach (ExplorerBarItem i in items) List.Add(i); }
        public int IndexOf(ExplorerBarItem item) { return List.IndexOf(item); }
        protected override void OnInsertComplete(int index, object value) { ((ExplorerBarItem)value).Group = _group; _group.Bar?.Rebuild(); }
        protected override void OnClearComplete() { _group.Bar?.Rebuild(); }
    }

    public class ExplorerBarGroup
    {
        public ExplorerBarGroup() : this("") { }
        public ExplorerBarGroup(string text) { Text = text; Key = text; Items = new ExplorerBarItemCollection(this); ItemsStateStyles = new ExplorerBarStateStyles(); }
        public string Key { get; set; }
        public string Text { get; set; }
        public bool SpecialGroup { get; set; }
        public bool Expanded { get; set; } = true;
        public bool Visible { get; set; } = true;
        public ExplorerBarItemCollection Items { get; private set; }
        public ExplorerBarStateStyles ItemsStateStyles { get; private set; }
        internal ExplorerBar Bar { get; set; }
    }

    public class ExplorerBarGroupCollection : CollectionBase
    {
        private readonly ExplorerBar _bar;
        internal ExplorerBarGroupCollection(ExplorerBar bar) { _bar = bar; }
        public ExplorerBarGroup this[int index] { get { return (ExplorerBarGroup)List[index]; } }
        public ExplorerBarGroup this[string key] { get { foreach (ExplorerBarGroup g in List) if (g.Key == key) return g; return null; } }
        public ExplorerBarGroup Add(ExplorerBarGroup group) { List.Add(group); return group; }
        public void AddRange(ExplorerBarGroup[] groups) { foreach (ExplorerBarGroup g in groups) List.Add(g); }
        public void Insert(int index, ExplorerBarGroup group) { List.Insert(index, group); }
        protected override void OnInsertComplete(int index, object value) { ((ExplorerBarGroup)value).Bar = _bar; _bar.Rebuild(); }
        protected override void OnClearComplete() { _bar.Rebuild(); }
    }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(ExplorerBarItem item) { Item = item; }
        public ExplorerBarItem Item { get; private set; }
    }
    public delegate void ItemEventHandler(object sender, ItemEventArgs e);

    public class ExplorerBar : Panel, ISupportInitialize
    {
        public ExplorerBar()
        {
            Groups = new ExplorerBarGroupCollection(this);
            AutoScroll = true;
        }

        public ExplorerBarGroupCollection Groups { get; private set; }
        /// <summary>
        /// VisualStyle and KeepSelection are stored but never read, so neither the look nor the
        /// selection behaviour changes as it would in Janus.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public bool KeepSelection { get; set; }

        public event ItemEventHandler ItemClick;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>One bold caption per group, then one link per item (or the item's control).</summary>
        internal void Rebuild()
        {
            SuspendLayout();
            Controls.Clear();
            for (int gi = Groups.Count - 1; gi >= 0; gi--)
            {
                ExplorerBarGroup g = Groups[gi];
                // Expanded and SpecialGroup are never read, so a group set to collapse still shows
                // all its items. In Janus, a group with Expanded false shows only its header.
                if (!g.Visible) continue;
                for (int ii = g.Items.Count - 1; ii >= 0; ii--)
                {
                    ExplorerBarItem item = g.Items[ii];
                    if (!item.Visible) continue;
                    if (item.ItemType == ItemType.Control && item.Control != null) { item.Control.Dock = DockStyle.Top; Controls.Add(item.Control); continue; }
                    // Item images and the group style's ForeColor and BackColor are not shown
                    // here; FontBold is the only style applied.
                    LinkLabel link = new LinkLabel { Text = item.Text, Dock = DockStyle.Top, Height = 20 };
                    if (g.ItemsStateStyles.FormatStyle.FontBold == TriState.True) link.Font = new Font(Font, FontStyle.Bold);
                    link.LinkClicked += (s, e) => ItemClick?.Invoke(this, new ItemEventArgs(item));
                    Controls.Add(link);
                }
                Controls.Add(new Label { Text = g.Text, Dock = DockStyle.Top, Height = 22, Font = new Font(Font, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft });
            }
            ResumeLayout();
        }
    }
}
