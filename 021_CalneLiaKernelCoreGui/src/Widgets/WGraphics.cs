/*
 * Drawing-surface widget that hands out one cached Graphics for the control and lays out its child
 * IControl widgets. The Graphics is created by CreateGraphics on first access and disposed on
 * every resize and on disposal, so the next access builds one for the current size. ResizeIn
 * places the control through its WLocation when one exists, then passes its DisplayRectangle to
 * each IControl child so layout cascades down the tree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using CalneLia.Kernel.InteropServices;

namespace CalneLia.Kernel.Core.Gui.Widgets {
    public class WGraphics : Control, IWidgetControl {
        private Hashtable properties;
        private WLocation location2;
        private Graphics graphics;

        public WGraphics () {
        }

        public WGraphics(Control parent) : this() {
            this.Parent = parent;
        }

        public WGraphics(Control parent, string name) : this(parent) {
            this.Name = name;
        }

        public Hashtable Properties {
            get {
                if(properties == null)
                    properties = new Hashtable();
                return properties;
            }
        }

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
        /// The control owns this instance and replaces it after each resize, so a reference held
        /// across a resize points to a disposed object.
        /// </summary>
        public Graphics Graphics {
            get {
                if(graphics == null) {
                    graphics = CreateGraphics();
                }
                return graphics;
            }
        }

        public virtual void ResizeIn(Rectangle rect) {
            if(location2 != null) {
                RectangleF newRect = location2.PositionIn(rect);
                Point loc = new Point((int) newRect.X, (int) newRect.Y);
                Location = loc;
                Width = (int) newRect.Width;
                Height = (int) newRect.Height;
            }
            // Children are laid out even when no WLocation exists. They use this control's current
            // DisplayRectangle, which already reflects any size set above.
            foreach(Control ctrl in Controls) {
                if(ctrl is IControl) {
                    ((IControl) ctrl).ResizeIn(DisplayRectangle);
                }
            }
        }
        /// <summary>
        /// Disposes and clears the ContextMenuStrip as well as the cached Graphics before base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(ContextMenuStrip != null) {
                    ContextMenuStrip.Dispose();
                    ContextMenuStrip = null;
                }
                if(graphics != null) {
                    graphics.Dispose();
                    graphics = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The cache is dropped before base.OnResize, so Resize handlers that read Graphics get a
        /// fresh one for the new size.
        /// </summary>
        protected override void OnResize(EventArgs e) {
            if(graphics != null) {
                graphics.Dispose();
                graphics = null;
            }
            base.OnResize(e);
        }

        #region IControl Members

        int IControl.Width {
            get { return Width; }
        }

        int IControl.Height {
            get { return Height; }
        }

        bool IControl.Visible {
            get {
                return Visible;
            }
            set {
                Visible = value;
            }
        }

        Rectangle IControl.ClientRectangle {
            get { return ClientRectangle; }
        }

        Control.ControlCollection IControl.Controls {
            get { return Controls; }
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
