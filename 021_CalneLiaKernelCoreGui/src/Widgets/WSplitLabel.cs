/*
 * A split label widget that keeps a property table, shared with Tag, and a WLocation for placing
 * itself inside a rectangle; IControl members forward to Control. SetSelectedItem changes the
 * selection without raising SelectedIndexChanged, so code can set it quietly while user changes
 * still raise the event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class WSplitLabel : Forms.SplitLabel, IWidgetControl
    {
		private WLocation location2;
		public WSplitLabel () : base ()
        {
			Properties = new System.Collections.Hashtable ();
			// Tag and Properties refer to the same table, so entries added through either are seen
			// by both.
			this.Tag = Properties;
            TextAlign = ContentAlignment.MiddleLeft;
        }

		/// <summary>
		/// The constructors chain down to the parameterless one, so the table and alignment are set
		/// before the parent and name.
		/// </summary>
		public WSplitLabel (Control parent)
			: this ()
		{
			Parent = parent;
		}

        public WSplitLabel(Control parent, string name)
            : this(parent)
        {
            Name = name;
        }

        public System.Collections.Hashtable Properties { get; private set; }
		
		#region IWidgetControl Members

		public WLocation Location2 {
			get {
				if (location2 == null) {
					location2 = new WLocation ();
				}
				return location2;
			}
			set {
				location2 = value;
			}
		}
		#endregion
		
		public virtual void ResizeIn(Rectangle rect)
		{
		//ResizeFromLocation
		if (location2 != null) {
			// Runs only once Location2 has been set or read; sizes are truncated to whole pixels.
			RectangleF pr = location2.PositionIn (rect);
			Point p = new Point ((int)pr.X, (int)pr.Y);
			Location = p;
			Width = (int)pr.Width;
			Height = (int)pr.Height;
		   }
     	}

        private bool raiseSelectedIndexChanged = true;
        public override void SetSelectedItem(object item)
        {
            // The old flag is restored rather than set to true, so a nested call made during the
            // assignment does not turn the event back on early.
            bool old = raiseSelectedIndexChanged;
            raiseSelectedIndexChanged = false;
            SelectedItem = item;
            raiseSelectedIndexChanged = old;
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (raiseSelectedIndexChanged)
                base.OnSelectedIndexChanged(e);
        }

        #region IControl Members

        /// <summary>
        /// Each IControl member forwards to the matching Control member.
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
            get
            {
                return Controls;
            }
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
