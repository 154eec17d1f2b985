/*
 * WText variant that adjusts the native window style bits each time CreateParams is read for its
 * handle.
 */
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class WTextCase :WText
    {
        public WTextCase() : base()
        {

        }
        public WTextCase(Control parent)
            : base(parent)
        {

        }

        public WTextCase(Control parent, string name)
            : base(parent, name)
        {

        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // Right-aligned text ORs in two extra style bits; any other alignment ORs in a
                // different bit and clears the second of those two.
                if (this.TextAlign == HorizontalAlignment.Right)
                {
                    cp.Style |= 0x00000002 | 0x00000080;
                }
                else
                {
                    cp.Style = (cp.Style | 0x00800000) & ~0x00000080;
                }
                return cp;
            }
        }
    }
}
