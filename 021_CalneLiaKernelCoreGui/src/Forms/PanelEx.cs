/*
 * A panel that registers with the global RendererManager and keeps the current renderer, when it
 * implements IPanelExRenderer, for its own use. The constructor always registers it, and Dispose
 * unregisters it. Setting RenderType to Global re-registers it, and any other value removes it.
 * Setting Renderer replaces the cached renderer and forces a repaint.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class PanelEx : Panel, IRendererControl
    {
        /// <summary>
        /// Assigned with as, so it is null whenever the renderer does not implement
        /// IPanelExRenderer.
        /// </summary>
        private IPanelExRenderer renderer;
        private RenderType renderType;

        public PanelEx()
        {
            this.renderer = RendererManager.Renderer as IPanelExRenderer;
            // Registers whatever RenderType starts as; SetRenderType adds or removes it later.
            RendererManager.Controls.Add(this);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRenderer Renderer
        {
            get { return this.renderer; }
            set { this.SetRenderer(value); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RenderType RenderType
        {
            get { return this.renderType; }
            set { this.SetRenderType(value); }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // RemoveIfPresent tolerates a panel that SetRenderType has already removed.
            RendererManager.Controls.RemoveIfPresent(this);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        private void SetRenderer(IRenderer renderer)
        {
            this.renderer = renderer as IPanelExRenderer;
            // Queues a repaint so the new renderer shows without waiting for another paint.
            this.Invalidate();
        }

        private void SetRenderType(RenderType renderType)
        {
            // ignore duplicates
            if (this.renderType == renderType)
            {
                return;
            }

            this.renderType = renderType;

            // if render type has been set to use global renderer, hook the control into the renderer manager
            if (this.renderType == RenderType.Global)
            {
                RendererManager.Controls.AddIfAbsent(this);
            }
            // otherwise, remove it from the global renderer manager
            else
            {
                RendererManager.Controls.RemoveIfPresent(this);
            }
        }
    }
}
