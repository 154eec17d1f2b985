/*
 * Checks that widgets pass their painting or setup to whatever renderer is set on the static
 * RendererManager.Renderer. One test installs the Armonye renderer and samples a pixel of a
 * primary button. The other installs a stub that records the status bar it is given. The renderer
 * is process-wide state, so each test puts it back to null in a finally block, and the assembly
 * attribute stops tests in this assembly from running in parallel.
 */
using System.Drawing;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Renderer.Armonye;
using CalneLia.Kernel.Core.Gui.Widgets;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalneLia.Kernel.Core.Gui.Tests
{
    public class RendererTests
    {
        [Fact]
        public void ArmonyeRendererPaintsAPrimaryButtonInThePrimaryColour()
        {
            var colors = new ArmonyeColorTable();
            RendererManager.Renderer = new ArmonyeRenderer(colors);
            try
            {
                using (var button = new WButton { ButtonType = ButtonType.Primary, Text = "OK" })
                using (var bitmap = new Bitmap(button.Width, button.Height))
                {
                    // DrawToBitmap paints the button into the bitmap without showing a window, so
                    // a single pixel can be read back and compared with the colour table.
                    button.DrawToBitmap(bitmap, new Rectangle(0, 0, button.Width, button.Height));

                    Assert.Equal(new Size(80, 35), button.Size);
                    Assert.Equal(colors.ButtonExPrimaryBackColor.ToArgb(), bitmap.GetPixel(5, 5).ToArgb());
                }
            }
            finally
            {
                RendererManager.Renderer = null;
            }
        }

        private class StatusBarRenderer : IStatusBarExRenderer
        {
            /// <summary>
            /// Holds the status bar passed to InitStatusBar, so the test can check that building a
            /// StatusBarEx called the renderer with that same instance.
            /// </summary>
            public StatusBarEx Initialised;
            public void InitStatusBar(StatusBarEx statusBar) { Initialised = statusBar; }
        }

        [Fact]
        public void StatusBarExIsHandedToTheRendererThatInitialisesIt()
        {
            var renderer = new StatusBarRenderer();
            RendererManager.Renderer = renderer;
            try
            {
                using (var statusBar = new StatusBarEx())
                {
                    Assert.Same(statusBar, renderer.Initialised);
                }
            }
            finally
            {
                RendererManager.Renderer = null;
            }
        }
    }
}
