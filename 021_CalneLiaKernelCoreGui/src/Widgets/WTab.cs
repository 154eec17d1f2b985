/*
 * Tab strip widget that can mirror an ArrayList of objects as tab pages, page i standing for list
 * item i, so the selection can be read or set by object, text, zero-based or one-based index.
 * Code-driven changes go through the raiseSelectedIndexChanged flag, which silences
 * OnSelectedIndexChanged while pages are rebuilt or selected from code. User-driven changes raise
 * the event and then send a simulated Tab keystroke. Placement comes from ResizeIn with a
 * Location2 rule, and a single right click asks the ComputeContextMenu handler for a menu.
 */
using CalneLia.Kernel.Core.Gui.Forms;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using WindowsInput;
using WindowsInput.Native;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class WTab : TabControlExt, IWidgetControl
    {
        /// <summary>
        /// Stays null until Location2 is read or assigned; while it is null, ResizeIn leaves
        /// position and size alone.
        /// </summary>
        private WLocation location2;
        /// <summary>
        /// Backing items for SetList; their order matches TabPages, which GetSelectedObject and
        /// SetSelectedObject depend on.
        /// </summary>
        private ArrayList list;
        private bool raiseSelectedIndexChanged = true;

        public WTab()
        {
            // Tag and Properties refer to the same Hashtable, so code holding only the Control can
            // reach the bag through Tag.
            Properties = new Hashtable();
            Tag = Properties;

            list = new ArrayList();
        }

        public WTab(Control parent)
            : this()
        {
            Parent = parent;
        }

        public WTab(Control parent, string name)
            : this(parent)
        {
            Name = name;
        }

        public Hashtable Properties { get; private set; }

        public WLocation Location2
        {
            get
            {
                // Reading Location2 creates a default WLocation, which from then on makes ResizeIn
                // active.
                if (location2 == null)
                    location2 = new WLocation();

                return location2;
            }
            set { location2 = value; }
        }

        public ArrayList List
        {
            get { return list; }
            set { SetList(value); }
        }

        /// <summary>
        /// Returns the list item's ToString, not the padded tab caption; null when no tab is
        /// selected or the selected page has no list item, such as one added by AddTab.
        /// </summary>
        public string SelectedText
        {
            get
            {
                object selectedObject = GetSelectedObject();

                if (selectedObject != null)
                    return selectedObject.ToString();

                return null;
            }

            set { SetSelectedObject(value); }
        }

        public object SelectedObject
        {
            get { return GetSelectedObject(); }
            set { SetSelectedObject(value); }
        }

        /// <summary>
        /// One-based view of the selection: setting 3 selects the third tab (index 2), and 0 is
        /// read back when nothing is selected (SelectedIndex -1).
        /// </summary>
        public int SelectedIndex1
        {
            get { return GetSelectedIndex1(); }
            set { SetSelectedIndex1(value, false); }
        }

        public TabControl TabControl
        {
            get { return this; }
        }

        public virtual void ResizeIn(Rectangle rect)
        {
            if (location2 != null)
            {
                // The int casts truncate fractions, so an X of 12.8 becomes 12.
                RectangleF rect2 = location2.PositionIn(rect);

                Point location = new Point((int)rect2.X, (int)rect2.Y);

                Location = location;
                Width = (int)rect2.Width;
                Height = (int)rect2.Height;
            }
        }

        public void AddTab(string text)
        {
            AddTab(text, null);
        }

        /// <summary>
        /// Pages added here do not enter list, so GetSelectedObject returns null for them once
        /// their index reaches list.Count.
        /// </summary>
        public void AddTab(string text, Control c)
        {
            WTabPage page = new WTabPage();
            page.Text = text;
            page.BackColor = Color.White; 
            page.BorderStyle = BorderStyle.None;
            if (c != null)
                page.Controls.Add(c);
            TabPages.Add(page);
        }

        public void SetList(ArrayList list)
        {
            // Clearing and re-adding pages changes SelectedIndex; with the flag false those
            // changes neither reach SelectedIndexChanged handlers nor send a Tab keystroke.
            raiseSelectedIndexChanged = false;

            this.list = list;

            TabPages.Clear();

            foreach (object obj in this.list)
            {
                WTabPage page = new WTabPage();
                // The caption is the item's ToString followed by a run of spaces; SelectedText
                // still returns the unpadded ToString.
                page.Text = obj.ToString() + "           ";
                page.BackColor = Color.White; ;
                page.BorderStyle = BorderStyle.None;
                TabPages.Add(page);
            }

            raiseSelectedIndexChanged = true;
        }

        public object GetSelectedObject()
        {
            int index = SelectedIndex;
            if (index >= 0 && index < list.Count)
                return list[index];
            else
                return null;
        }

        public void SetSelectedObject(object obj)
        {
            SetSelectedObject(obj, false);
        }

        public void SetSelectedObject(object obj, bool raiseSelectedIndexChanged)
        {
            this.raiseSelectedIndexChanged = raiseSelectedIndexChanged;

            // IndexOf matches by Equals, so a string passed through SelectedText finds an equal
            // string item; no match leaves the current tab selected.
            int index = list.IndexOf(obj);
            if (index >= 0)
                SetSelectedIndex(index);

            this.raiseSelectedIndexChanged = true;
        }

        public int GetSelectedIndex()
        {
            return SelectedIndex;
        }

        public void SetSelectedIndex(int index)
        {
            SetSelectedIndex(index, false);
        }

        public void SetSelectedIndex(int index, bool raiseSelectedIndexChanged)
        {
            this.raiseSelectedIndexChanged = raiseSelectedIndexChanged;

            // With no tabs the assignment is skipped entirely.
            if (TabCount > 0)
                SelectedIndex = index;

            this.raiseSelectedIndexChanged = true;
        }

        public int GetSelectedIndex1()
        {
            return GetSelectedIndex() + 1;
        }

        public void SetSelectedIndex1(int index)
        {
            SetSelectedIndex(index - 1);
        }

        public void SetSelectedIndex1(int index, bool raiseSelectedIndexChanged)
        {
            SetSelectedIndex(index - 1, raiseSelectedIndexChanged);
        }

        public void AddControlOnSelectedTab(Control c)
        {
            if (SelectedTab != null)
                SelectedTab.Controls.Add(c);
        }

        /// <summary>
        /// Only changes made while the flag is true, such as a user clicking a tab, get here;
        /// handlers run first, then a Tab key press is injected, through InputSimulator when
        /// WManager.IsWpfApp is true and SendKeys otherwise.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (raiseSelectedIndexChanged)
            {
                base.OnSelectedIndexChanged(e);

                if (WManager.IsWpfApp)
                {
                    var inputSimulator = new InputSimulator();
                    inputSimulator.Keyboard.KeyPress(VirtualKeyCode.TAB);
                }
                else
                {
                    SendKeys.Send("{TAB}");
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Only a single right click opens the menu; a double right click does not.
            if ((e.Button == MouseButtons.Right) && e.Clicks == 1)
            {
                var menu = OnComputeContextMenu(EventArgs.Empty);
                if (menu != null)
                    menu.Show(Control.MousePosition);
            }
        }

        public event ComputeContextMenuEventHandler ComputeContextMenu;
        /// <summary>
        /// With several subscribers only the last one's return value is used, as with any
        /// value-returning multicast delegate; no subscriber or a null return shows no menu.
        /// </summary>
        protected virtual ContextMenuStrip OnComputeContextMenu(EventArgs e)
        {
            if (ComputeContextMenu != null)
                return ComputeContextMenu(this, e);
            else
                return null;
        }

        #region IControl Members

        /// <summary>
        /// These explicit IControl members forward straight to the inherited Control members.
        /// </summary>
        int IControl.Width
        {
            get { return Width; }
        }

        int IControl.Height
        {
            get { return Height; }
        }

        bool IControl.Visible
        {
            get { return Visible; }
            set { Visible = value; }
        }

        Rectangle IControl.ClientRectangle
        {
            get { return ClientRectangle; }
        }

        Control.ControlCollection IControl.Controls
        {
            get { return Controls; }
        }

        void IControl.SuspendLayout()
        {
            SuspendLayout();
        }

        void IControl.ResumeLayout()
        {
            ResumeLayout();
        }

        void IControl.Invalidate()
        {
            Invalidate();
        }

        void IControl.Invalidate(Rectangle rect)
        {
            Invalidate(rect);
        }

        bool IControl.Focus()
        {
            return Focus();
        }

        #endregion
    }
}
