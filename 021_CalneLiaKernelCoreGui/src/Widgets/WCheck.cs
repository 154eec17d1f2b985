/*
 * Check box widget that by default toggles only when a left click is released on or near the check
 * glyph, not on its text, and that also has the shared IWidgetControl surface. The constructor
 * sets CheckOnTextClick to false, which turns AutoCheck off. OnMouseDown records a left press;
 * OnMouseUp tests the release point against CheckBounds, moves CheckState on through
 * OnCheckBoxClick, and clears the press flag. SetChecked can change Checked without raising
 * CheckedChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using CalneLia.Kernel.Core.Gui.Forms;
namespace CalneLia.Kernel.Core.Gui.Widgets {
    public class WCheck : CheckBoxEx, IWidgetControl {
        private WLocation location2;
        private bool checkOnTextClick;
        private bool mouseIsDown;

        public WCheck () {
            this.Properties = new Hashtable();
            Tag = Properties;
            ContextMenu = new ContextMenu();
            AutoEllipsis = true;
            CheckOnTextClick = false;
        }

        public WCheck(Control parent) : this() {
            this.Parent = parent;
        }

        public WCheck(Control parent, string name) : this(parent) {
            this.Name = name;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Hashtable Properties {
            get; private set;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WLocation Location2 {
            get {
                if(location2 == null) {
                    location2 = new WLocation();
                }
                return location2;
            }
            set {
                location2 = value;
            }
        }

        /// <summary>
        /// A left press on this control, until its release (the framework's own flags are not public);
        /// CheckBounds is the 13-pixel glyph placed by CheckAlign in the padded client area.
        /// </summary>
        public bool MouseIsPressed {
            get {
                return mouseIsDown;
            }
        }
        public bool MouseIsDown {
            get {
                return mouseIsDown;
            }
        }
        /// <summary>
        /// Example: ClientSize 100 by 20, no padding and CheckAlign MiddleLeft give x = 0 (the name
        /// ends in Left) and y = (20 - 13) / 2 = 3. MiddleCenter would put x at (100 - 13) / 2 =
        /// 43. The position depends on ContentAlignment names starting with Top, Middle or Bottom
        /// and ending with Left, Center or Right.
        /// </summary>
        public Rectangle CheckBounds {
            get {
                Rectangle area = new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
                string align = CheckAlign.ToString();
                int x = align.EndsWith("Left") ? area.Left : align.EndsWith("Right") ? area.Right - 13 : area.Left + (area.Width - 13) / 2;
                int y = align.StartsWith("Top") ? area.Top : align.StartsWith("Bottom") ? area.Bottom - 13 : area.Top + (area.Height - 13) / 2;
                return new Rectangle(x, y, 13, 13);
            }
        }
        public bool CheckOnTextClick {
            get {
                return checkOnTextClick;
            }
            set {
                checkOnTextClick = value;
                // Turning this off also turns AutoCheck off. Turning it on does not turn AutoCheck
                // back on; that must be set separately.
                if(checkOnTextClick == false) {
                    AutoCheck = false;
                }
            }
        }

        /// <summary>
        /// Arrow keys are claimed as input keys, so they reach this control's key events instead of
        /// moving focus to another control.
        /// </summary>
        protected override bool IsInputKey(Keys keyData) {
            Keys key = (keyData & Keys.KeyCode);

            switch(key) {
            case Keys.Left:
            case Keys.Up:
            case Keys.Right:
            case Keys.Down:
                return true;
            default:
                return base.IsInputKey(keyData);
            }
        }

        /// <summary>
        /// State cycle: Unchecked goes to Checked; Checked goes to Indeterminate when ThreeState is
        /// set and to Unchecked otherwise; Indeterminate goes back to Unchecked.
        /// </summary>
        protected virtual void OnCheckBoxClick(EventArgs e) {
            switch(CheckState) {
                case CheckState.Unchecked:
                    CheckState = CheckState.Checked;
                    break;
                case CheckState.Checked:
                    if(ThreeState) {
                        CheckState = CheckState.Indeterminate;
                    }
                    else {
                        CheckState = CheckState.Unchecked;
                    }
                    break;
                default:
                    CheckState = CheckState.Unchecked;
                    break;
            }
        }

        protected override void OnMouseDown(MouseEventArgs mevent) {
            // Only a left press sets the flag and any other button clears it. A right press
            // between the left press and its release therefore cancels the toggle.
            mouseIsDown = mevent.Button == MouseButtons.Left;
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent) {
            // Manual toggling runs only when AutoCheck and text-click checking are both off and a
            // left press on this control is still pending.
            if (!AutoCheck && !checkOnTextClick && mevent.Button == MouseButtons.Left && MouseIsPressed && MouseIsDown) {
                Rectangle checkBounds = CheckBounds;
                if (!checkBounds.IsEmpty) {
                    // The 13-pixel glyph grows by 4 pixels on each side, so a release anywhere in
                    // the 21 by 21 square around it counts. Capture must still be true at this
                    // point for the state to change.
                    checkBounds.Inflate(4, 4);
                    if (checkBounds.Contains(mevent.Location)) {
                        if (Capture) {
                            OnCheckBoxClick(mevent);
                        }
                    }
                }
            }
            // Cleared after the test and before the base handler runs, so the next release needs a
            // new press.
            mouseIsDown = false;
            base.OnMouseUp(mevent);
        }
        /// <summary>
        /// Set to false only while SetChecked assigns Checked.
        /// </summary>
        bool raiseCheckedChangedEvent = true;

        protected override void OnCheckedChanged(EventArgs e) {
            if(raiseCheckedChangedEvent) {
                base.OnCheckedChanged(e);
            }
        }

        /// <summary>
        /// Permite setar o attributo Checked, e indica se o evento CheckedChanged
        /// deve ser disparado. 
        /// </summary>
        public void SetChecked(bool check, bool raiseEvent) {
            // The Checked setter calls OnCheckedChanged during the assignment. Setting the flag
            // around it therefore suppresses exactly that one notification, and the default is
            // restored afterwards.
            this.raiseCheckedChangedEvent = raiseEvent;
            Checked = check;
            this.raiseCheckedChangedEvent = true;
        }
        /// <summary>
        /// Same truncating placement as the other widgets, applied only once a WLocation has been
        /// created.
        /// </summary>
        public virtual void ResizeIn(Rectangle rect) {
            if(location2 != null) {
                RectangleF newRect = location2.PositionIn(rect);
                Point loc = new Point((int) newRect.X, (int) newRect.Y);
                Location = loc;
                Width = (int) newRect.Width;
                Height = (int) newRect.Height;
            }
        }
        #region IWidget Members

        int IControl.Width {
            get { return this.Width; }
        }

        int IControl.Height {
            get { return this.Height; }
        }

        bool IControl.Visible {
            get {
                return this.Visible;
            }
            set {
                this.Visible = value;
            }
        }

        Rectangle IControl.ClientRectangle {
            get { return this.ClientRectangle; }
        }

        Control.ControlCollection IControl.Controls {
            get { return this.Controls;; }
        }

        void IControl.SuspendLayout() {
            this.SuspendLayout();
        }

        void IControl.ResumeLayout() {
            this.ResumeLayout();
        }

        void IControl.Invalidate() {
            this.Invalidate();
        }

        void IControl.Invalidate(Rectangle rect) {
            this.Invalidate(rect);
        }

        bool IControl.Focus() {
            return this.Focus();
        }

        #endregion
    }
}
