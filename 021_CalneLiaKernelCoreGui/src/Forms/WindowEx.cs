/*
 * A form that picks up the global renderer from RendererManager when created and, if it is a
 * window renderer, registers itself in RendererManager.Controls and lets the renderer initialize
 * it. Changing RenderType adds the form to or removes it from that list, and disposal always
 * removes it.
 */
using System.Windows.Forms;


namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class WindowEx : Form, IRendererControl
    {

        #region Protected Fields

        protected IWindowExRenderer renderer;

        #endregion Protected Fields

        #region Private Fields

        private RenderType renderType;

        #endregion Private Fields

        #region Public Constructors

        public WindowEx()
            : base()
        {
            // The cast yields null when the current renderer is not an IWindowExRenderer; in that
            // case the form neither registers itself nor calls InitWindow.
            this.renderer = RendererManager.Renderer as IWindowExRenderer;

            if (this.renderer != null)
            {
                RendererManager.Controls.Add(this);
                this.renderer.InitWindow(this);
            }
        }

        #endregion Public Constructors

        #region Public Properties

        public IRenderer Renderer
        {
            get
            {
                return this.renderer;
            }
            set
            {
                this.SetRenderer(value);
            }
        }

        public RenderType RenderType
        {
            get
            {
                return this.renderType;
            }
            set
            {
                this.SetRenderType(value);
            }
        }

        #endregion Public Properties

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            // This runs before the base form is disposed, on both the disposing and finalizer
            // paths.
            RendererManager.Controls.RemoveIfPresent(this);

            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Private Methods

        private void SetRenderer(IRenderer renderer)
        {
            // Any renderer that is not an IWindowExRenderer is stored as null, so the getter then
            // returns null; the form is invalidated either way so it repaints.
            this.renderer = renderer as IWindowExRenderer;
            this.Invalidate();
        }

        private void SetRenderType(RenderType renderType)
        {
            // Assigning the current value returns early, so list membership changes only on a real
            // change.
            if (this.renderType == renderType)
            {
                return;
            }
            this.renderType = renderType;

            if (this.renderType == RenderType.Versanovsky)
            {
                RendererManager.Controls.AddIfAbsent(this);
            }
            else
            {
                RendererManager.Controls.RemoveIfPresent(this);
            }
        }

        #endregion Private Methods
    }
}
