/*
 * Turns a status strip into a renderer-styled one when the shared renderer implements
 * IStatusBarExRenderer. Only then does the constructor add it to RendererManager.Controls and call
 * InitStatusBar. Renderer and RenderType are hidden from the designer and from serialization, so
 * they are set only in code. Disposal takes the strip off the manager list.
 */
using System.ComponentModel;
using System.Windows.Forms;

using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class StatusBarEx : StatusStrip, IRendererControl
    {
        /// <summary>
        /// Null when the shared renderer is not a status bar renderer, which is why the constructor
        /// checks it.
        /// </summary>
        private IStatusBarExRenderer   renderer = RendererManager.Renderer as IStatusBarExRenderer;
        private RenderType          renderType;

        public StatusBarEx()
        {
            // Without a suitable renderer the strip is not registered; setting RenderType to
            // Manager later adds it, unless renderType already holds Manager.
            if (this.renderer != null)
            {
                RendererManager.Controls.Add(this);
                renderer.InitStatusBar(this);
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

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Also removes an entry added by SetRenderType; a missing entry is ignored.
            RendererManager.Controls.RemoveIfPresent(this);
        }

        private void SetRenderer(IRenderer renderer)
        {
            // A renderer of the wrong kind sets the field to null; Invalidate repaints the strip.
            this.renderer = renderer as IStatusBarExRenderer;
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
            // Manager adds the strip and any other value removes it; both calls tolerate repeats.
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
