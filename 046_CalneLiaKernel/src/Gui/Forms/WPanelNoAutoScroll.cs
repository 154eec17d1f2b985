using System.Drawing;
using CalneLia.Kernel.Core.Gui.Widgets;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Forms
{
    public class WPanelNoAutoScroll : WPanel
    {
        /*redefine method to prevent parent from automatically scrolling down to active child */
        protected override System.Drawing.Point ScrollToControl(Control activeControl)
        {
            return this.DisplayRectangle.Location;
        }
    }
}
