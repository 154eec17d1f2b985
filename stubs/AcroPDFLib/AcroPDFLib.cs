// Stands in for the Adobe Reader ActiveX interop (AcroPDFLib), which needs Adobe Reader on Windows:
// the document shim interface that a page's embedded PDF object answers to.
using System.Runtime.InteropServices;

namespace AcroPDFLib
{
    [ComImport, Guid("3B813CE7-7C10-4F84-AD06-9DF76D97A9AA"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAcroAXDocShim
    {
    }
}
