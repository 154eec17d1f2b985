/*
 * Carries one paint request for a split container's splitter: the graphics, the whole bounds, the
 * splitter rectangle, its orientation, whether hot tracking is on and a thumbnail size, all fixed
 * at construction through private setters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// What a renderer needs to paint the splitter of a split container.
    /// </summary>
    public class SplitContainerExRenderEventArgs : EventArgs
    {
        /// <summary>
        /// Values are stored as given; nothing here checks that the splitter lies inside the
        /// bounds.
        /// </summary>
        public SplitContainerExRenderEventArgs(Graphics graphics, Rectangle bounds, Rectangle splitterRectangle, Orientation orientation, bool hotTrack, Size thumbnailSize)
        {
            Graphics = graphics;
            Bounds = bounds;
            SplitterRectangle = splitterRectangle;
            Orientation = orientation;
            HotTrack = hotTrack;
            ThumbnailSize = thumbnailSize;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public Rectangle SplitterRectangle { get; private set; }
        public Orientation Orientation { get; private set; }
        public bool HotTrack { get; private set; }
        public Size ThumbnailSize { get; private set; }
    }
}
