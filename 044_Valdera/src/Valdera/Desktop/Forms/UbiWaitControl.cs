using System.Drawing;
using System.Windows.Forms;

namespace Valdera.Desktop.Forms
{
    /// <summary>
    /// Shown in place of a page while it loads: a moving bar.
    /// </summary>
    public class UbiWaitControl : UserControl
    {
        public UbiWaitControl()
        {
            var bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Fill, MarqueeAnimationSpeed = 30 };
            Controls.Add(bar);
            Size = new Size(160, 16);
            Visible = false;
        }
    }
}
