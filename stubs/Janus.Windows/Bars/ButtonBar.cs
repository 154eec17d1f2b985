// Stands in for the Janus button bar (Janus.Windows.ButtonBar): a column of group headers, the
// selected group showing its container control below its header, over WinForms buttons and panels.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
    public class ButtonBarFormatStyle
    {
        public Color ForeColor { get; set; } = Color.Empty;
        public Color BackColor { get; set; } = Color.Empty;
        public TriState FontBold { get; set; }
        public Font Font { get; set; }
    }

    public class ButtonBarStateStyles
    {
        public ButtonBarFormatStyle FormatStyle { get; } = new ButtonBarFormatStyle();
    }

    public class ButtonBarContainerControl : Panel { }

    public class ButtonBarGroup
    {
        public string Key { get; set; } = "";
        public string Text { get; set; } = "";
        public Image Image { get; set; }
        public Alignment ImageAlignment { get; set; }
        public Alignment TextAlignment { get; set; }
        public bool Container { get; set; }
        public ButtonBarContainerControl ContainerControl { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
    }

    public class ButtonBarGroupCollection : CollectionBase
    {
        internal Action Changed;
        public ButtonBarGroup this[int index] { get { return (ButtonBarGroup)List[index]; } }
        public ButtonBarGroup this[string key] { get { foreach (ButtonBarGroup g in List) if (g.Key == key) return g; return null; } }
        public ButtonBarGroup Add(ButtonBarGroup group) { List.Add(group); return group; }
        public void AddRange(ButtonBarGroup[] groups) { foreach (ButtonBarGroup g in groups) List.Add(g); }
        protected override void OnInsertComplete(int index, object value) { Changed?.Invoke(); }
        protected override void OnClearComplete() { Changed?.Invoke(); }
    }

    public class ButtonBar : Control, ISupportInitialize
    {
        private ButtonBarGroup _selectedGroup;

        public ButtonBar()
        {
            Groups = new ButtonBarGroupCollection();
            Groups.Changed = Layout2;
            GroupsStateStyles = new ButtonBarStateStyles();
        }

        public ButtonBarGroupCollection Groups { get; private set; }
        public ButtonBarStateStyles GroupsStateStyles { get; private set; }
        /// <summary>
        /// VisualStyle is kept but never read, so it does not change how the bar is drawn, as it
        /// does in Janus.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }

        public event EventHandler GroupSelected;

        public void BeginInit() { }
        public void EndInit() { }

        public ButtonBarGroup SelectedGroup
        {
            get { return _selectedGroup; }
            set
            {
                if (_selectedGroup == value) return;
                _selectedGroup = value;
                Layout2();
                GroupSelected?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Lays out the group headers as buttons, the selected group's container filling the rest.</summary>
        private void Layout2()
        {
            SuspendLayout();
            foreach (Control c in new ArrayList(Controls)) if (c is Button) Controls.Remove(c);
            if (_selectedGroup == null && Groups.Count > 0) _selectedGroup = Groups[0];
            for (int i = Groups.Count - 1; i >= 0; i--)
            {
                ButtonBarGroup g = Groups[i];
                if (!g.Visible) continue;
                Button header = new Button { Text = g.Text, Image = g.Image, Dock = DockStyle.Top, Height = 26, TextAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat };
                // Of the group format style only FontBold is applied; ForeColor, BackColor and
                // Font are never read, unlike Janus, which draws the headers with them.
                if (GroupsStateStyles.FormatStyle.FontBold == TriState.True) header.Font = new Font(Font, FontStyle.Bold);
                ButtonBarGroup group = g;
                header.Click += (s, e) => SelectedGroup = group;
                if (g.ContainerControl != null)
                {
                    g.ContainerControl.Dock = DockStyle.Fill;
                    g.ContainerControl.Visible = g == _selectedGroup;
                    if (g.ContainerControl.Parent != this) Controls.Add(g.ContainerControl);
                }
                Controls.Add(header);
            }
            foreach (ButtonBarGroup g in Groups) if (g == _selectedGroup) g.ContainerControl?.BringToFront();
            ResumeLayout();
        }
    }
}
