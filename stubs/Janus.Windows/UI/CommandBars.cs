// Stands in for the Janus command bars (Janus.Windows.UI.CommandBars): commands, context menus
// shown as WinForms ContextMenuStrips, and the rebars a command manager docks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.CommandBars
{
    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(UICommand command) { Command = command; }
        public UICommand Command { get; private set; }
    }
    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class UICommand : Component
    {
        public UICommand() : this("") { }
        public UICommand(string key) : this(key, key) { }
        public UICommand(string key, string text)
        {
            Key = key;
            Name = key;
            Text = text;
            Commands = new UICommandCollection();
        }

        public string Key { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public InheritableBoolean Checked { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public Image Image { get; set; }
        public object Tag { get; set; }
        public CommandType CommandType { get; set; }
        public UICommandCollection Commands { get; private set; }

        public event CommandEventHandler Click;

        internal void PerformClick() { Click?.Invoke(this, new CommandEventArgs(this)); }
    }

    public class UICommandCollection : CollectionBase
    {
        public UICommand this[int index] { get { return (UICommand)List[index]; } }

        public UICommand this[string key]
        {
            get
            {
                foreach (UICommand c in List) if (c.Key == key) return c;
                return null;
            }
        }

        public UICommand Add(UICommand command) { List.Add(command); return command; }
        public void AddRange(UICommand[] commands) { foreach (UICommand c in commands) List.Add(c); }
        public void Remove(UICommand command) { List.Remove(command); }
        public bool Contains(string key) { return this[key] != null; }
    }

    /// <summary>A context menu of commands, shown as a ContextMenuStrip built from the commands.</summary>
    public class UIContextMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip _strip;

        public void BeginInit() { }
        public void EndInit() { }

        public UIContextMenu()
        {
            Commands = new UICommandCollection();
        }

        public string Key { get; set; }
        public UICommandManager CommandManager { get; set; }
        public UICommandCollection Commands { get; private set; }
        public InheritableBoolean UseThemes { get; set; }
        public VisualStyle VisualStyle { get; set; }

        public event CommandEventHandler CommandClick;
        public event CancelEventHandler Popup;

        internal ContextMenuStrip Strip
        {
            get
            {
                if (_strip == null)
                {
                    _strip = new ContextMenuStrip();
                    _strip.Opening += (s, e) => { Popup?.Invoke(this, e); if (!e.Cancel) { Fill(_strip.Items, Commands); e.Cancel = _strip.Items.Count == 0; } };
                }
                return _strip;
            }
        }

        private void Fill(ToolStripItemCollection items, UICommandCollection commands)
        {
            items.Clear();
            foreach (UICommand c in commands)
            {
                if (!c.Visible) continue;
                if (c.CommandType == CommandType.Separator) { items.Add(new ToolStripSeparator()); continue; }
                ToolStripMenuItem item = new ToolStripMenuItem(CommandManager?.Commands[c.Key]?.Text ?? c.Text, c.Image) { Enabled = c.Enabled, Checked = c.Checked == InheritableBoolean.True, Tag = c };
                if (c.Commands.Count > 0) Fill(item.DropDownItems, c.Commands);
                else item.Click += (s, e) => OnCommandClick((UICommand)((ToolStripItem)s).Tag);
                items.Add(item);
            }
        }

        private void OnCommandClick(UICommand command)
        {
            command.PerformClick();
            CommandClick?.Invoke(this, new CommandEventArgs(command));
            CommandManager?.OnCommandClick(command);
        }

        public void Show(Control control, Point point) { Strip.Show(control, point); }

        public void Show(Control control) { Strip.Show(control, control.PointToClient(Cursor.Position)); }

        public void Show() { Strip.Show(Cursor.Position); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _strip != null) _strip.Dispose();
            base.Dispose(disposing);
        }
    }

    public class UIContextMenuCollection : CollectionBase
    {
        public UIContextMenu this[int index] { get { return (UIContextMenu)List[index]; } }
        public UIContextMenu Add(UIContextMenu menu) { List.Add(menu); return menu; }
        public void AddRange(UIContextMenu[] menus) { foreach (UIContextMenu m in menus) List.Add(m); }
    }

    /// <summary>
    /// An empty panel of zero height in this stub, unlike the Janus rebar, which holds and draws
    /// the command bars docked on it.
    /// </summary>
    public class UIRebar : Panel, ISupportInitialize
    {
        public UIRebar() { Height = 0; }
        public void BeginInit() { }
        public void EndInit() { }
        public UICommandManager CommandManager { get; set; }
    }

    /// <summary>
    /// This stub keeps only commands and context menus and has no toolbars or menus of its own, so
    /// the rebars and the ContainerControl it is given are only stored, while Janus draws its
    /// command bars on them.
    /// </summary>
    public class UICommandManager : Component, ISupportInitialize
    {
        public UICommandManager() { Commands = new UICommandCollection(); ContextMenus = new UIContextMenuCollection(); }
        public UICommandManager(IContainer container) : this() { container?.Add(this); }

        public Guid Id { get; set; }
        public ContainerControl ContainerControl { get; set; }
        public UIRebar TopRebar { get; set; }
        public UIRebar BottomRebar { get; set; }
        public UIRebar LeftRebar { get; set; }
        public UIRebar RightRebar { get; set; }
        public UICommandCollection Commands { get; private set; }
        public UIContextMenuCollection ContextMenus { get; private set; }
        public VisualStyle VisualStyle { get; set; }
        public bool UseThemes { get; set; }

        public event CommandEventHandler CommandClick;

        internal void OnCommandClick(UICommand command) { CommandClick?.Invoke(this, new CommandEventArgs(command)); }

        /// <summary>Gives the control the menu as its context menu.</summary>
        public void SetContextMenu(Control control, UIContextMenu menu)
        {
            if (menu != null) menu.CommandManager = menu.CommandManager ?? this;
            control.ContextMenuStrip = menu?.Strip;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
