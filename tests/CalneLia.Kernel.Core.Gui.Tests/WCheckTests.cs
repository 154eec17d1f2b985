/*
 * Checks that a WCheck with CheckOnTextClick off toggles only when the press and the release both
 * land on its glyph. Clicks are fed straight to the control's protected WndProc, bypassing the
 * real mouse, so the form is shown first to give the control a window handle.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
using Xunit;

namespace CalneLia.Kernel.Core.Gui.Tests
{
    public class WCheckTests
    {
        [Fact]
        public void ACheckBoxTicksOnlyWhenTheLeftButtonIsReleasedOnItsGlyph()
        {
            using (var form = new Form())
            {
                var check = new WCheck(form) { Text = "Option", Location = new Point(10, 10), Size = new Size(150, 24), CheckOnTextClick = false };
                form.Show();

                // The press lands on the glyph at (7, 12) but the release lands over the text at
                // (100, 12), so the box must stay unchecked.
                Click(check, new Point(7, 12), new Point(100, 12));
                Assert.False(check.Checked);
                Click(check, new Point(7, 12), new Point(7, 12));
                Assert.True(check.Checked);
            }
        }

        // A left press then a release, as the window receives them.
        private static void Click(Control control, Point down, Point up)
        {
            // WndProc is protected on Control, so it is looked up as a non-public instance method.
            var wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            // lParam packs the point with y in the high 16 bits and x in the low 16; for (7, 12)
            // that is 12 << 16 | 7 = 786439. The 1 in wParam marks the left button as held during
            // the press.
            wndProc.Invoke(control, new object[] { Message.Create(control.Handle, 0x201, (IntPtr)1, (IntPtr)(down.Y << 16 | down.X)) });
            wndProc.Invoke(control, new object[] { Message.Create(control.Handle, 0x202, IntPtr.Zero, (IntPtr)(up.Y << 16 | up.X)) });
        }
    }
}
