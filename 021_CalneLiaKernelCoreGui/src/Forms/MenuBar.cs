/*
 * Turns a menu strip into a renderer-styled one when the shared renderer implements
 * IMenuBarRenderer. Only then does construction add it to RendererManager.Controls and initialise
 * it. Activate and Deactivate let callers reapply or undo the renderer's setup later, and disposal
 * takes it off the list.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class MenuBar : MenuStrip, IRendererControl
    {
        /// <summary>
        /// Null when the shared renderer is not a menu bar renderer, which is why every renderer
        /// call below is guarded.
        /// </summary>
        private IMenuBarRenderer renderer = RendererManager.Renderer as IMenuBarRenderer;
        private RenderType      renderType;


        public MenuBar()
        {
            // Without a suitable renderer the menu bar is neither registered nor initialised, and
            // renderType keeps its default value.
            if (this.renderer != null)
            {
                RendererManager.Controls.Add(this);
                renderer.InitMenuBar(this);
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
            // A renderer of the wrong kind sets the field to null, after which Activate and
            // Deactivate do nothing.
            this.renderer = renderer as IMenuBarRenderer;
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

        /// <summary>
        /// Runs the same initialisation as the constructor against whichever renderer is current.
        /// </summary>
        public void Activate()
        {
            if (this.renderer != null)
            {
                this.renderer.InitMenuBar(this);
            }
        }

        /// <summary>
        /// Virtual so subclasses can extend it; it does nothing when there is no renderer.
        /// </summary>
        public virtual void Deactivate()
        {
            if (this.renderer != null)
            {
                this.renderer.DeactivateMenuBar(this);
            }
        }
    }
}
