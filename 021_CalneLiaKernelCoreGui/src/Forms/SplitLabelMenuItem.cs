/*
 * Makes a menu item for the split label's list. Its displayed text is the given label followed by
 * a long run of spaces, while ObjectName keeps the bare label. It is added to
 * RendererManager.Controls and handed to the renderer only when the shared renderer implements
 * ISplitLabelMenuItemRenderer. Renderer and RenderType are hidden from the designer.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class SplitLabelMenuItem : ToolStripMenuItem, IRendererControl
    {
        // Constant
        private const string PADDING = "                                                                                                                                                                                                                                               ";

        // Variables
        private ISplitLabelMenuItemRenderer renderer = RendererManager.Renderer as ISplitLabelMenuItemRenderer;
        private RenderType renderType;

        /// <summary>
        /// Compared against SplitLabel.SelectedItem when the menu opens, and reported back as the
        /// selection when the item is clicked.
        /// </summary>
        public string ObjectName { get; set; }

        public SplitLabelMenuItem(String label, int width)
            : base(label + "                                                                                                                                                                                                                                                                                                                                                                                                                                                                                              ")
        {
            // Keeps the unpadded label so matching and selection never see the trailing spaces.
            this.ObjectName = label;
            // Without a suitable renderer the item is not registered, and renderType keeps its
            // default value.
            if (this.renderer != null)
            {
                RendererManager.Controls.Add(this);
                renderer.InitSplitLabelMenuItem(this);
            }
        }

        #region IRendererControl implementation
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRenderer Renderer
        {
            get { return renderer; }
            set { this.SetRenderer(value); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RenderType RenderType
        {
            get { return renderType; }
            set { this.SetRenderType(value); }
        }
        #endregion

        private void SetRenderer(IRenderer renderer)
        {
            // A renderer of the wrong kind sets the field to null; Invalidate repaints the item.
            this.renderer = renderer as ISplitLabelMenuItemRenderer;
            this.Invalidate();
        }

        private void SetRenderType(RenderType renderType)
        {
            // Returning early leaves the manager list untouched when the value does not change.
            if (this.renderType == renderType)
            {
                return;
            }

            this.renderType = renderType;
            // Manager adds the item to the list and any other value removes it; AddIfAbsent and
            // RemoveIfPresent tolerate repeated calls.
            switch (renderType)
            {
                case RenderType.Manager:
                    RendererManager.Controls.AddIfAbsent(this);
                    break;
                default:
                    RendererManager.Controls.RemoveIfPresent(this);
                    break;
            }
        }
    }
}
