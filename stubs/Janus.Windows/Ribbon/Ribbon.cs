// Stands in for the Janus ribbon (Janus.Windows.Ribbon): tabs, groups and commands, shown by the
// Ribbon control as a WinForms ToolStrip (one button per command, groups split by separators; the commands past its
// width go to the strip's overflow drop-down, its button at the right end); above it, with more than one tab, the tabs'
// headers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;

namespace Janus.Windows.Ribbon
{
    /// <summary>
    /// Commands, groups and tabs raise internal change notices, and the Ribbon control answers them
    /// by rebuilding both strips from the selected tab. Once its handle exists, the rebuild is
    /// posted to the next message-loop turn, so a burst of edits costs one rebuild.
    /// </summary>
    public delegate void TabEventHandler(object sender, TabEventArgs e);

    /// <summary>The tab an event is about (the newly selected tab).</summary>
    public class TabEventArgs : EventArgs
    {
        public TabEventArgs(RibbonTab tab) { Tab = tab; }
        public RibbonTab Tab { get; }
    }

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(CommandBase command) { Command = command; }
        public CommandBase Command { get; private set; }
    }
    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class CommandCancelEventArgs : CancelEventArgs
    {
        public CommandCancelEventArgs(CommandBase command) { Command = command; }
        public CommandBase Command { get; private set; }
    }
    public delegate void CommandCancelEventHandler(object sender, CommandCancelEventArgs e);

    public class SuperTipSettings
    {
        public object ImageListProvider { get; set; }
        public string Text { get; set; }
        public string HeaderText { get; set; }
        public string FooterText { get; set; }
    }

    public class SuperTipComponent
    {
        public int AutoPopDelay { get; set; }
        public Font Font { get; set; }
        public ImageList ImageList { get; set; }
    }

    public abstract class CommandBase : Component
    {
        private string _text = "";
        private bool _enabled = true;
        private bool _visible = true;
        private bool _checked;
        private Icon _icon;
        private Icon _largeIcon;
        internal event EventHandler Changed;

        protected CommandBase()
        {
            Commands = new CommandCollection();
            Commands.Changed = OnChanged;
            SuperTipSettings = new SuperTipSettings();
        }

        public string Key { get; set; } = "";
        public string Name { get; set; } = "";
        public string Text { get { return _text; } set { _text = value ?? ""; OnChanged(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; OnChanged(); } }
        public bool Visible { get { return _visible; } set { _visible = value; OnChanged(); } }
        public bool Checked { get { return _checked; } set { _checked = value; OnChanged(); } }
        public bool CheckOnClick { get; set; }
        public Icon Icon { get { return _icon; } set { _icon = value; OnChanged(); } }
        public Icon LargeIcon { get { return _largeIcon; } set { _largeIcon = value; OnChanged(); } }
        public Image Image { get; set; }
        public CommandSizeStyle SizeStyle { get; set; }
        public SuperTipSettings SuperTipSettings { get; private set; }
        public CommandCollection Commands { get; private set; }
        public object Tag { get; set; }

        public event CommandEventHandler Click;
        public event CommandCancelEventHandler DropDownOpening;

        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>Runs the command as a click does: toggles Checked when CheckOnClick, then raises Click.</summary>
        public void PerformClick()
        {
            if (!_enabled) return;
            if (CheckOnClick) Checked = !Checked;
            Click?.Invoke(this, new CommandEventArgs(this));
        }

        internal bool OnDropDownOpening()
        {
            CommandCancelEventArgs e = new CommandCancelEventArgs(this);
            DropDownOpening?.Invoke(this, e);
            return !e.Cancel;
        }
    }

    public class ButtonCommand : CommandBase { }
    public class DropDownCommand : CommandBase { }
    public class SeparatorCommand : CommandBase { }
    public class LabelCommand : CommandBase { }
    public class ButtonGroup : CommandBase { }
    public class CommandBox : CommandBase { }

    public class ComboBoxCommand : CommandBase
    {
        public UIComboBox ComboBox { get; } = new UIComboBox();
    }

    public class CommandCollection : CollectionBase
    {
        internal Action Changed;
        public CommandBase this[int index] { get { return (CommandBase)List[index]; } }

        public CommandBase this[string key]
        {
            get
            {
                foreach (CommandBase c in List) if (c.Key == key) return c;
                return null;
            }
        }

        public CommandBase Add(CommandBase command) { List.Add(command); return command; }
        public void AddRange(CommandBase[] commands) { foreach (CommandBase c in commands) List.Add(c); }
        public void Insert(int index, CommandBase command) { List.Insert(index, command); }
        public void Remove(CommandBase command) { List.Remove(command); }
        public bool Contains(CommandBase command) { return List.Contains(command); }
        public int IndexOf(CommandBase command) { return List.IndexOf(command); }
        protected override void OnInsertComplete(int index, object value) { Changed?.Invoke(); }
        protected override void OnRemoveComplete(int index, object value) { Changed?.Invoke(); }
        protected override void OnClearComplete() { Changed?.Invoke(); }
    }

    public class RibbonGroup : Component
    {
        private bool _visible = true;
        private bool _enabled = true;
        internal event EventHandler Changed;

        public RibbonGroup()
        {
            Commands = new CommandCollection();
            Commands.Changed = () => Changed?.Invoke(this, EventArgs.Empty);
            SuperTipSettings = new SuperTipSettings();
            DialogButtonSuperTipSettings = new SuperTipSettings();
        }

        public string Key { get; set; } = "";
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public string ImageKey { get; set; }
        public bool AllowAutoSizeItems { get; set; }
        public bool CenterItems { get; set; }
        public bool Enabled { get { return _enabled; } set { _enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get { return _visible; } set { _visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public CommandCollection Commands { get; private set; }
        public SuperTipSettings SuperTipSettings { get; private set; }
        public SuperTipSettings DialogButtonSuperTipSettings { get; private set; }
    }

    public class RibbonGroupCollection : CollectionBase
    {
        internal Action Changed;
        public RibbonGroup this[int index] { get { return (RibbonGroup)List[index]; } }
        public RibbonGroup Add(RibbonGroup group) { List.Add(group); return group; }
        public void AddRange(RibbonGroup[] groups) { foreach (RibbonGroup g in groups) List.Add(g); }
        protected override void OnInsertComplete(int index, object value) { Changed?.Invoke(); }
        protected override void OnClearComplete() { Changed?.Invoke(); }
    }

    public class RibbonTab : Component
    {
        public RibbonTab() : this("") { }
        public RibbonTab(string text) { Text = text; Key = text; Groups = new RibbonGroupCollection(); }
        public string Key { get; set; }
        public string Text { get; set; }
        public Icon Icon { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonGroupCollection Groups { get; private set; }
    }

    public class RibbonTabCollection : CollectionBase
    {
        internal Action Changed;
        public RibbonTab this[int index] { get { return (RibbonTab)List[index]; } }
        public RibbonTab Add(RibbonTab tab) { List.Add(tab); return tab; }
        public void AddRange(RibbonTab[] tabs) { foreach (RibbonTab t in tabs) List.Add(t); }
        protected override void OnInsertComplete(int index, object value) { Changed?.Invoke(); }
        protected override void OnClearComplete() { Changed?.Invoke(); }
    }

    /// <summary>Shows the selected tab's groups and commands in a ToolStrip and keeps them up to date.</summary>
    public class Ribbon : Control, ISupportInitialize
    {
        private readonly ToolStrip _strip;
        private readonly ToolStrip _tabStrip;
        private RibbonTab _selectedTab;
        private readonly HashSet<object> _watched = new HashSet<object>();
        private bool _pending;

        public Ribbon()
        {
            // At the top of the band, as tall as its commands: the pages' panels show only the ribbon's upper part, and
            // the overflow button draws its arrow at its foot.
            _strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(24, 24) };
            // Its overflow drop-down scales images alike: Mono sizes an item by the strip that holds it, so a command as
            // wide as the room left fitted on the drop-down and not on the strip, went back and forth at each layout,
            // and the drop-down, laying out its former list, left its bounds there: the strip drew it over its first command.
            _strip.OverflowButton.DropDown.ImageScalingSize = _strip.ImageScalingSize;
            Controls.Add(_strip);
            // Above them, the tabs' headers, where the user selects a tab (shown when there are tabs to choose from).
            _tabStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Visible = false };
            Controls.Add(_tabStrip);
            Tabs = new RibbonTabCollection();
            Tabs.Changed = Rebuild;
            ControlBoxMenu = new DropDownCommand();
            SuperTipComponent = new SuperTipComponent();
            Height = 92;
            Dock = DockStyle.Top;
        }

        public RibbonTabCollection Tabs { get; private set; }
        public DropDownCommand ControlBoxMenu { get; private set; }
        public SuperTipComponent SuperTipComponent { get; private set; }
        /// <summary>
        /// In this stub the value is only stored and every style draws as the same plain ToolStrip,
        /// unlike Janus, where the visual style sets how the ribbon looks.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public QuickAccessPosition QuickAccessPosition { get; set; }
        public bool ShowQuickCustomizeMenu { get; set; }

        public void BeginInit() { }
        public void EndInit() { Rebuild(); }

        public event TabEventHandler SelectedTabChanged;

        public RibbonTab SelectedTab
        {
            get { return _selectedTab ?? (Tabs.Count > 0 ? Tabs[0] : null); }
            set
            {
                if (_selectedTab == value) return;
                _selectedTab = value;
                Rebuild();
                SelectedTabChanged?.Invoke(this, new TabEventArgs(value));
            }
        }

        private void Watch(object o, EventHandler handler)
        {
            if (!_watched.Add(o)) return;
            if (o is CommandBase c) c.Changed += handler;
            else if (o is RibbonGroup g) g.Changed += handler;
        }

        /// <summary>Rebuilds the strip once the current burst of changes is over.</summary>
        private void Rebuild()
        {
            if (_pending) return;
            if (!IsHandleCreated) { BuildNow(); return; }
            _pending = true;
            BeginInvoke(() => { _pending = false; BuildNow(); });
        }

        private void BuildNow()
        {
            _strip.Items.Clear();
            _tabStrip.Items.Clear();
            foreach (RibbonTab t in Tabs)
            {
                if (!t.Visible) continue;
                RibbonTab onglet = t;
                ToolStripButton b = new ToolStripButton(t.Text) { Checked = t == SelectedTab };
                b.Click += (s, e) => SelectedTab = onglet;
                _tabStrip.Items.Add(b);
            }
            _tabStrip.Visible = _tabStrip.Items.Count > 1;
            RibbonTab tab = SelectedTab;
            if (tab == null) return;
            tab.Groups.Changed = Rebuild;
            EventHandler changed = (s, e) => Rebuild();
            foreach (RibbonGroup g in tab.Groups)
            {
                Watch(g, changed);
                if (!g.Visible) continue;
                if (_strip.Items.Count > 0) _strip.Items.Add(new ToolStripSeparator());
                foreach (CommandBase c in g.Commands) AddItem(_strip.Items, c, g.Enabled, changed);
            }
        }

        private void AddItem(ToolStripItemCollection items, CommandBase c, bool groupEnabled, EventHandler changed)
        {
            Watch(c, changed);
            if (!c.Visible) return;
            if (c is SeparatorCommand) { items.Add(new ToolStripSeparator()); return; }
            Icon icon = c.SizeStyle == CommandSizeStyle.Large ? c.LargeIcon ?? c.Icon : c.Icon ?? c.LargeIcon;
            Image image = icon?.ToBitmap() ?? c.Image;
            ToolStripItem item;
            if (c is ComboBoxCommand combo)
                item = new ToolStripControlHost(combo.ComboBox);
            else if (c is LabelCommand)
                item = new ToolStripLabel(c.Text, image);
            else if (c.Commands.Count > 0 || c is DropDownCommand)
            {
                ToolStripDropDownButton dd = new ToolStripDropDownButton(c.Text, image);
                foreach (CommandBase sub in c.Commands) AddItem(dd.DropDownItems, sub, true, changed);
                dd.DropDownOpening += (s, e) => c.OnDropDownOpening();
                if (c.Commands.Count == 0) dd.ShowDropDownArrow = false;
                dd.Click += (s, e) => { if (c.Commands.Count == 0) c.PerformClick(); };
                item = dd;
            }
            else
            {
                ToolStripButton b = new ToolStripButton(c.Text, image) { Checked = c.Checked };
                b.Click += (s, e) => c.PerformClick();
                item = b;
            }
            item.Enabled = c.Enabled && groupEnabled;
            item.ToolTipText = c.SuperTipSettings.Text ?? c.Text;
            if (c.SizeStyle == CommandSizeStyle.Large) item.TextImageRelation = TextImageRelation.ImageAboveText;
            items.Add(item);
        }
    }
}

namespace Janus.Windows.Ribbon.Docking
{
    public enum DockingStyle { None, Top, Bottom, Left, Right, Fill }
}
