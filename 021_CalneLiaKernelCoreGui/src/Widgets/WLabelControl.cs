/*
 * Composite control that shows a caption WLabel, a splitter and an editing control of type T side
 * by side, with an optional second label on the right. The child controls are built after the
 * designer setup, and the order in which they are added makes the label take the left edge, puts
 * the splitter after it and lets T fill the rest. The control keeps T as tall as itself. Like the
 * other widgets, it carries a property table in Tag and a WLocation used by ResizeIn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// T needs a public parameterless constructor because InitializeComponent2 creates it with new
    /// T().
    /// </summary>
    public class WLabelControl<T> : UserControl, IWidgetControl, IControl, IWidget where T : Control, new()
    {
        /// <summary>
        /// Splitter between Label and Widget that lets the user resize the label while it is
        /// enabled.
        /// </summary>
        private Splitter spl;
        private WLocation location2;
        private System.ComponentModel.IContainer components;

        public WLabel Label
        {
            get;
            private set;
        }

        public T Widget
        {
            get;
            private set;
        }

        public WLabel RightLabel
        {
            get;
            private set;
        }

        public System.Collections.Hashtable Properties
        {
            get;
            private set;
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
        /// Reads and writes spl directly, so it works only after InitializeComponent2 has created
        /// the splitter.
        /// </summary>
        public bool EnableSplitter
        {
            get
            {
                return spl.Enabled;
            }

            set
            {
                spl.Enabled = value;
            }
        }

        /// <summary>
        /// The order matters: InitializeComponent sets the size before any child exists,
        /// InitializeComponent2 creates the children, and only then can EnableSplitter reach the
        /// splitter. Tag shares the Properties table.
        /// </summary>
        public WLabelControl()
        {
            SetStyle(ControlStyles.Selectable, true);
            InitializeComponent();
            InitializeComponent2();
            Properties = new System.Collections.Hashtable();
            Tag = Properties;
            EnableSplitter = true;
        }

        public WLabelControl(Control parent) : this()
        {
            Parent = parent;
        }

        public WLabelControl(Control parent, string name) : this(parent)
        {
            Name = name;
        }

        /// <summary>
        /// Widget is added first and Label last. Docking lays out the Controls collection from its
        /// end, so Label is docked to the left edge first, the splitter follows it, and Widget,
        /// docked Fill, takes the remaining width. Changing the order of the Add calls changes this
        /// layout.
        /// </summary>
        private void InitializeComponent2()
        {
            Label = new WLabel();
            spl = new Splitter();
            Widget = new T();
            
            Label.AutoEllipsis = true;
            Label.Dock = DockStyle.Left;
            Label.Location = new Point(0, 0);
            Label.Size = new Size(100, 23);
            Label.TabIndex = 0;
            Label.TextAlign = ContentAlignment.MiddleLeft;
            
            spl.Location = new Point(100, 0);
            spl.Size = new Size(3, 23);
            spl.TabIndex = 1;
            spl.TabStop = false;
            
            Widget.Dock = DockStyle.Fill;
            Widget.Location = new Point(103, 0);
            Widget.Size = new Size(115, 20);
            Widget.TabIndex = 2;
            
            Controls.Add(Widget);
            Controls.Add(spl);
            Controls.Add(Label);
        }

        /// <summary>
        /// Positions the composite only after location2 exists, truncating the float rectangle to
        /// whole pixels.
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
        /// Auto-sized variant: the label grows to fit its text and is docked right. Because it is
        /// added after Widget, it is docked before Widget, so Widget fills the space left between
        /// the splitter and this label. Each call creates a new label and points RightLabel at it.
        /// </summary>
        public void AddRightLabel()
        {
            RightLabel = new WLabel();
            RightLabel.AutoSize = true;
            RightLabel.Dock = DockStyle.Right;
            RightLabel.Location = new Point(0, 0);
            RightLabel.Size = new Size(20, 23);
            RightLabel.TabStop = false;
            RightLabel.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(RightLabel);
        }

        /// <summary>
        /// Fixed-size variant: the width comes from the caller and the height from Label.Height,
        /// which is 23 with the default size. AutoSize is off, so the text cannot change the size.
        /// </summary>
        public void AddRightLabel(int width, string text)
        {
            RightLabel = new WLabel();
            RightLabel.AutoSize = false;
            RightLabel.Dock = DockStyle.Right;
            RightLabel.Location = new Point(0, 0);
            RightLabel.Size = new Size(width, Label.Height);
            RightLabel.TabStop = false;
            RightLabel.TextAlign = ContentAlignment.MiddleLeft;
            RightLabel.Text = text;
            Controls.Add(RightLabel);
        }

        /// <summary>
        /// Keeps Widget exactly as tall as this control. The null check covers size changes raised
        /// during construction, before InitializeComponent2 has created Widget.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Widget != null && Widget.Height != Height)
            {
                Widget.Height = Height;
            }
        }

        protected override void Dispose(bool disposing)
        {
            
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup that sets font-based scaling from a 6 by 13 base and an initial
        /// size of 218 by 23. It runs before any child control exists.
        /// </summary>
        private void InitializeComponent()
        {
            
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "WLabelControl";
            Size = new Size(218, 23);
            ResumeLayout(false);
            PerformLayout();
        }

        int IControl.Width
        {
            get
            {
                return Width;
            }
        }

        int IControl.Height
        {
            get
            {
                return Height;
            }
        }

        bool IControl.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }

        Rectangle IControl.ClientRectangle
        {
            get
            {
                return ClientRectangle;
            }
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
    }
}
