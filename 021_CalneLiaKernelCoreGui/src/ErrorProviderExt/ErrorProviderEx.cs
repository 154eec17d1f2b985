using System.ComponentModel;
using System.Windows.Forms;

using System.Windows.Forms.VisualStyles;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Core.Gui.ErrorProviderExt {
    /// <summary>
    /// An error provider that works like the Microsoft's ErrorProvider except for error rendering.
    /// Currently depends on a renderer interface for actual rendering.
    /// </summary>
    public class ErrorProviderEx : ErrorProvider {
        /// <summary>
        /// Null when the active renderer cannot draw error providers; then this behaves like the
        /// base ErrorProvider.
        /// </summary>
        private readonly IErrorProviderExRenderer renderer;

        /// <summary>
        /// The empty constuctor.
        /// </summary>
        public ErrorProviderEx() {
            renderer = RendererManager.Renderer as IErrorProviderExRenderer;
            renderer?.InitErrorProvider(this);
        }

        /// <summary>
        /// Constructs <code>ErrorProvider</code> with the ability to extend error providing to parent control's 
        /// parents.
        /// </summary>
        /// <param name="parentControl"></param>
        public ErrorProviderEx(ContainerControl parentControl) : base(parentControl) {
            renderer = RendererManager.Renderer as IErrorProviderExRenderer;
            renderer?.InitErrorProvider(this);
        }

        /// <summary>
        /// Constructs <code>ErrorProvider</code> in the form that can be added to a parent container's control
        /// collection.
        /// </summary>
        /// <param name="container"></param>
        public ErrorProviderEx(IContainer container) : base(container) {
            renderer = RendererManager.Renderer as IErrorProviderExRenderer;
            renderer?.InitErrorProvider(this);
        }

        /// <summary>
        /// Sets the error Message for the specified control.
        /// </summary>
        /// <param name="control">The Control to set the error message for.</param>
        /// <param name="error">The error message to display.</param>
        public void SetError(Control control, string error) {
            base.SetError(control, error);

            // A null or empty message clears the renderer's indicator, matching the base class,
            // which treats an empty string as no error.
            if (string.IsNullOrEmpty(error)) {
                renderer?.ClearErrorForControl(control);
                return;
            }
            renderer?.InitErrorForControl(control, error);
        }
    }
}
