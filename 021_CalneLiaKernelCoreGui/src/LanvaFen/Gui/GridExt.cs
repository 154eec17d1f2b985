using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Core.Gui.LanvaFen.Gui
{
    /// <summary>
    /// Data grid styled by the active IGridRenderer: set up at creation, and each cell handed to
    /// the renderer before it paints.
    /// </summary>
    public class GridExt : DataGridView
    {
        private readonly IGridRenderer renderer;

        public GridExt()
        {
            renderer = RendererManager.Renderer as IGridRenderer;
            if (renderer != null)
                renderer.OnInit(this);
        }

        protected IGridRenderer GridRenderer
        {
            get { return renderer; }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (renderer != null)
                renderer.OnCellPainting(e, this);
            base.OnCellPainting(e);
        }
    }
}
