/*
 * Base control for custom widgets. It offers virtual hooks for setup and for creating an external
 * object, and it maps WNEvents values to the matching Control events. It also supports the same
 * property table, WLocation and ResizeIn positioning as the other widgets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class Widget : Control, IWidgetControl, IControl, IWidget
    {
        private System.Collections.Hashtable properties;
        private WLocation location2;

        
        public System.Collections.Hashtable Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = new System.Collections.Hashtable();
                }

                return properties;
            }
        }

        
        public WLocation Location2
        {
            get
            {
                if (location2 == null)
                {
                    location2 = new WLocation();
                }

                return location2;
            }

            set
            {
                location2 = value;
            }
        }

        
        /// <summary>
        /// Initialize is virtual and is called from this constructor, so an override runs before
        /// the constructor body of the derived class.
        /// </summary>
        public Widget()
        {
            
            Initialize();
        }

        /// <summary>
        /// Parent is set after Initialize has run; the resulting OnParentChanged then calls
        /// CreateExternalObject.
        /// </summary>
        public Widget(Control parent) : this()
        {
            Parent = parent;
        }

        public Widget(Control parent, string name) : this(parent)
        {
            Name = name;
        }

        
        public virtual void Initialize()
        {
        }

        
        /// <summary>
        /// Only EVResize, EVEnter and EVLeave are handled, each raising the matching event with
        /// EventArgs.Empty. Any other value throws NotSupportedException, so a new WNEvents member
        /// needs a case here or an override.
        /// </summary>
        public virtual void ExecuteCallbackNumber(WNEvents ev)
        {
            
            switch (ev)
            {
                case WNEvents.EVResize:
                    OnResize(EventArgs.Empty);
                    return;
                case WNEvents.EVEnter:
                    OnEnter(EventArgs.Empty);
                    return;
                case WNEvents.EVLeave:
                    OnLeave(EventArgs.Empty);
                    return;
                default:
                    throw new NotSupportedException();
            }
        }

        
        public virtual void CreateExternalObject()
        {
        }

        /// <summary>
        /// Calls CreateExternalObject on every change to a non-null parent, so moving the widget to
        /// another parent calls it again. Removing it from its parent does not call it.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            
            base.OnParentChanged(e);
            if (Parent != null)
            {
                CreateExternalObject();
            }
        }

        
        /// <summary>
        /// Does nothing until location2 exists. The float rectangle from PositionIn is truncated,
        /// so a Height of 20.6 becomes 20.
        /// </summary>
        public virtual void ResizeIn(Rectangle rect)
        {
            if (location2 != null)
            {
                RectangleF dest = location2.PositionIn(rect);
                Point p = new Point((int)dest.X, (int)dest.Y);
                Location = p;
                Width = (int)dest.Width;
                Height = (int)dest.Height;
            }
        }

        /// <summary>
        /// The explicit IControl members forward to the Control members of the same name.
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

        void IControl.Invalidate(System.Drawing.Rectangle rect)
        {
            Invalidate(rect);
        }

        bool IControl.Focus()
        {
            return Focus();
        }
    }
}
