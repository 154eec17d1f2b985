using System.Collections.Generic;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Holds the application's renderer and the controls that follow it: setting Renderer hands
    /// the new renderer to every registered control.
    /// </summary>
    public static class RendererManager
    {
        private static IRenderer renderer;

        static RendererManager()
        {
            Controls = new RendererControlCollection();
        }

        public static RendererControlCollection Controls { get; private set; }

        public static IRenderer Renderer
        {
            get { return renderer; }
            set
            {
                renderer = value;
                foreach (IRendererControl control in Controls.ToArray())
                    control.Renderer = value;
            }
        }
    }

    /// <summary>
    /// The controls registered with RendererManager.
    /// </summary>
    public class RendererControlCollection : List<IRendererControl>
    {
        public void AddIfAbsent(IRendererControl control)
        {
            if (!Contains(control))
                Add(control);
        }

        public void RemoveIfPresent(IRendererControl control)
        {
            Remove(control);
        }
    }
}
