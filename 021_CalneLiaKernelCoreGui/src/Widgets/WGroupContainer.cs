using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Panel of expandable groups: the groups it holds are laid one under the other, across its
    /// width, in the order they were added; its other controls keep their place.
    /// </summary>
    public class WGroupContainer : WPanel
    {
        public WGroupContainer()
        {
            AutoScroll = true;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int top = Padding.Top + AutoScrollPosition.Y;
            foreach (Control control in Controls)
            {
                if (!(control is GroupBoxExp) || !control.Visible)
                    continue;
                control.SetBounds(Padding.Left + control.Margin.Left, top + control.Margin.Top,
                    ClientSize.Width - Padding.Horizontal - control.Margin.Horizontal, control.Height);
                top = control.Bottom + control.Margin.Bottom;
            }
            base.OnLayout(levent);
        }
    }
}
