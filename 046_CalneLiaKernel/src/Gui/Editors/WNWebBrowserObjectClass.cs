/*
 * Class object for WNWebBrowserObject; NewInstance simply constructs a new instance.
 */
using CalneLia.Kernel.Core.Common;

// ReSharper disable once CheckNamespace
namespace CalneLia.Kernel.Gui.Editors
{
    public sealed class WNWebBrowserObjectClass : CoalaClass
    {
        public override object NewInstance()
        {
            return new WNWebBrowserObject();
        }
    }
}
