using System.Runtime.InteropServices;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>
    /// The interface the OLE server offers to its clients (OleServer.guidInterface).
    /// </summary>
    [ComVisible(true)]
    [Guid("383EC3B1-C18A-4006-9C50-94DFFDC9A52E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IManagedInterface
    {
        string exec(string request);
    }
}
