using System.Runtime.InteropServices;

namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>
    /// What scripts in hosted web pages may call on the page's window.external object.
    /// </summary>
    [ComVisible(true)]
    public interface IWebBrowserObject
    {
        string ExecCmd(string cmd, string param);
    }
}
