/*
 * Makes a radio button styled by the shared renderer when that renderer implements
 * IRadioButtonExtRenderer, adding it to RendererManager.Controls and initialising it in that case.
 * Unlike MenuBar, construction sets renderType to Manager directly. A later assignment of Manager
 * therefore does nothing, while any other value takes the button off the list. Disposal also takes
 * it off the list.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class RadioButtonExt : RadioButton, IRendererControl
    {
        private IRadioButtonExtRenderer renderer = RendererManager.Renderer as IRadioButtonExtRenderer;
        private RenderType renderType;

        #region Constructors
        public RadioButtonExt()
        {
            if (this.renderer != null)
            {
                // Setting the field directly bypasses SetRenderType, so the Add below is the only
                // registration made during construction.
                this.renderType = RenderType.Manager;
                RendererManager.Controls.Add(this);
                renderer.InitRadioButton(this);
            }
        }
        #endregion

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

            // Runs on both the disposing and the finalizer path; a missing entry is ignored.
            RendererManager.Controls.RemoveIfPresent(this);
        }

        private void SetRenderer(IRenderer renderer)
        {
            // A renderer of the wrong kind sets the field to null; Invalidate repaints with
            // whatever remains.
            this.renderer = renderer as IRadioButtonExtRenderer;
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
            // AddIfAbsent and RemoveIfPresent make each switch idempotent.
            if(renderType == RenderType.Manager)
            {
                RendererManager.Controls.AddIfAbsent(this);
            }
            else
            {
                RendererManager.Controls.RemoveIfPresent(this);
            }
        }
    }
}
