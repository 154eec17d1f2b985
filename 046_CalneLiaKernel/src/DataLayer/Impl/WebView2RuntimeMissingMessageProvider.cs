/*
 * Shows the resource warning text in a common warning dialog when the WebView2 runtime is reported
 * missing.
 */
using System.Windows.Forms;
using CalneLia.Core.CloudId;
using CalneLia.Core.Log;
using CalneLia.Kernel.Gui.Dialog;

namespace CalneLia.Kernel.DataLayer.Impl
{
    public class WebView2RuntimeMissingMessageProvider : ICloudIdMessageProvider
    {
        public void NotifyWebView2RuntimeMissing()
        {
            CoalaCommonDialog.MessageWarning_(Resources.WebView2RuntimeMissing,null,null );
        }
    }
}
