/*
 * Button widget with the shared IWidgetControl surface: a Properties table, an optional WLocation
 * layout rule, and explicit IControl members that forward to the inherited Control members.
 * ResizeIn positions and sizes the button inside a parent rectangle, but only once a WLocation
 * exists.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets {
    public class WButton : ButtonEx, IWidgetControl {
        private WLocation location2;

        public WButton () {
            Properties = new Hashtable();
            // Tag and Properties refer to the same Hashtable, so entries written through either
            // one are visible through the other.
            Tag = Properties;
        }

        public WButton(Control parent) : this() {
            this.Parent = parent;
        }

        public WButton(Control parent, string name) : this(parent) {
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
            // The first read creates an empty WLocation, and from then on ResizeIn applies it.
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
        /// The int casts truncate the floating-point placement toward zero. Without a WLocation the
        /// button keeps its current bounds.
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
            get { return this.Controls; }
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
