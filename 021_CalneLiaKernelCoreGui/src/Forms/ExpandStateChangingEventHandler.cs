/*
 * Signature of handlers that receive the sender and ExpandStateChangingEventArgs.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public delegate void ExpandStateChangingEventHandler(object sender, ExpandStateChangingEventArgs e);
}
