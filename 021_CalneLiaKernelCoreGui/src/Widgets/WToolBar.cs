/*
 * ToolStrip widget whose look and button layout depend on the active renderer: when
 * RendererManager.Renderer is a SageRendererEx, the constructor and AddButton apply fixed sizes,
 * colors and alignment. AddButton, AddSeparator and AddComboBox create the W-prefixed item types
 * and append them to Items, and GetButtonItem finds buttons by Name. Disposal releases the items
 * before the base class does, then clears a private Control field by reflection.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Renderer;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class WToolBar : ToolStrip, IWidgetControl, IRendererControl
    {
        private WLocation location2;
        /// <summary>
        /// Holds only SageRendererEx instances; any other IRenderer given through
        /// IRendererControl.Renderer is stored as null.
        /// </summary>
        private SageRendererEx renderer;
        private RenderType renderType;

        public WToolBar()
        {
            Properties = new Hashtable();
            Tag = Properties;

            // Without a SageRendererEx renderer the ToolStrip defaults stay as they are.
            if (RendererManager.Renderer is SageRendererEx)
            {
                BackColor = Color.FromArgb(245, 245, 245);
                GripStyle = ToolStripGripStyle.Hidden;
                LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
                Padding = new Padding(0, 5, 0, 5);
                Height = 40;
                ImageScalingSize = new Size(24, 24);

                // With AutoSize off, the Height of 40 set above is kept instead of being
                // recomputed from the items.
                AutoSize = false;
            }
        }

        public WToolBar(Control parent)
            : this()
        {
            Parent = parent;
        }

        public WToolBar(Control parent, string name)
            : this(parent)
        {
            Name = name;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Hashtable Properties { get; private set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WLocation Location2
        {
            get
            {
                if (location2 == null)
                    location2 = new WLocation();

                return location2;
            }
            set { location2 = value; }
        }

        #region IRendererControl Members

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IRenderer IRendererControl.Renderer
        {
            get { return renderer; }
            set { renderer = value as SageRendererEx; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        RenderType IRendererControl.RenderType
        {
            get { return renderType; }
            set { renderType = value; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Items are disposed from last to first so the indexes stay valid if disposing an item
            // removes it from the collection; read-only collections are skipped.
            if (!Items.IsReadOnly)
            {
                for (int i = Items.Count - 1; i >= 0; i--)
                {
                    Items[i].Dispose();
                }

                Items.Clear();
            }

            // DisplayedItems gets the same treatment after Items.
            if (!DisplayedItems.IsReadOnly)
            {
                for (int i = DisplayedItems.Count - 1; i >= 0; i--)
                {
                    DisplayedItems[i].Dispose();
                }

                DisplayedItems.Clear();
            }

            base.Dispose(disposing);

            // After base disposal, Control's non-public reflectParent field is set to null; if
            // GetField finds no such field, nothing happens.
            FieldInfo fieldInfo = typeof(Control).GetField("reflectParent", BindingFlags.Instance | BindingFlags.NonPublic);
            if (fieldInfo != null)
            {
                fieldInfo.SetValue(this, null);
            }
        }

        public WToolBarButton AddButton(Image image)
        {
            return AddButton(image, null, null);
        }

        public WToolBarButton AddButton(Image image, string text)
        {
            return AddButton(image, text, null);
        }

        public WToolBarButton AddButton(Image image, string text, string toolTipText)
        {
            WToolBarButton item = new WToolBarButton();
            // With an image and "Save" the style is ImageAndText; with no text it is Image even
            // when image is null; with text and no image it is Text.
            if (image != null && !string.IsNullOrEmpty(text))
                item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            else if (string.IsNullOrEmpty(text))
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;

            else
                item.DisplayStyle = ToolStripItemDisplayStyle.Text;

            if (RendererManager.Renderer is SageRendererEx)
            {
                item.ForeColor = Color.Black;
                item.ImageAlign = ContentAlignment.MiddleCenter;
                item.TextAlign = ContentAlignment.BottomCenter;
                item.TextImageRelation = TextImageRelation.ImageAboveText;
                item.ImageScaling = ToolStripItemImageScaling.None;
                item.AutoSize = false;

                item.Height = item.Height;
                item.Size = new Size(32, 32);
                item.Margin = new Padding(4, 0, 4, 0);

            }

            // Image, text and tooltip are assigned after the style, and the item is returned so
            // the caller can attach handlers or set a Name for GetButtonItem.
            item.Image = image;
            item.Text = text;
            item.ToolTipText = toolTipText;

            Items.Add(item);
            return item;
        }

        public WToolBarButton AddButton(string text)
        {
            return AddButton(null, text, null);
        }

        public WToolBarButton AddButton(string text, string toolTipText)
        {
            return AddButton(null, text, toolTipText);
        }

        public WToolBarSeparator AddSeparator()
        {
            WToolBarSeparator separator = null;

            // Never adds two separators in a row: if the last item already is a WToolBarSeparator,
            // nothing is added and null is returned; an empty toolbar gets one.
            if (Items.Count == 0 || !(Items[Items.Count - 1] is WToolBarSeparator))
            {
                separator = new WToolBarSeparator();
                Items.Add(separator);
            }

            return separator;
        }

        public WToolBarComboBox AddComboBox()
        {
            WToolBarComboBox item = new WToolBarComboBox();
            Items.Add(item);
            return item;
        }

        public virtual void ResizeIn(Rectangle rect)
        {
            if (location2 != null)
            {
                // The int casts truncate fractional positions and sizes from PositionIn.
                RectangleF rect2 = location2.PositionIn(rect);
                Point location = new Point((int)rect2.X, (int)rect2.Y);

                Location = location;
                Width = (int)rect2.Width;
                Height = (int)rect2.Height;
            }
        }

        public WToolBarButton GetButtonItem(string name)
        {
            // Returns the first WToolBarButton whose Name equals name exactly, case included;
            // items of other types with that name are skipped, and no match gives null.
            if (Items != null && Items.Count > 0)
            {
                foreach (ToolStripItem item in Items)
                {
                    if (item is WToolBarButton && item.Name == name)
                    {
                        return item as WToolBarButton;
                    }
                }
            }

            return null;
        }

        #region IControl Members

        /// <summary>
        /// Explicit IControl members forwarding to the inherited Control members.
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
